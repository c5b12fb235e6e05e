/*
 * Exercises the package catalogue, the cost-sheet editor and the courtesy list on data that each
 * test saves itself. That data includes packages with fares, a bus whose seat map mixes sold,
 * reserved and free seats, hotels with rooms and guests, cost sheets with all five expense lists,
 * and receivables marked as courtesies. Screens are opened through the main menu or created
 * directly. They are driven by filling controls and clicking named buttons; where a grid cell
 * click is needed, the form's private handler is called by reflection. Files the screens open are
 * found through the xdg-open log, and cost-sheet prices are checked against amounts worked out by
 * hand.
 */
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Threading;
using JalveNor.model;
using JalveNor.views;

namespace JalveNor.Tests
{
    // Pacotes > Catálogo and Planilhas de custo, Financeiro > Cortesias, on packages, sales and sheets made here.
    public class CatalogoTests
    {
        /// <summary>
        /// This context is shared with the screens, so data saved here is what they load.
        /// </summary>
        private readonly Context db = TestDb.Context;

        /// <summary>
        /// The property is read only for its side effect, which runs that setup before any test
        /// here opens a file; the value itself is discarded.
        /// </summary>
        static CatalogoTests() => _ = RelatoriosTests.Pasta;  // puts the xdg-open recorder on PATH

        // A form's own event handler, as its control would call it.
        private static void Chamar(object form, string metodo) =>
            form.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });

        // Answers the calendar of Telas.ShowCalendarControl with the given day.
        private static Action<Form> Dia(DateTime dia) => f =>
        {
            // The calendar dialog has one MonthCalendar and one button: the day is set, then the
            // button confirms it. Single throws if the dialog has more of either.
            f.Controls.OfType<MonthCalendar>().Single().SetDate(dia);
            f.Controls.OfType<Button>().Single().PerformClick();
        };

        /// <summary>
        /// Each row's bound object is cast to T, so a grid bound to another type throws.
        /// </summary>
        private static List<T> Linhas<T>(DataGridView dgv) => dgv.Rows.Cast<DataGridViewRow>().Select(r => (T)r.DataBoundItem).ToList();

        private static string Aberto(string nome)
        {
            var log = Path.Combine(RelatoriosTests.Pasta, "xdg-open.log");
            // The opener records each call in a log, which is polled up to 50 times at 100 ms for
            // a line ending with the file name.
            for (int i = 0; i < 50 && !(File.Exists(log) && File.ReadAllLines(log).Any(l => l.EndsWith(nome))); i++)
                Thread.Sleep(100);
            // The last matching line is taken as the path of the opened file, so a later open of
            // the same name wins.
            return File.ReadAllLines(log).Last(l => l.EndsWith(nome));
        }

        /// <summary>
        /// Every passenger gets the same CPF; none of these tests relies on the values differing.
        /// </summary>
        private Cliente Pax(string nome) => new Cliente { Nome = nome, CPF = "123.456.789-00" };

        /// <summary>
        /// Empty lists let screens enumerate a package with nothing attached. The return date is
        /// three days after departure, and each package gets its own new destination type.
        /// </summary>
        private Pacote NovoPacote(string titulo, string status, DateTime partida) =>
            new Pacote { Titulo = titulo, Status = status, DataPartida = partida, DataRetorno = partida.AddDays(3), CidadeDestino = "Gramado", UfDestino = "RS", TipoDestino = new TipoDestino { Titulo = "Serra", Ativo = true },
                LocaisEmbarque = new List<LocalEmbarque>(), TiposTarifa = new List<TipoTarifa>(), OnibusPacote = new List<OnibusPacote>(), Acomodacoes = new List<Acomodacao>() };

        [Fact]
        public void Catalogo_filters_by_title_dates_and_status_and_details_show_fares_bus_seat_map_photos_rooms_and_passengers()
        {
            var dia = DateTime.Today.AddDays(40);
            // The GUID prefix makes both stored objects unique to this run.
            var chave = "testes/" + Guid.NewGuid().ToString("N");
            var foto = new MemoryStream();
            // A blank 8x8 PNG serves as the bus photo; its bytes are compared with the opened file
            // later.
            new Bitmap(8, 8).Save(foto, System.Drawing.Imaging.ImageFormat.Png);
            Utils.SaveFileAmazon(new Anexo { Key = chave + "-onibus.png", Dados = foto.ToArray() });
            // The itinerary bytes are just text that starts like a PDF, and the check compares
            // them as text.
            Utils.SaveFileAmazon(new Anexo { Key = chave + "-roteiro.pdf", Dados = Encoding.ASCII.GetBytes("%PDF-1.4 roteiro") });

            var pacote = NovoPacote("Serra Gaúcha", "Ativo", dia);
            // Only the key is set, so the details screen must fetch the bytes stored under it
            // above.
            pacote.ProgramacaoPDF = new Anexo { Key = chave + "-roteiro.pdf" };
            pacote.LocaisEmbarque = new List<LocalEmbarque> { new LocalEmbarque { Local = "Rodoviária", DataHora = dia.AddHours(6) } };
            pacote.TiposTarifa = new List<TipoTarifa> { new TipoTarifa { Titulo = "Adulto", ValorVista = 1500 }, new TipoTarifa { Titulo = "Criança", Categoria = 1, ValorVista = 900 } };
            var modelo = new ModeloOnibus { Titulo = "LD 44", Capacidade = 4, Fotos = new List<Anexo> { new Anexo { Key = chave + "-onibus.png" } } };
            // Index i gives Numero i+1, Fileira 1+i/2 and an alternating Posicao, so seats 1 to 4
            // sit in rows 1,1,2,2 at J,C,J,C. Their types are taken from the array in order.
            var poltronas = new[] { "CO", "SL", "CO", "WC" }.Select((t, i) => new PoltronaModelo { Numero = i + 1, Fileira = 1 + i / 2, Lado = "E", Posicao = i % 2 == 0 ? "J" : "C", Tipo = t }).ToList();
            modelo.PoltronasModelo = poltronas;
            // Each passage gets its own sale; provisoria true marks the reserved passage and false
            // the sold one.
            Passagem Passagem(string nome, bool provisoria) => new Passagem { Pacote = pacote, Passageiro = Pax(nome), TipoTarifa = pacote.TiposTarifa[0], Ativo = true, Venda = new Venda { Pacote = pacote, Cliente = Pax(nome), VendedorResponsavel = Utils.UsuarioLogado, Ativo = true, Provisoria = provisoria, Comissoes = new List<Comissao>(), ContasReceber = new List<ContaReceber>(), DataVenda = DateTime.Today } };
            var vendida = Passagem("João Serra", false);
            var reservada = Passagem("Maria Serra", true);
            // Only seats 1 and 2 are taken, by the sold and the reserved passage; seats 3 and 4
            // have no link.
            pacote.OnibusPacote = new List<OnibusPacote> { new OnibusPacote { ModeloOnibus = modelo, Identificacao = "Carro 1", PoltronasOnibusPacote = new List<PoltronaOnibusPacote> {
                new PoltronaOnibusPacote { PoltronaModelo = poltronas[0], Passagem = vendida }, new PoltronaOnibusPacote { PoltronaModelo = poltronas[1], Passagem = reservada } } } };
            var tipoQuarto = new TipoQuarto { Titulo = "Duplo", QtdCamasCasal = 1 };
            // The sold passenger is the only guest of room 101, and the reserved passenger has no
            // room.
            pacote.Acomodacoes = new List<Acomodacao> { new Acomodacao { Titulo = "Hotel Serra", DataEntrada = dia, DataSaida = dia.AddDays(3), Diarias = 3,
                TiposQuartos = new List<TipoQuarto> { tipoQuarto }, Quartos = new List<Quarto> { new Quarto { Numero = "101", TipoQuarto = tipoQuarto, Hospedes = new List<QuartoPax> { new QuartoPax { Passagem = vendida } } } } } };
            // Three packages share the title prefix: one active on the day, one cancelled on the
            // day, and one active ten days later. Each filter step below therefore removes a
            // different package.
            db.Pacotes.AddRange(pacote, NovoPacote("Serra Gaúcha Inverno", "Cancelado", dia), NovoPacote("Serra Gaúcha Outono", "Ativo", dia.AddDays(10)));
            db.SaveChanges();

            var list = CadastrosTests.AbrirMenu("Pacotes", "Catálogo", () => Telas.pacoteCatalogoList);
            var dgv = Ui.Get<DataGridView>(list, "dgv");
            // Before any filter is applied, the grid includes the later active package.
            Ui.Run(() => Assert.Contains(Linhas<Pacote>(dgv), p => p.Titulo == "Serra Gaúcha Outono"));
            Ui.Run(() =>
            {
                Ui.Get<ToolStripTextBox>(list, "txtTitulo").Text = "Serra Gaúcha";
                // Clicking each date box opens a calendar, and the two Dia handlers answer them in
                // order with the same day, for start and for end.
                Ui.Get<ToolStripTextBox>(list, "txtInicio").PerformClick();
                Ui.Get<ToolStripTextBox>(list, "txtFim").PerformClick();
                Ui.Get<ToolStripComboBox>(list, "cmbStatus").Text = "Ativo";
                Ui.Click(list, "btnFiltrar");
            }, Dia(dia), Dia(dia));
            // Title, day range and Ativo leave only the package under test: the cancelled package
            // fails on status and the later one fails on date.
            Ui.Run(() => Assert.Equal(new[] { "Serra Gaúcha" }, Linhas<Pacote>(dgv).Select(p => p.Titulo)));
            Ui.Run(() => { Ui.Get<ToolStripComboBox>(list, "cmbStatus").Text = "Todos"; Ui.Click(list, "btnFiltrar"); });
            Ui.Run(() => Assert.Equal(new[] { "Serra Gaúcha", "Serra Gaúcha Inverno" }, Linhas<Pacote>(dgv).Select(p => p.Titulo).OrderBy(t => t)));

            Ui.Run(() => { Ui.SelectRow(dgv, p => ((Pacote)p).Id == pacote.Id); Ui.Click(list, "btnDetalhes"); }, f =>
            {
                Assert.Equal("Serra Gaúcha", Ui.Get<TextBox>(f, "txtTitulo").Text);
                Assert.Contains("Rodoviária", Ui.Get<TextBox>(f, "txtLocaisEmbarque").Text);
                Assert.Equal(new[] { "Adulto", "Criança" }, Linhas<TipoTarifa>(Ui.Get<DataGridView>(f, "dgvTarifas")).Select(t => t.Titulo));
                // The itinerary button must save the stored PDF and hand it to the opener. The
                // saved file is named by the last part of the key, without the testes/ folder.
                Ui.Click(f, "btnProgramacao");
                Assert.Equal("%PDF-1.4 roteiro", File.ReadAllText(Aberto(Path.GetFileName(chave) + "-roteiro.pdf")));

                var tab = Ui.Get<TabControl>(f, "tabControl");
                tab.SelectedTab = Ui.Get<TabPage>(f, "tabBus");
                // Four seats in total, with one sold and one reserved, leaves 4 - 1 - 1 = 2 free.
                Assert.Equal(new[] { "4", "1", "1", "2" }, new[] { "txtTotalPoltronas", "txtPoltronasOcupadas", "txtPoltronasReservadas", "txtPoltronasLivres" }.Select(n => Ui.Get<TextBox>(f, n).Text));
                var dgvBus = Ui.Get<DataGridView>(f, "dgvBus");
                Ui.SelectRow(dgvBus, o => true);
                // The handler is called with null sender and arguments, in place of a cell click,
                // to build the seat map for the selected bus.
                Chamar(f, "dgvBus_CellContentClick");
                var mapa = Ui.Get<TableLayoutPanel>(f, "pnlOnibus").Controls.OfType<Button>().ToList();
                // Each seat shows its number, except the WC seat, which shows its type.
                Assert.Equal(new[] { "1", "2", "3", "WC" }, mapa.Select(b => b.Text));
                // The colours follow the seat state: red for sold, yellow for reserved, light
                // green for free and white for the WC.
                Assert.Equal(new[] { Color.Red, Color.Yellow, Color.LightGreen, Color.White }, mapa.Select(b => b.BackColor));
                mapa[0].PerformClick();
                // Clicking a taken seat shows its passenger, while a free seat shows the text
                // Poltrona livre.
                Assert.Equal("João Serra", Ui.Get<TextBox>(f, "txtMostrarNomePassageiro").Text);
                mapa[2].PerformClick();
                Assert.Equal("Poltrona livre", Ui.Get<TextBox>(f, "txtMostrarNomePassageiro").Text);
                Assert.NotNull(Ui.Get<PictureBox>(f, "picFoto1").Image);
                // The bus model has one photo, so only the first picture box is filled.
                Assert.Null(Ui.Get<PictureBox>(f, "picFoto2").Image);
                Chamar(f, "picFoto1_Click");
                // Clicking the photo must open a copy holding exactly the stored bytes.
                Assert.Equal(foto.ToArray(), File.ReadAllBytes(Aberto(Path.GetFileName(chave) + "-onibus.png")));

                tab.SelectedTab = Ui.Get<TabPage>(f, "tabHospedagem");
                Ui.SelectRow(Ui.Get<DataGridView>(f, "dgvAcomodacoes"), a => true);
                // Picking the hotel and then its room loads that room's guests, which needs both
                // handlers called in this order.
                Chamar(f, "dgvAcomodacoes_CellContentClick");
                Ui.SelectRow(Ui.Get<DataGridView>(f, "dgvQuartos"), q => true);
                Chamar(f, "dgvQuartos_CellContentClick");
                // The rooms grid shows only the type and number columns.
                Assert.Equal(new[] { "Tipo", "Número" }, Ui.Get<DataGridView>(f, "dgvQuartos").Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                Assert.Equal(new[] { "João Serra" }, Linhas<QuartoPax>(Ui.Get<DataGridView>(f, "dgvHospedes")).Select(h => h.NomeHospede));
                // Sold passages are listed as passengers, while the provisional one appears only
                // in the pre-sale list.
                Assert.Equal(new[] { "João Serra" }, Linhas<Passagem>(Ui.Get<DataGridView>(f, "dgvPassageiros")).Select(p => p.NomePassageiro));
                Assert.Equal(new[] { "Maria Serra" }, Linhas<Passagem>(Ui.Get<DataGridView>(f, "dgvPrevenda")).Select(p => p.NomePassageiro));
                f.Close();
            });
        }

        [Fact]
        public void Catalogo_details_show_the_guests_of_the_room_of_the_hotel_chosen_last()
        {
            // Two hotels, each with one room holding the guest of its own sale, show whether the
            // guest list follows the chosen hotel.
            var pacote = NovoPacote("Catálogo Hotéis", "Ativo", DateTime.Today.AddDays(80));
            Acomodacao Hotel(string titulo, string hospede)
            {
                var tipo = new TipoQuarto { Titulo = "Duplo", QtdCamasCasal = 1 };
                var venda = new Venda { Pacote = pacote, Cliente = Pax(hospede), VendedorResponsavel = Utils.UsuarioLogado, Ativo = true, DataVenda = DateTime.Today,
                    Comissoes = new List<Comissao>(), ContasReceber = new List<ContaReceber>() };
                var hospedes = new List<QuartoPax> { new QuartoPax { Passagem = new Passagem { Pacote = pacote, Passageiro = venda.Cliente, TipoTarifa = new TipoTarifa { Titulo = "Adulto" }, Ativo = true, Venda = venda } } };
                return new Acomodacao { Titulo = titulo, DataEntrada = pacote.DataPartida, DataSaida = pacote.DataRetorno, Diarias = 3, TiposQuartos = new List<TipoQuarto> { tipo },
                    Quartos = new List<Quarto> { new Quarto { Numero = "1", TipoQuarto = tipo, Hospedes = hospedes } } };
            }
            pacote.Acomodacoes = new List<Acomodacao> { Hotel("Hotel Um", "Ana Um"), Hotel("Hotel Dois", "Bia Dois") };
            db.Pacotes.Add(pacote);
            db.SaveChanges();
            // The list is created directly, not through the menu, so closing it at the end leaves
            // the shared main window alone.
            var list = new PacoteCatalogoList();
            Ui.Run(() => { list.Show(); Ui.Get<ToolStripTextBox>(list, "txtTitulo").Text = "Catálogo Hotéis"; Ui.Get<ToolStripComboBox>(list, "cmbStatus").Text = "Todos"; Ui.Click(list, "btnFiltrar"); });
            Ui.Run(() => { Ui.SelectRow(Ui.Get<DataGridView>(list, "dgv"), p => true); Ui.Click(list, "btnDetalhes"); }, f =>
            {
                Ui.Get<TabControl>(f, "tabControl").SelectedTab = Ui.Get<TabPage>(f, "tabHospedagem");
                var hoteis = Ui.Get<DataGridView>(f, "dgvAcomodacoes");
                var hospedes = Ui.Get<DataGridView>(f, "dgvHospedes");
                Ui.SelectRow(hoteis, a => ((Acomodacao)a).Titulo == "Hotel Um");
                Chamar(f, "dgvAcomodacoes_CellContentClick");
                Ui.SelectRow(Ui.Get<DataGridView>(f, "dgvQuartos"), q => true);
                Chamar(f, "dgvQuartos_CellContentClick");
                // With the first hotel and its room chosen, only that hotel's guest is listed.
                Assert.Equal(new[] { "Ana Um" }, Linhas<QuartoPax>(hospedes).Select(h => h.NomeHospede));
                Ui.SelectRow(hoteis, a => ((Acomodacao)a).Titulo == "Hotel Dois");
                Chamar(f, "dgvAcomodacoes_CellContentClick");
                // Choosing the second hotel without picking a room must clear the first hotel's
                // guest from the list.
                Assert.DoesNotContain("Ana Um", Linhas<QuartoPax>(hospedes).Select(h => h.NomeHospede));
                f.Close();
            });
            Ui.Run(() => list.Close());
        }

        private class Seletor : ISelector
        {
            public object Escolhido;
            /// <summary>
            /// Records the object the list hands back in selection mode.
            /// </summary>
            public void Selecionar(object item) => Escolhido = item;
        }

        [Fact]
        public void Catalogo_in_selection_mode_returns_the_chosen_package_and_closes_and_details_of_a_package_without_itinerary_disable_it()
        {
            // The package has no itinerary attached and the status Suspenso, which the filter
            // below must accept.
            var pacote = NovoPacote("Litoral Escolha", "Suspenso", DateTime.Today.AddDays(70));
            db.Pacotes.Add(pacote);
            db.SaveChanges();
            var seletor = new Seletor();
            // In selection mode the list passes the chosen row to ReturnFunction.
            var list = new PacoteCatalogoList { SelectionMode = true, ReturnFunction = seletor };
            var dgv = Ui.Get<DataGridView>(list, "dgv");
            Ui.Run(() =>
            {
                list.Show();
                Ui.Get<ToolStripTextBox>(list, "txtTitulo").Text = "Litoral Escolha";
                Ui.Get<ToolStripComboBox>(list, "cmbStatus").Text = "Suspenso";
                Ui.Click(list, "btnFiltrar");
            });
            Ui.Run(() => { Ui.SelectRow(dgv, p => true); Ui.Click(list, "btnDetalhes"); }, f =>
            {
                var btn = Ui.Get<Button>(f, "btnProgramacao");
                // Without an itinerary, the button is disabled and its text says so.
                Assert.False(btn.Enabled);
                Assert.Equal("Programação indisponível", btn.Text);
                f.Close();
            });
            Ui.Run(() => Ui.Click(list, "btnSelecionar"));
            // The returned object is the very instance saved above, not a copy.
            Assert.Same(pacote, seletor.Escolhido);
            // Selecting also closes and disposes the list.
            Assert.True(list.IsDisposed);
        }

        // Fills the current row of the grid on the given tab of the cost sheet with the given cells.
        private static void Linha(Form f, string aba, params (string campo, object valor)[] celulas)
        {
            // The tab is selected before adding, so btnAdicionar adds its row to that tab's grid.
            Ui.Get<TabControl>(f, "tabDespesas").SelectedTab = Ui.Get<TabPage>(f, aba);
            Ui.Click(f, "btnAdicionar");
            // The grid is taken as the first control of the tab page.
            var dgv = (DataGridView)Ui.Get<TabPage>(f, aba).Controls[0];
            foreach (var (campo, valor) in celulas)
            {
                // Each cell is edited on the last row, which is the row just added.
                dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells[campo];
                dgv.BeginEdit(true);
                // Going through the editing control and EndEdit makes the grid parse the text as
                // typed input, so numbers given as strings are converted by the grid itself.
                dgv.EditingControl.Text = valor.ToString();
                dgv.EndEdit();
            }
        }

        /// <summary>
        /// Runs of spaces and non-breaking spaces become a single space, so money text formatted
        /// with either kind compares equal.
        /// </summary>
        private static string Valores(Form f) => System.Text.RegularExpressions.Regex.Replace(Ui.Get<TextBox>(f, "txtValores").Text, @"[ \u00a0]+", " ");

        /// <summary>
        /// Builds the expected price line under the same space rule as Valores.
        /// </summary>
        private static string Preco(string titulo, decimal custo, decimal venda, decimal vista) =>
            System.Text.RegularExpressions.Regex.Replace($"{titulo}: custo {Utils.FormatarMoeda(custo)} | venda {Utils.FormatarMoeda(venda)} | à vista {Utils.FormatarMoeda(vista)}", @"[ \u00a0]+", " ");

        [Fact]
        public void PlanilhasDeCusto_refuses_an_empty_title_saves_the_five_lists_with_computed_prices_edits_and_soft_deletes()
        {
            var list = CadastrosTests.AbrirMenu("Pacotes", "Planilhas de custo", () => Telas.planilhaCustoList);
            var dgv = Ui.Get<DataGridView>(list, "dgv");
            Ui.Run(() => Ui.Click(list, "btnNovo"), f =>
            {
                Ui.Get<TextBox>(f, "txtTitulo").Text = " ";
                // The blank title triggers the first message handler, and the form stays open for
                // the real entries.
                Ui.Click(f, "btnSalvar");
                Ui.Get<TextBox>(f, "txtTitulo").Text = "Gramado 4 dias";
                Ui.Get<NumericUpDown>(f, "nstMinimoPagantes").Value = 10;
                Ui.Get<NumericUpDown>(f, "nstMarkup").Value = 20;
                Ui.Get<NumericUpDown>(f, "nstDescontoAvista").Value = 5;
                Linha(f, "tabFixas", ("Titulo", "Fretamento"), ("CustoTotal", "5000"));
                Linha(f, "tabDiarias", ("Titulo", "Guia"), ("CustoUnitario", "200"), ("Quantidade", "3"));
                Linha(f, "tabIngressos", ("Titulo", "Parque"), ("CustoAdulto", "100"), ("CustoCrianca", "50"), ("CustoMelhorIdade", "80"));
                Linha(f, "tabAlimentacao", ("Titulo", "Jantar"), ("Obs", "Fondue"), ("CustoPax", "70"));
                Linha(f, "tabHotel", ("Titulo", "Hotel Serra"), ("QuantidadeDiarias", "2"), ("PecentualIss", "5"), ("CustoDiariaPaxIndividual", "300"),
                    ("CustoDiariaPaxDuplo", "200"), ("CustoDiariaPaxTriplo", "150"), ("CustoDiariaPaxQuadruplo", "120"), ("CustoDiariaPaxCrianca", "100"));
                // Worked for the single adult: stay 2 x 300 x 1.05 = 630, plus food 70, the adult
                // ticket 100, the fixed share 5000 / 10 = 500 and the daily share 200 x 3 / 10 =
                // 60, gives 1360. Then 1360 / 0.8 = 1700, and 1700 x 0.95 = 1615.
                var valores = Valores(f);
                // Hotel per pax: stay = 2 nights x daily x 1.05; fixed 5000 / 10 payers; daily 600 / 10; price = cost / 0.8; cash = price x 0.95.
                Assert.Contains(Preco("Adulto individual", 630 + 70 + 100 + 500 + 60, 1700m, 1615m), valores);
                // Double room: 2 x 200 x 1.05 = 420, giving a total of 1150, a price of 1437.5 and
                // a cash price of 1365.625.
                Assert.Contains(Preco("Adulto duplo", 420 + 70 + 100 + 500 + 60, 1437.5m, 1365.625m), valores);
                // The child uses the child daily rate and the child ticket: 2 x 100 x 1.05 = 210
                // plus 50, giving a total of 890 and a price of 1112.5.
                Assert.Contains(Preco("Criança", 210 + 70 + 50 + 500 + 60, 1112.5m, 1056.875m), valores);
                // Senior in a triple room: 2 x 150 x 1.05 = 315 plus the 80 ticket, giving a total
                // of 1025 and a price of 1281.25.
                Assert.Contains(Preco("Melhor idade triplo", 315 + 70 + 80 + 500 + 60, 1281.25m, 1217.1875m), valores);
                Ui.Click(f, "btnSalvar");
            }, Ui.Ok("Preencha o título"), Ui.Ok("Salvo com sucesso!"));
            var planilha = db.PlanilhasCustos.Single(p => p.Titulo == "Gramado 4 dias");
            // The creator is the admin user that AbrirMenu logged in.
            Assert.Equal("admin", planilha.CriadoPor.Login);
            Assert.Equal(new[] { 1, 1, 1, 1, 1 }, new[] { planilha.DespesasDiversasFixas.Count, planilha.DespesasDiversasDiarias.Count, planilha.DespesasIngressos.Count, planilha.DespesasAlimentacao.Count, planilha.DespesasHotel.Count });
            // The stored double-room stay is the computed 2 x 200 x 1.05 = 420, not the daily
            // rate.
            Assert.Equal(420m, planilha.DespesasHotel[0].CustoEstadiaPaxDuplo);
            Assert.Equal("Fondue", planilha.DespesasAlimentacao[0].Obs);

            // The guide's id is kept to check that its row is deleted from its table, not only
            // removed from the list.
            var guia = planilha.DespesasDiversasDiarias[0].Id;
            Ui.Run(() => { Ui.SelectRow(dgv, p => ((PlanilhaCusto)p).Id == planilha.Id); Ui.Click(list, "btnEditar"); }, f =>
            {
                Assert.Equal(10m, Ui.Get<NumericUpDown>(f, "nstMinimoPagantes").Value);
                Assert.Equal(20m, Ui.Get<NumericUpDown>(f, "nstMarkup").Value);
                Ui.Get<NumericUpDown>(f, "nstMarkup").Value = 50;
                Ui.Get<TabControl>(f, "tabDespesas").SelectedTab = Ui.Get<TabPage>(f, "tabDiarias");
                // Removes the only row on the daily tab.
                Ui.Click(f, "btnRemover");
                // Without the guide and with markup 50: 420 + 70 + 100 + 500 = 1090, then 1090 /
                // 0.5 = 2180, and 2180 x 0.95 = 2071.
                Assert.Contains(Preco("Adulto duplo", 1090, 2180, 2071), Valores(f));
                Ui.Click(f, "btnSalvar");
            }, Ui.Ok("Salvo com sucesso!"));
            // The edit shows on the sheet object fetched before, together with who changed it and
            // when.
            Assert.Equal(50m, planilha.Markup);
            Assert.Equal("admin", planilha.AlteradoPor.Login);
            Assert.NotNull(planilha.AlteradoEm);
            Assert.Empty(planilha.DespesasDiversasDiarias);
            // The removed expense is gone from the database, not just unlinked from the sheet.
            Assert.False(db.DespesasDiversasDiarias.Any(d => d.Id == guia));

            Ui.Run(() => { Ui.SelectRow(dgv, p => ((PlanilhaCusto)p).Id == planilha.Id); Ui.Click(list, "btnExcluir"); }, Ui.Yes("Deseja realmente excluir?"));
            // Deleting is soft: Ativo turns false, and the grid no longer lists the sheet.
            Assert.False(planilha.Ativo);
            Ui.Run(() => Assert.DoesNotContain(Linhas<PlanilhaCusto>(dgv), p => p.Id == planilha.Id));
        }

        [Fact]
        public void PlanilhaDeCusto_closed_without_saving_keeps_the_stored_values()
        {
            // One fixed expense of 800 and a minimum of 4 payers give the 200 per pax checked when
            // the form opens.
            var planilha = new PlanilhaCusto { Titulo = "Bonito 5 dias", MinimoPagantes = 4, Markup = 10, DespesasDiversasFixas = new List<DespesaDiversaFixa> { new DespesaDiversaFixa { Titulo = "Van", CustoTotal = 800 } } };
            db.PlanilhasCustos.Add(planilha);
            db.SaveChanges();
            var list = CadastrosTests.AbrirMenu("Pacotes", "Planilhas de custo", () => Telas.planilhaCustoList);
            Ui.Run(() => { list.Refresh(); Ui.SelectRow(Ui.Get<DataGridView>(list, "dgv"), p => ((PlanilhaCusto)p).Id == planilha.Id); Ui.Click(list, "btnEditar"); }, f =>
            {
                Assert.Contains("Despesas diversas fixas: total R$ 800,00 | por pax R$ 200,00", Valores(f));
                Ui.Get<NumericUpDown>(f, "nstMarkup").Value = 30;
                Ui.Get<TextBox>(f, "txtTitulo").Text = "Outro";
                // Changes to the markup, the title and a new fixed expense are made here, then
                // dropped by closing without saving.
                Linha(f, "tabFixas", ("Titulo", "Barco"), ("CustoTotal", "400"));
                f.Close();
            });
            // Reload reads the stored row again, so the asserts see the database rather than the
            // edited entity.
            db.Entry(planilha).Reload();
            Assert.Equal(10m, planilha.Markup);
            Assert.Equal("Bonito 5 dias", planilha.Titulo);
            Assert.Equal(new[] { "Van" }, planilha.DespesasDiversasFixas.Select(d => d.Titulo));
            // Saving the context after the close proves the new row was not left pending in it
            // either.
            db.SaveChanges();
            Assert.False(db.DespesasDiversasFixas.Any(d => d.Titulo == "Barco"));
        }

        [Fact]
        public void Cortesias_lists_the_courtesies_of_active_sales_by_period_package_and_client_and_details_name_the_sellers()
        {
            User Vendedor(string nome) => new User { Nome = nome, Login = nome, Ativo = true };
            Venda Venda(string cliente, Pacote pacote, bool ativa = true) =>
                new Venda { Cliente = Pax(cliente), Pacote = pacote, VendedorResponsavel = Utils.UsuarioLogado, DataVenda = DateTime.Today, Ativo = ativa, Comissoes = new List<Comissao>(), Passagens = new List<Passagem>(), ContasReceber = new List<ContaReceber>() };
            // Every receivable is worth 150 and carries the same reference and notes; only the
            // sale, the courtesy flag and the date vary.
            ContaReceber Conta(Venda v, bool cortesia, DateTime dia) =>
                new ContaReceber { Venda = v, Cortesia = cortesia, ValorCobrado = 150, DataVencimento = dia, DataLancamento = dia, Referencia = "Aniversário", Obs = "Cliente fiel" };
            var ontem = DateTime.Today.AddDays(-1);
            var serra = NovoPacote("Cortesia Serra", "Ativo", DateTime.Today);
            var mar = NovoPacote("Cortesia Mar", "Ativo", DateTime.Today);
            var helena = Venda("Helena Cortes", serra);
            // The three commissions have the statuses Pendente, Cancelada and Paga, and the
            // details must name only the first and last sellers.
            helena.Comissoes.Add(new Comissao { Vendedor = Vendedor("Bruno Vendas"), Status = "Pendente", Data = DateTime.Today });
            helena.Comissoes.Add(new Comissao { Vendedor = Vendedor("Carla Cancelada"), Status = "Cancelada", Data = DateTime.Today });
            helena.Comissoes.Add(new Comissao { Vendedor = Vendedor("Dora Paga"), Status = "Paga", Data = DateTime.Today });
            var cortesia = Conta(helena, true, ontem);
            // Five receivables: a courtesy of an active sale on the first package yesterday, which
            // is the one kept, a courtesy on the other package yesterday, a non-courtesy, a
            // courtesy of an inactive sale, and a courtesy six days back.
            db.ContasReceber.AddRange(cortesia, Conta(Venda("Igor Cortes", mar), true, ontem), Conta(Venda("Jonas Cortes", serra), false, ontem),
                Conta(Venda("Kátia Cortes", serra, ativa: false), true, ontem), Conta(Venda("Lia Cortes", serra), true, ontem.AddDays(-5)));
            db.SaveChanges();

            var list = CadastrosTests.AbrirMenu("Financeiro", "Cortesias", () => Telas.cortesiaList);
            var dgv = Ui.Get<DataGridView>(list, "dgv");
            // Only names ending in Cortes are kept, so rows from other tests do not count, and the
            // names are sorted.
            List<string> Clientes() => Linhas<ContaReceber>(dgv).Select(c => c.NomeCliente).Where(n => n.EndsWith("Cortes")).OrderBy(n => n).ToList();
            // A range of yesterday to yesterday keeps the two active courtesies of that day; the
            // non-courtesy, the inactive sale and the older courtesy drop out.
            Ui.Run(() => { Ui.Get<DateTimePicker>(list, "dtpInicio").Value = ontem; Ui.Get<DateTimePicker>(list, "dtpFim").Value = ontem; Ui.Click(list, "btnFiltrar"); });
            Ui.Run(() => Assert.Equal(new[] { "Helena Cortes", "Igor Cortes" }, Clientes()));
            // Choosing the first package drops the other package's courtesy.
            Ui.Run(() => { Ui.Get<ComboBox>(list, "cmbPacote").SelectedItem = serra; Ui.Click(list, "btnFiltrar"); });
            Ui.Run(() => Assert.Equal(new[] { "Helena Cortes" }, Clientes()));
            // Moving the start back five days and filtering on the client name finds the older
            // courtesy, while the package filter still applies.
            Ui.Run(() => { Ui.Get<DateTimePicker>(list, "dtpInicio").Value = ontem.AddDays(-5); Ui.Get<TextBox>(list, "txtCliente").Text = "Lia"; Ui.Click(list, "btnFiltrar"); });
            Ui.Run(() => Assert.Equal(new[] { "Lia Cortes" }, Clientes()));

            // The details of the kept courtesy come up as a message box.
            Ui.Run(() => { Ui.Get<TextBox>(list, "txtCliente").Text = "Helena"; Ui.Click(list, "btnFiltrar"); Ui.SelectRow(dgv, c => true); Ui.Click(list, "btnInfo"); }, f =>
            {
                var texto = Ui.MessageText(f);
                Assert.Contains("Cliente: Helena Cortes\r\n", texto);
                // The sellers of the sale's commissions are listed, except the one whose
                // commission is cancelled.
                Assert.Contains("Outros vendedores: Bruno Vendas, Dora Paga\r\n", texto);
                Assert.Contains("Pacote: Cortesia Serra\r\n", texto);
                Assert.Contains("Referência: Aniversário\r\n", texto);
                Ui.Ok("Cliente fiel")(f);
            });
        }
    }
}
