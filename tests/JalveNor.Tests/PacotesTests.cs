/*
 * Drives the Pacotes menu end to end against a test database. Each test seeds packages, buses,
 * sales and hotels through the shared context, then reaches PacoteList or PacoteForm: Editar
 * combines Lista and Filtrar to open one package, and Em and Aba switch tabs before clicking.
 * Every dialog that opens is answered by the next handler in the array given to Ui.Run, so
 * handlers must be listed in the exact order the forms appear, including dialogs that open while
 * an earlier handler is still running. Output is checked by reading it back: Relatorio extracts
 * the text of the newest ReportBrowser, Aberto waits for the xdg-open recorder log, and Planilha
 * parses spreadsheets with NPOI.
 */
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using JalveNor.model;
using JalveNor.ReportViewer;
using JalveNor.views;
using NPOI.SS.UserModel;

namespace JalveNor.Tests
{
    // The jobs of the Pacotes menu: the package list, its reports and every tab of PacoteForm.
    public class PacotesTests
    {
        /// <summary>
        /// Entities are added to this context and saved with SaveChanges. Several assertions read
        /// those same tracked objects after the UI has acted, with no reload, such as
        /// jalapao.Status after a save.
        /// </summary>
        private readonly Context db = TestDb.Context;
        /// <summary>
        /// The folder is also where Aberto reads xdg-open.log and where the e-mail test reads
        /// smtp.log.
        /// </summary>
        private static readonly string pasta = RelatoriosTests.Pasta; // also puts the xdg-open recorder on PATH

        // A bus model of two rows of four seats (numbered 1-8), with a toilet at the back.
        private ModeloOnibus Modelo(string titulo)
        {
            // Capacidade is 8 to match the eight "CO" seats. The WC row added below is not
            // counted, which is why a package built on this model has 8 Lugares.
            var m = new ModeloOnibus { Titulo = titulo, Capacidade = 8, Ativo = true, PoltronasModelo = new List<PoltronaModelo>(), Fotos = new List<Anexo>() };
            // Trace: i=0 gives seat 1, row 1, side E, window J; i=1 gives seat 2, E, C; i=2 gives
            // seat 3, D, C; i=3 gives seat 4, D, J; i=4 starts row 2 with seat 5. Seats 1-4 fill
            // row 1 and seats 5-8 fill row 2.
            for (int i = 0; i < 8; i++)
                m.PoltronasModelo.Add(new PoltronaModelo { Numero = i + 1, Fileira = i / 4 + 1, Lado = i % 4 < 2 ? "E" : "D", Posicao = i % 4 == 0 || i % 4 == 3 ? "J" : "C", Tipo = "CO" });
            // Tipo "WC" keeps this entry out of the package's seats. The seat map still draws it
            // as a disabled button labelled WC.
            m.PoltronasModelo.Add(new PoltronaModelo { Numero = 99, Fileira = 3, Lado = "D", Posicao = "J", Tipo = "WC" });
            return m;
        }

        // A package that PacoteForm's validation accepts, with its buses' seats as a saved package has them.
        private Pacote Pacote(string titulo, DateTime partida, int onibus = 1)
        {
            // Each package gets its own model object, so all the buses of one package share the
            // same PoltronaModelo instances.
            var modelo = Modelo("Modelo " + titulo);
            var p = new Pacote
            {
                Titulo = titulo, DataPartida = partida, DataRetorno = partida.AddDays(3), CidadePartida = "Londrina", UfPartida = "PR",
                CidadeDestino = "Gramado", UfDestino = "RS", Status = "Ativo", CriadoPor = Utils.UsuarioLogado, AlteradoPor = Utils.UsuarioLogado,
                ProgramacaoPDF = new Anexo { Key = "programacao.pdf" },
                LocaisEmbarque = new List<LocalEmbarque> { new LocalEmbarque { Local = "Rodoviária" } },
                TiposTarifa = new List<TipoTarifa> {
                    new TipoTarifa { Titulo = "Adulto", Categoria = 0, ValorVista = 1000, ValorPrazo = 1100 },
                    new TipoTarifa { Titulo = "Criança", Categoria = 1, ValorVista = 500, ValorPrazo = 550 },
                    new TipoTarifa { Titulo = "Colo", Categoria = 2 } },
                OnibusPacote = new List<OnibusPacote>(), Passagens = new List<Passagem>(), Acomodacoes = new List<Acomodacao>(),
                Extras = new List<Extra>(), Despesas = new List<Despesa>(), PrevisaoDespesas = new List<PrevisaoDespesa>(), ListaEspera = new List<Espera>()
            };
            // Only "CO" seats are copied, so each bus ends up with 8 PoltronaOnibusPacote and no
            // seat 99. Buses are named "Carro 1", "Carro 2" and so on, in list order.
            for (int i = 1; i <= onibus; i++)
                p.OnibusPacote.Add(new OnibusPacote { Pacote = p, ModeloOnibus = modelo, Identificacao = "Carro " + i,
                    PoltronasOnibusPacote = modelo.PoltronasModelo.Where(pm => pm.Tipo == "CO").Select(pm => new PoltronaOnibusPacote { PoltronaModelo = pm }).ToList() });
            // The package is added but not saved, so callers can still change it, for example its
            // Status or Acomodacoes, before their own SaveChanges.
            db.Pacotes.Add(p);
            return p;
        }

        // A sale of one passenger seated in the given bus and seat.
        private Venda Vender(Pacote p, string nome, int poltrona, int onibus = 0, bool ativa = true, bool provisoria = false)
        {
            // Every client gets the same CPF, document, birth date and phone, and the report
            // assertions look for these fixed values. The emergency contact uses the first word of
            // the name: "Beatriz Um" gives "Irmã de Beatriz".
            var cliente = new Cliente { Nome = nome, CPF = "111.222.333-44", Documento = "12.345.678-9", Emissor = "SSP/PR", DataNascimento = new DateTime(1980, 5, 17), Telefone = "(43) 3333-1111", ContatoEmergenciaNome = "Irmã de " + nome.Split(' ')[0] };
            var venda = new Venda { Cliente = cliente, Pacote = p, VendedorResponsavel = Utils.UsuarioLogado, DataVenda = DateTime.Today, Ativo = ativa, Provisoria = provisoria,
                LocalEmbarquePassageiros = p.LocaisEmbarque[0], Passagens = new List<Passagem>(), ContasReceber = new List<ContaReceber>(), Comissoes = new List<Comissao>(), ExtrasVenda = new List<VendaExtra>() };
            // The onibus index is zero-based, so onibus: 1 means "Carro 2". First throws if the
            // seat number is not in that bus, for example 99, because the WC was never copied.
            var pop = p.OnibusPacote[onibus].PoltronasOnibusPacote.First(x => x.PoltronaModelo.Numero == poltrona);
            // Every passage uses TiposTarifa[0], the "Adulto" fare.
            var passagem = new Passagem { Venda = venda, Pacote = p, Passageiro = cliente, Poltrona = pop, TipoTarifa = p.TiposTarifa[0], Ativo = ativa, Quartos = new List<QuartoPax>() };
            // Setting both sides of the link makes the seat count as occupied on the in-memory
            // graph before anything is saved.
            pop.Passagem = passagem;
            venda.Passagens.Add(passagem);
            p.Passagens.Add(passagem);
            // The sale is not saved here; each test calls SaveChanges once all its data is in
            // place.
            db.Vendas.Add(venda);
            return venda;
        }

        /// <summary>
        /// Opens the list through the main menu, via the same helper the cadastro tests use, and
        /// returns the instance held in Telas.pacoteList.
        /// </summary>
        private static PacoteList Lista() => CadastrosTests.AbrirMenu("Pacotes", "Pacotes", () => Telas.pacoteList);

        // Lists the package by its title (any status) and opens it in PacoteForm; the body runs on the open form.
        private static void Editar(Pacote p, Action<Form> corpo, params Action<Form>[] depois)
        {
            var list = Lista();
            Filtrar(list, p.Titulo, "Todos");
            // Selecting the row and clicking happen in the action, so PacoteForm opens from that
            // click. It is answered by corpo, and each later dialog by the handlers in depois, in
            // order.
            Ui.Run(() => { Ui.SelectRow(list.dgv, x => ((Pacote)x).Id == p.Id); Ui.Click(list, "btnEditar"); },
                new Action<Form>[] { corpo }.Concat(depois).ToArray());
        }

        /// <summary>
        /// The default dates span 2000 to 2099, so when no dates are given only the title and
        /// status narrow the list.
        /// </summary>
        private static void Filtrar(PacoteList list, string titulo, string status, DateTime? inicio = null, DateTime? fim = null) => Ui.Run(() =>
        {
            Ui.Get<TextBox>(list, "txtTitulo").Text = titulo;
            Ui.Get<DateTimePicker>(list, "dtpInicio").Value = inicio ?? new DateTime(2000, 1, 1);
            Ui.Get<DateTimePicker>(list, "dtpFim").Value = fim ?? new DateTime(2099, 1, 1);
            Ui.Get<ComboBox>(list, "cmbStatus").Text = status;
            Ui.Click(list, "btnFiltrar");
        });

        /// <summary>
        /// Reads titles from the bound Pacote objects rather than from cell text, so column
        /// formatting does not affect the comparisons.
        /// </summary>
        private static string[] Titulos(PacoteList list) => list.dgv.Rows.Cast<DataGridViewRow>().Select(r => ((Pacote)r.DataBoundItem).Titulo).ToArray();

        // Closes an unsaved PacoteForm (it asks first).
        private static void Fechar(Form f) => f.BeginInvoke((Action)(() => f.Close()));

        /// <summary>
        /// Every save of a package with no accommodation first asks this question. It is answered
        /// yes, letting the save go on.
        /// </summary>
        private static readonly Action<Form> SemHotel = Ui.Yes("Esse pacote não possui acomodações");

        // Answers Telas.ShowInputDialog.
        private static Action<Form> Digitar(string valor) => f =>
        {
            // Single throws unless the input dialog has exactly one TextBox and one Button.
            // Digitar("") is used to leave the value empty.
            f.Controls.OfType<TextBox>().Single().Text = valor;
            f.Controls.OfType<Button>().Single().PerformClick();
        };

        // Shows a tab of PacoteForm (a button on a hidden tab does not click) and clicks the buttons.
        private static void Em(Form f, string aba, params string[] botoes)
        {
            Ui.Get<TabControl>(f, "tabPacote").SelectedTab = Ui.Get<TabPage>(f, aba);
            foreach (var b in botoes)
                Ui.Click(f, b);
        }

        /// <summary>
        /// Returns a handler, so it can be passed as the body of Editar or applied directly to an
        /// open form, as in Aba("tabReceitas", _ =&gt; { })(f).
        /// </summary>
        private static Action<Form> Aba(string aba, Action<Form> corpo) => f =>
        {
            var tabs = Ui.Get<TabControl>(f, "tabPacote");
            tabs.SelectedTab = Ui.Get<TabPage>(f, aba);
            corpo(f);
        };

        /// <summary>
        /// The file is opened by an external process, so the log is polled up to 50 times at 100 ms
        /// (about five seconds) until it names the file. The assertion then fails with the log's
        /// contents if it never does.
        /// </summary>
        private static string Aberto(string arquivo)
        {
            var log = Path.Combine(pasta, "xdg-open.log");
            for (int i = 0; i < 50 && !(File.Exists(log) && File.ReadAllText(log).Contains(arquivo)); i++)
                Thread.Sleep(100);
            Assert.Contains(arquivo, File.ReadAllText(log));
            // Returns the same path, so calls can be chained as Planilha(Aberto(xls)).
            return arquivo;
        }

        /// <summary>
        /// A Guid name keeps files unique, both within a test and across runs.
        /// </summary>
        private static string Temp(string ext) => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext);

        /// <summary>
        /// The whole file is read into memory first, so the workbook keeps no handle on the file.
        /// WorkbookFactory picks the format from the bytes, and only the first sheet is used.
        /// </summary>
        private static ISheet Planilha(string arquivo) => WorkbookFactory.Create(new MemoryStream(File.ReadAllBytes(arquivo))).GetSheetAt(0);

        private static string Relatorio()
        {
            // Last picks the newest ReportBrowser. Closing it afterwards keeps the next call from
            // finding this same window again.
            var r = Application.OpenForms.OfType<ReportBrowser>().Last();
            var texto = RelatoriosTests.TextoPdf(Ui.Get<string>(r, "pdf"));
            // The close runs through Ui.Run, like every other UI action in these tests.
            Ui.Run(() => r.Close());
            return texto;
        }

        [Fact]
        public void PacoteList_filters_by_title_dates_and_status_edits_and_soft_deletes()
        {
            // All three packages fall in one year, four years ahead, and the date filters below
            // work within that year.
            var ano = DateTime.Today.Year + 4;
            Pacote(" Lista Bonito", new DateTime(ano, 3, 10));
            Pacote(" Lista Bonito Julho", new DateTime(ano, 7, 10)).Status = "Suspenso";
            var jalapao = Pacote(" Lista Jalapão", new DateTime(ano, 3, 20));
            db.SaveChanges();
            var list = Lista();
            Filtrar(list, " Lista", "Todos", new DateTime(ano, 1, 1), new DateTime(ano, 12, 31));
            // " Lista" matches all three titles.
            Assert.Equal(3, Titulos(list).Length);
            Filtrar(list, " Lista Bonito", "Todos", new DateTime(ano, 1, 1), new DateTime(ano, 12, 31));
            // " Lista Bonito" also matches " Lista Bonito Julho", hence 2.
            Assert.Equal(2, Titulos(list).Length);
            Filtrar(list, " Lista", "Ativo", new DateTime(ano, 1, 1), new DateTime(ano, 12, 31));
            // "Ativo" drops the Julho package, which was set to "Suspenso" before saving.
            Assert.Equal(new[] { " Lista Bonito", " Lista Jalapão" }, Titulos(list).OrderBy(t => t));
            Filtrar(list, " Lista", "Todos", new DateTime(ano, 3, 15), new DateTime(ano, 12, 31));
            // A start of 15 March drops " Lista Bonito" (10 March). This leaves Julho (10 July)
            // and Jalapão (20 March).
            Assert.Equal(new[] { " Lista Bonito Julho", " Lista Jalapão" }, Titulos(list).OrderBy(t => t));

            // Jalapão has no hotel, so SemHotel answers the first question before the success
            // message.
            Editar(jalapao, f => { Ui.Get<ComboBox>(f, "cmbStatus").SelectedItem = "Suspenso"; Ui.Click(f, "btnSalvar"); }, SemHotel, Ui.Ok("Salvo com sucesso!"));
            Assert.Equal("Suspenso", jalapao.Status);
            Filtrar(list, " Lista", "Todos", new DateTime(ano, 1, 1), new DateTime(ano, 12, 31));
            // Deleting only changes the status, so the package remains and is found again under
            // "Apagado".
            Ui.Run(() => { Ui.SelectRow(list.dgv, x => ((Pacote)x).Id == jalapao.Id); Ui.Click(list, "btnExcluir"); }, Ui.Yes("Deseja realmente excluir?"));
            Assert.Equal("Apagado", jalapao.Status);
            // No dates given, so the wide default range applies.
            Filtrar(list, " Lista", "Apagado");
            Assert.Equal(new[] { " Lista Jalapão" }, Titulos(list));
        }

        [Fact]
        public void PacoteList_refuses_to_delete_a_package_with_an_active_sale_but_not_for_provisional_or_cancelled_ones()
        {
            // Only vendido has an active, non-provisional sale. reservado's sales are provisional
            // or inactive, and the test shows that neither one blocks deletion.
            var vendido = Pacote(" Exclusão vendido", DateTime.Today);
            Vender(vendido, "Ana Ativa", 1);
            var reservado = Pacote(" Exclusão reservado", DateTime.Today);
            Vender(reservado, "Rui Reserva", 1, provisoria: true);
            Vender(reservado, "Cid Cancelado", 2, ativa: false);
            db.SaveChanges();
            var list = Lista();
            Filtrar(list, " Exclusão", "Todos");
            // The confirmation comes first. The refusal then names the active sales, and the
            // status stays "Ativo".
            Ui.Run(() => { Ui.SelectRow(list.dgv, x => ((Pacote)x).Id == vendido.Id); Ui.Click(list, "btnExcluir"); },
                Ui.Yes("Deseja realmente excluir?"), Ui.Ok("há vendas ativas associadas a ele"));
            Assert.Equal("Ativo", vendido.Status);
            Ui.Run(() => { Ui.SelectRow(list.dgv, x => ((Pacote)x).Id == reservado.Id); Ui.Click(list, "btnExcluir"); },
                Ui.Yes("Deseja realmente excluir?"));
            Assert.Equal("Apagado", reservado.Status);
        }

        [Fact]
        public void PacoteList_reports_fill_their_templates_with_each_buss_own_passengers()
        {
            // Two buses. Beatriz sits in seat 1 of Carro 1, Caio in seat 3 of Carro 2, and Dora
            // holds a provisional seat 2 in Carro 1.
            var p = Pacote(" Relatórios Serra", DateTime.Today.AddDays(30), onibus: 2);
            Vender(p, "Beatriz Um", 1);
            Vender(p, "Caio Dois", 3, onibus: 1);
            Vender(p, "Dora Reserva", 2, provisoria: true);
            var hotel = new Acomodacao { Titulo = "Hotel Serra", DataEntrada = p.DataPartida, DataSaida = p.DataRetorno, Diarias = 3, Quartos = new List<Quarto>(), TiposQuartos = new List<TipoQuarto>() };
            var duplo = new TipoQuarto { Titulo = "Duplo", QtdCamasCasal = 1, Acomodacao = hotel, Quartos = new List<Quarto>(), TarifasQuarto = new List<TarifaQuarto>() };
            var quarto = new Quarto { Numero = "101", TipoQuarto = duplo, Acomodacao = hotel, Hospedes = new List<QuartoPax>() };
            hotel.TiposQuartos.Add(duplo);
            hotel.Quartos.Add(quarto);
            p.Acomodacoes.Add(hotel);
            // Every passage, Dora's included, is put in room 101. The rooms report must still
            // leave Dora out.
            foreach (var pas in p.Passagens)
                quarto.Hospedes.Add(new QuartoPax { Quarto = quarto, Passagem = pas });
            db.SaveChanges();
            var list = Lista();
            Filtrar(list, p.Titulo, "Todos");
            // The package row is selected again before each menu item is clicked.
            void Emitir(string item, params Action<Form>[] dialogos) => Ui.Run(() => { Ui.SelectRow(list.dgv, x => ((Pacote)x).Id == p.Id); Ui.Click(list, item); }, dialogos);

            Emitir("etiquetasDePoltronasToolStripMenuItem");
            // In Carro 1, label 2 carries no name, so Dora's provisional seat is not labelled.
            // Caio's name appears only under Carro 2, next to seat 3.
            Assert.Contains("Etiquetas de Poltronas Relatórios Serra Ônibus Carro 1 1 Beatriz Um 4 2 3 5 8 6 7 Ônibus Carro 2 1 4 2 3 Caio Dois 5", Relatorio());
            Emitir("listaDePassageirosToolStripMenuItem");
            var antt = Relatorio();
            // The ANTT passenger list prints CPF, document, issuer and birth date, and leaves the
            // provisional passenger out.
            Assert.Contains("Beatriz Um 111.222.333-44 12.345.678-9 SSP/PR 17/05/1980", antt);
            Assert.DoesNotContain("Dora Reserva", antt);
            Emitir("relaçãoDeQuartosToolStripMenuItem");
            var quartos = Relatorio();
            Assert.Contains("Quarto Passageiros Beatriz Um Hotel Serra 101 Caio Dois", quartos);
            Assert.DoesNotContain("Dora", quartos);
            Emitir("mapaDePoltronasToolStripMenuItem1");
            var mapa = Relatorio();
            // Seat 2 shows "Vazia" even though Dora holds it provisionally. Carro 2 shows Caio in
            // its third place.
            Assert.Contains("Carro 1 1 2 3 4 Beatriz Um Vazia Vazia Vazia", mapa);
            Assert.Contains("Carro 2 1 2 3 4 Vazia Vazia Caio Dois Vazia", mapa);
            Assert.Contains("WC", mapa);
            Emitir("listaParaGuiaToolStripMenuItem");
            // A guide-list row has the seat, the name, the seller (the logged user), birth date,
            // documents, phone, boarding point and emergency contact.
            Assert.Contains("1 Beatriz Um Administrador 17/05/1980 111.222.333-44 12.345.678-9 SSP/PR (43) 3333-1111 Rodoviária Irmã de Beatriz", Relatorio());

            var xls = Temp(".xls");
            // Salvar answers the save dialog with the temp path. The saved sheet is then opened
            // through xdg-open, which Aberto confirms.
            Emitir("listaParaSeguroToolStripMenuItem", RelatoriosTests.Salvar(xls));
            var folha = Planilha(Aberto(xls));
            // Row 0 holds the header and rows 1-2 the two confirmed passengers in seat order. Dora
            // is absent.
            Assert.Equal(new[] { "Nome completo", "Beatriz Um", "Caio Dois" }, Enumerable.Range(0, 3).Select(i => folha.GetRow(i).GetCell(0).StringCellValue));
            // The CPF cell carries a "CPF " prefix before the number.
            Assert.Equal("CPF 111.222.333-44", folha.GetRow(1).GetCell(1).StringCellValue);
        }

        [Fact]
        public void PacoteForm_data_tab_refuses_an_empty_title_and_saves_with_the_itinerary_pdf_and_image()
        {
            var p = Pacote(" Dados Foz", DateTime.Today.AddDays(10));
            db.SaveChanges();
            var pdf = Temp(".pdf");
            File.WriteAllText(pdf, "%PDF-1.4 programação");
            var png = Temp(".png");
            File.WriteAllBytes(png, new byte[] { 137, 80, 78, 71 });
            // The dialogs, in order, are: the empty-title warning; the file pickers for the PDF
            // and the image; then, for the final save, SemHotel, the activation question and the
            // success message. Viewing the PDF opens no dialog.
            Editar(p, f =>
            {
                Ui.Get<TextBox>(f, "txtTitulo").Text = "";
                Ui.Click(f, "btnSalvar");
                Ui.Get<TextBox>(f, "txtTitulo").Text = " Dados Foz do Iguaçu";
                Ui.Click(f, "btnAbrirProgramacaoPdf");
                Ui.Click(f, "btnAbrirProgramacaoImg");
                Ui.Click(f, "btnVerProgramacaoPdf");
                Ui.Click(f, "btnSalvar");
            }, Ui.Ok("Preencha o título do pacote"), RelatoriosTests.Salvar(pdf), RelatoriosTests.Salvar(png), SemHotel, Ui.Yes("Deseja realmente ativá-lo?"), Ui.Ok("Salvo com sucesso!"));
            // Viewing the itinerary PDF before saving opened the local file that had just been
            // picked.
            Assert.Contains(pdf, File.ReadAllText(Path.Combine(pasta, "xdg-open.log")));
            // Reload reads back what was saved instead of the values the form set on the tracked
            // object.
            db.Entry(p).Reload();
            Assert.Equal(" Dados Foz do Iguaçu", p.Titulo);
            // The stored key ends with the uploaded file's name. The next assertions fetch the
            // bytes back through that key.
            Assert.EndsWith(Path.GetFileName(pdf), p.ProgramacaoPDF.Key);
            Assert.Equal(File.ReadAllBytes(pdf), Utils.RetrieveFileAmazon(p.ProgramacaoPDF.Key));
            Assert.Equal(File.ReadAllBytes(png), Utils.RetrieveFileAmazon(p.ProgramacaoImg.Key));

            // With both the local path and the in-memory bytes cleared, the image can only come
            // from storage. The form writes it to the temp folder under the key's file name and
            // opens it.
            p.ProgramacaoImg.LocalFile = null;
            p.ProgramacaoImg.Dados = null;
            Editar(p, f => { Ui.Click(f, "btnVerProgramacaoImg"); Fechar(f); }, Ui.Yes("alterações não salvas"));
            // Single requires exactly one file in the temp folder with that name.
            var salvo = Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(p.ProgramacaoImg.Key)).Single();
            Assert.Equal(File.ReadAllBytes(png), File.ReadAllBytes(Aberto(salvo)));
        }

        [Fact]
        public void PacoteForm_new_package_with_boarding_point_fares_bus_hotel_room_type_room_and_extra()
        {
            // The model is saved first, so ModeloOnibusList can list and select it by Id.
            var modelo = Modelo(" Novo Executivo");
            db.ModelosOnibus.Add(modelo);
            db.SaveChanges();
            var pdf = Temp(".pdf");
            File.WriteAllText(pdf, "%PDF-1.4");
            // Fills the fare dialog: title, category index (0 Adulto, 1 Criança, 2 Colo, as the
            // fixture fares use) and cash value, then saves.
            Action<Form> Tarifa(string titulo, int categoria, decimal vista) => f =>
            {
                Ui.Get<TextBox>(f, "txtTitulo").Text = titulo;
                Ui.Get<ComboBox>(f, "cmbCategoria").SelectedIndex = categoria;
                Ui.Get<NumericUpDown>(f, "nstValorVista").Value = vista;
                Ui.Click(f, "btnSalvar");
            };
            var list = Lista();
            // Dialogs are answered in the order they open: boarding point, PDF picker, three fare
            // dialogs, the bus dialog with its model list, hotel, room type, room number, extra,
            // then activation and success. The first fare dialog saves empty once, and the next
            // handler in the list answers that warning before the fare is filled in.
            Ui.Run(() => Ui.Click(list, "btnNovo"), f =>
            {
                Ui.Get<TextBox>(f, "txtTitulo").Text = " Novo Serra Gaúcha";
                Ui.Get<TextBox>(f, "txtCidadePartida").Text = "Londrina";
                Ui.Get<ComboBox>(f, "cmbUfPartida").SelectedItem = "PR";
                Ui.Get<TextBox>(f, "txtCidadeDestino").Text = "Gramado";
                Ui.Get<ComboBox>(f, "cmbUfDestino").SelectedItem = "RS";
                Em(f, "tabDados", "btnAddEmbarque", "btnAbrirProgramacaoPdf");
                Em(f, "tabFinanceiro", "btnAddTarifa", "btnAddTarifa", "btnAddTarifa");
                Em(f, "tabOnibus", "btnAddOnibus");
                // btnAddQuarto asks for the room number through the input dialog, answered by
                // Digitar("101").
                Em(f, "tabAcomodacao", "btnAddLocal", "btnAddTipoQuarto", "btnAddQuarto");
                Em(f, "tabExtras", "btnAddExtra");
                Ui.Click(f, "btnSalvar");
            },
            f => { Ui.Get<TextBox>(f, "txtLocal").Text = "Rodoviária"; Ui.Click(f, "btnConfirmar"); }, RelatoriosTests.Salvar(pdf),
            f => { Ui.Click(f, "btnSalvar"); Tarifa("Adulto", 0, 2000)(f); }, Ui.Ok("Preencha o título."),
            Tarifa("Criança", 1, 1000), Tarifa("Colo", 2, 0),
            f => { Ui.Get<TextBox>(f, "txtIdentificacao").Text = "Carro 1"; Ui.Click(f, "btnModeloOnibus"); Ui.Click(f, "btnConfirmar"); },
            f => { var l = (ModeloOnibusList)f; Ui.SelectRow(l.dgv, m => ((ModeloOnibus)m).Id == modelo.Id); Ui.Click(l, "btnSelecionar"); },
            f => { Ui.Get<TextBox>(f, "txtTitulo").Text = "Hotel Serra"; Ui.Click(f, "btnSalvar"); },
            f =>
            {
                Ui.Get<TextBox>(f, "txtTitulo").Text = "Duplo";
                Ui.Get<NumericUpDown>(f, "nstCasal").Value = 1;
                // Only categories below 2 are ticked, so the room type gets rates for Adulto and
                // Criança but not Colo, as asserted further down.
                foreach (DataGridViewRow r in Ui.Get<DataGridView>(f, "dgvTarifas").Rows)
                    ((TipoTarifa)r.DataBoundItem).Incluir = ((TipoTarifa)r.DataBoundItem).Categoria < 2;
                Ui.Click(f, "btnSalvar");
            },
            Digitar("101"),
            f => { Ui.Get<TextBox>(f, "txtTitulo").Text = "Passeio de trem"; Ui.Get<NumericUpDown>(f, "nstPreco").Value = 150; Ui.Click(f, "btnSalvar"); },
            Ui.Yes("Deseja realmente ativá-lo?"), Ui.Ok("Salvo com sucesso!"));

            var p = db.Pacotes.Single(x => x.Titulo == " Novo Serra Gaúcha");
            Assert.Equal("Rodoviária", p.LocaisEmbarque.Single().Local);
            Assert.Equal(new[] { "Adulto 2000", "Criança 1000", "Colo 0" }, p.TiposTarifa.Select(t => t.Titulo + " " + t.ValorVista.ToString("0")));
            // 8 is the model's eight "CO" seats. The form also leaves the WC out of the bus, as
            // the seat count below confirms.
            Assert.Equal(8, p.Lugares);
            var onibus = p.OnibusPacote.Single();
            Assert.Equal("Carro 1", onibus.Identificacao);
            Assert.Equal(modelo.Id, onibus.ModeloOnibus.Id);
            Assert.Equal(8, onibus.PoltronasOnibusPacote.Count);
            var hotel = p.Acomodacoes.Single();
            Assert.Equal(1, hotel.Diarias);
            Assert.Equal(new[] { "Adulto", "Criança" }, hotel.TiposQuartos.Single().TarifasQuarto.Select(t => t.TipoTarifa.Titulo));
            Assert.Equal("101 Duplo", hotel.Quartos.Select(q => q.Numero + " " + q.Tipo).Single());
            Assert.Equal("Passeio de trem 150", p.Extras.Select(e => e.Titulo + " " + e.Preco.ToString("0")).Single());

            // The package and room made in this run are the plain objects the context gives back: its reports still open, empty.
            Filtrar(list, p.Titulo, "Todos");
            // The row is matched by reference, because the list binds the same Pacote object that
            // db.Pacotes returned.
            string Emitir(string item) { Ui.Run(() => { Ui.SelectRow(list.dgv, x => x == p); Ui.Click(list, item); }); return Relatorio(); }
            Assert.Contains("Hotel Serra 101", Emitir("relaçãoDeQuartosToolStripMenuItem"));
            // With no sales, all four places of Carro 1 are "Vazia".
            Assert.Contains("Carro 1 1 2 3 4 Vazia Vazia Vazia Vazia", Emitir("mapaDePoltronasToolStripMenuItem1"));
            Assert.Contains("Nome completo", Emitir("listaDePassageirosToolStripMenuItem"));
            Assert.Contains("Poltrona Nome Vendedor", Emitir("listaParaGuiaToolStripMenuItem"));

            // The handlers, in order, are: editing Adulto to 2100; adding "Promoção", which is
            // then removed; editing the extra to 175; one confirmation each for removing the room,
            // the room type and the hotel; and then SemHotel, because the hotel is gone by the
            // time of the save.
            Editar(p, f =>
            {
                Em(f, "tabFinanceiro");
                Ui.SelectRow(Ui.Get<DataGridView>(f, "dgvTarifas"), t => ((TipoTarifa)t).Titulo == "Adulto");
                Em(f, "tabFinanceiro", "btnEditTarifa");
                Em(f, "tabFinanceiro", "btnAddTarifa");
                Ui.SelectRow(Ui.Get<DataGridView>(f, "dgvTarifas"), t => ((TipoTarifa)t).Titulo == "Promoção");
                Em(f, "tabFinanceiro", "btnRmvTarifa");
                // Adding Promoção and removing it again leaves the three original fares.
                Assert.Equal(3, Ui.Get<DataGridView>(f, "dgvTarifas").Rows.Count);
                Em(f, "tabExtras", "btnEditExtra");
                // The price is shown in pt-BR currency format, with a comma before the cents.
                Assert.Equal("R$ 175,00", Ui.Get<DataGridView>(f, "dgvExtras").Rows[0].Cells["PrecoMoeda"].FormattedValue);
                // Each removal asks for confirmation. The room is removed before its type, and the
                // type before the hotel.
                Em(f, "tabAcomodacao", "btnRmvQuarto", "btnRmvTipoQuarto", "btnRmvLocal");
                Ui.Click(f, "btnSalvar");
            }, Tarifa("Adulto", 0, 2100), Tarifa("Promoção", 0, 1500), f => { Ui.Get<NumericUpDown>(f, "nstPreco").Value = 175; Ui.Click(f, "btnSalvar"); },
            Ui.Yes("Deseja realmente excluir?"), Ui.Yes("Deseja realmente excluir?"), Ui.Yes("Deseja realmente excluir?"), SemHotel, Ui.Yes("Deseja realmente ativá-lo?"), Ui.Ok("Salvo com sucesso!"));
            // Adulto is the first fare, so index 0 holds the edited value.
            Assert.Equal(2100, p.TiposTarifa[0].ValorVista);
            Assert.Equal(175, p.Extras[0].Preco);
            Assert.Empty(p.Acomodacoes);
        }

        [Fact]
        public void PacoteForm_shows_seat_owners_refuses_removing_an_occupied_bus_and_migrates_a_seat_of_a_saved_package()
        {
            // Eva is in seat 2 of Carro 1 and Ivo in seat 1 of Carro 2.
            var p = Pacote(" Migrar Bonito", DateTime.Today.AddDays(20), onibus: 2);
            Vender(p, "Eva Migrante", 2);
            Vender(p, "Ivo Fica", 1, onibus: 1);
            db.SaveChanges();
            // Seat buttons are found by their text, so the WC entry is reached as "WC".
            Button Poltrona(Form f, string numero) => Ui.Get<TableLayoutPanel>(f, "pnlOnibus").Controls.OfType<Button>().Single(b => b.Text == numero);
            Editar(p, f =>
            {
                Em(f, "tabOnibus");
                var lst = Ui.Get<ListBox>(f, "lstOnibus");
                // Selecting the first bus draws Carro 1's seat map, where Eva's seat is red.
                lst.SelectedIndex = 0;
                Assert.Equal(System.Drawing.Color.Red, Poltrona(f, "2").BackColor);
                Assert.False(Poltrona(f, "WC").Enabled);
                Poltrona(f, "2").PerformClick();
                Assert.Equal("Eva Migrante", Ui.Get<TextBox>(f, "txtMostrarNomePassageiro").Text);
                Poltrona(f, "3").PerformClick();
                Assert.Equal("Poltrona livre", Ui.Get<TextBox>(f, "txtMostrarNomePassageiro").Text);
                // The count is "2" while Carro 1 holds only Eva, so it covers the whole package,
                // Ivo included.
                Assert.Equal("2", Ui.Get<TextBox>(f, "txtPoltronasOcupadas").Text);
                // The bus cannot be removed while seats are taken. The confirmation is followed by
                // the refusal.
                Ui.Click(f, "btnRmvOnibus");
                // The migration dialog is answered by the third handler. Its moves appear on the
                // map as soon as it closes, before the save.
                Ui.Click(f, "btnMigrarOnibus");
                lst.SelectedIndex = 1;
                Assert.Equal(System.Drawing.Color.Red, Poltrona(f, "1").BackColor);
                Assert.Equal(System.Drawing.Color.Red, Poltrona(f, "4").BackColor);
                Ui.Click(f, "btnSalvar");
            },
            Ui.Yes("Deseja realmente excluir?"), Ui.Ok("há passageiros assentados"),
            f =>
            {
                // The source is Carro 1 (index 0) and the destination is Carro 2 (index 1).
                Ui.Get<ComboBox>(f, "cmbOnibusRetirar").SelectedIndex = 0;
                Ui.Get<ComboBox>(f, "cmbOnibusAdicionar").SelectedIndex = 1;
                var lst = Ui.Get<ListBox>(f, "lstRetirar");
                // Carro 1 has only Eva's seat occupied, so Single finds it.
                lst.SelectedItem = lst.Items.Cast<PoltronaOnibusPacote>().Single(x => x.Ocupada);
                // The first transfer asks for seat "1", which Ivo holds, and is refused. The
                // second asks for "4", which is free.
                Ui.Click(f, "btnTransfere");
                Ui.Click(f, "btnTransfere");
                Ui.Click(f, "btnConfirmar");
            },
            Digitar("1"), Ui.Ok("está ocupada no ônibus destino"), Digitar("4"), SemHotel, Ui.Yes("Deseja realmente ativá-lo?"), Ui.Ok("Salvo com sucesso!"));
            var eva = p.Passagens.Single(x => x.NomePassageiro == "Eva Migrante");
            Assert.Equal("Carro 2 4", eva.Poltrona.OnibusPacote.Identificacao + " " + eva.NumeroPoltrona);
            // After the move, each bus still has 8 distinct seat numbers, so nothing was dropped
            // or duplicated.
            Assert.Equal(new[] { 8, 8 }, p.OnibusPacote.Select(o => o.PoltronasOnibusPacote.Select(x => x.PoltronaModelo.Numero).Distinct().Count()));
            // Carro 2 has exactly one seat 4, now Eva's.
            Assert.Single(p.OnibusPacote[1].PoltronasOnibusPacote, x => x.PoltronaModelo.Numero == 4);
        }

        // Fills DespesaForm: category, nature and creditor (a company), value and one split line.
        private static Action<Form> Despesa(decimal valor, string credor) => f =>
        {
            // Index 0 selects the first entry in each list. In the forecast test the cost center
            // and account this yields are "Escritório" and "Caixa".
            foreach (var c in new[] { "cmbCategoria", "cmbNatureza", "cmbCentroDeCusto", "cmbConta" })
                Ui.Get<ComboBox>(f, c).SelectedIndex = 0;
            var cmb = Ui.Get<ComboBox>(f, "cmbCredor");
            // Single throws unless exactly one listed company has that name.
            cmb.SelectedItem = cmb.Items.Cast<PessoaJuridica>().Single(pj => pj.Nome == credor);
            Ui.Get<NumericUpDown>(f, "nstValor").Value = valor;
            // The single split line takes the full value, so the split matches the total.
            Ui.Get<NumericUpDown>(f, "nstFatia").Value = valor;
            Ui.Click(f, "btnAddRateio");
            Ui.Click(f, "btnSalvar");
        };

        private static Action<Form> Previsao(string descricao, decimal valor, string fornecedor = null) => f =>
        {
            Ui.Get<TextBox>(f, "txtDescricao").Text = descricao;
            Ui.Get<NumericUpDown>(f, "nstValor").Value = valor;
            var cmb = Ui.Get<ComboBox>(f, "cmbFornecedor");
            // With no supplier given, the combo is left untouched.
            if (fornecedor != null) cmb.SelectedItem = cmb.Items.Cast<PessoaJuridica>().Single(pj => pj.Nome == fornecedor);
            Ui.Click(f, "btnSalvar");
        };

        [Fact]
        public void PrevisaoDespesas_add_edit_remove_approve_make_effective_ask_review_and_export_with_their_total()
        {
            var p = Pacote(" Previsão Chapada", DateTime.Today.AddDays(40));
            db.PessoasJuridicas.Add(new PessoaJuridica { Nome = "Viação Sul", Ativo = true });
            db.SaveChanges();
            // Both paths are answered to the PDF and Excel save dialogs in turn.
            var (pdf, xls) = (Temp(".pdf"), Temp(".xls"));
            string total = null;
            // In order: three forecasts are added (the third dialog is closed without saving),
            // Guia is edited, Ônibus fretado is approved, each is made effective, Ônibus fretado
            // gets a removal click, Guia is sent for review and removed, and both exports are
            // saved.
            Editar(p, Aba("tabPrevisaoDespesas", f =>
            {
                var dgv = Ui.Get<DataGridView>(f, "dgvPrevDesp");
                void Em(string descricao, string botao) { Ui.SelectRow(dgv, x => ((PrevisaoDespesa)x).Descricao == descricao); Ui.Click(f, botao); }
                Ui.Click(f, "btnAddPrevDesp");
                Ui.Click(f, "btnAddPrevDesp");
                Ui.Click(f, "btnAddPrevDesp");
                Em("Guia", "btnEditPrevDesp");
                // Read after Guia is raised from 800 to 900: 3000 + 900 gives "R$ 3.900,00".
                total = Ui.Get<TextBox>(f, "txtTotalPrevDesp").Text;
                Em("Ônibus fretado", "btnAutorizarPrevDesp");
                // Guia was never approved, so making it effective is refused with a message.
                Em("Guia", "btnEfetivarPrevDesp");
                // Opens DespesaForm. It is saved empty once (a category warning), then filled with
                // 3000 from Viação Sul and saved, after which the forecast is marked effective.
                Em("Ônibus fretado", "btnEfetivarPrevDesp");
                // No dialog is listed for this click, and the final assertions find Ônibus fretado
                // still there and "Efetivada".
                Em("Ônibus fretado", "btnRmvPrevDesp");
                // Review asks two questions, sends the e-mail and confirms the recipient.
                Em("Guia", "btnRevisar");
                Em("Guia", "btnRmvPrevDesp");
                // Only the effective forecast remains: R$ 3.000,00.
                Assert.Equal("R$ 3.000,00", Ui.Get<TextBox>(f, "txtTotalPrevDesp").Text);
                Ui.Click(f, "btnPdfPrevDesp");
                Ui.Click(f, "btnExcelPrevDesp");
                Ui.Click(f, "btnSalvar");
            }),
            f => { Ui.Click(f, "btnSalvar"); Previsao("Ônibus fretado", 3000, "Viação Sul")(f); }, Ui.Ok("Preencha a descrição."),
            Previsao("Guia", 800), f => f.Close(), Previsao("Guia", 900),
            Ui.Yes("Autorizar esta despesa?"), Ui.Ok("ainda não foi autorizada"),
            f => { Ui.Click(f, "btnSalvar"); Despesa(3000, "Viação Sul")(f); }, Ui.Ok("Selecione a categoria."), Ui.Ok("Salvo com sucesso!"),
            Ui.Ok("previsão de despesa efetivada"),
            Ui.Yes("solicitar que revisem"), Ui.Yes("enviar um e-mail"), Ui.Ok("E-mail enviado para operacional@caldevia.local"),
            Ui.Yes("Deseja realmente excluir?"), RelatoriosTests.Salvar(pdf), RelatoriosTests.Salvar(xls),
            SemHotel, Ui.Yes("Deseja realmente ativá-lo?"), Ui.Ok("Salvo com sucesso!"));

            Assert.Equal("R$ 3.900,00", total);
            var prev = p.PrevisaoDespesas.Single();
            Assert.Equal("Ônibus fretado Efetivada Viação Sul", prev.Descricao + " " + prev.Status + " " + prev.FornecedorNome);
            var desp = db.Despesas.Single(d => d.Pacote.Id == p.Id);
            Assert.Equal("3000 Viação Sul Escritório Caixa", desp.ValorTotal.ToString("0") + " " + desp.credorNome + " " + desp.Rateios.Single().CentroDeCustoNome + " " + desp.Rateios.Single().ContaNome);
            // The log is split into messages at "MESSAGE FOLLOWS". A message is kept if it goes to
            // the review address, has the subject in its MIME encoded form and has a base64 body.
            // Its body is the text after "b''", written as one b'...' line per chunk.
            var mensagens = File.ReadAllText(Path.Combine(pasta, "smtp.log")).Split(new[] { "MESSAGE FOLLOWS" }, StringSplitOptions.None)
                .Where(m => m.Contains("To: operacional@caldevia.local") && m.Contains("Subject: =?utf-8?Q?Revis=C3=A3o") && m.Contains("base64")).Select(m => m.Split(new[] { "b''" }, StringSplitOptions.None)[1]);
            // The base64 chunks are joined and decoded as UTF-8. The double space after "pacote"
            // comes from the title's leading space, and the value is Guia's edited 900.
            Assert.Contains(mensagens, m => Encoding.UTF8.GetString(Convert.FromBase64String(string.Concat(Regex.Matches(m, "b'([A-Za-z0-9+/=]*)'").Cast<Match>().Select(x => x.Groups[1].Value))))
                == "Favor revisar a previsão de despesa do pacote  Previsão Chapada no sistema.<br>Valor: R$ 900,00.<br>Descrição: Guia");
            Assert.Contains("PREVISÃO DE DESPESAS DO PACOTE Previsão Chapada", RelatoriosTests.TextoPdf(Aberto(pdf)));
            // Row 1 of the sheet holds the remaining forecast, and its description cell starts
            // with "Ônibus".
            Assert.Equal("Ônibus fretado", Planilha(Aberto(xls)).GetRow(1).Cells.Single(c => c.CellType == CellType.String && c.StringCellValue.StartsWith("Ônibus")).StringCellValue);
        }

        [Fact]
        public void PrevisaoDespesas_acts_on_the_selected_forecast_when_the_focus_moves_from_the_grid_to_a_button()
        {
            var p = Pacote(" Previsão Foco", DateTime.Today.AddDays(45));
            p.PrevisaoDespesas.AddRange(new[] { "Hotel diarias", "Fretamento onibus" }.Select(d => new PrevisaoDespesa { Pacote = p, Descricao = d, Valor = 1000, Status = "Pendente" }));
            db.SaveChanges();
            Editar(p, Aba("tabPrevisaoDespesas", f =>
            {
                var dgv = Ui.Get<DataGridView>(f, "dgvPrevDesp");
                // The grid has focus when the row is selected. Focus then moves to the button
                // before the click, so the action has to run on the row that is selected when the
                // grid loses focus.
                dgv.Focus();
                Ui.SelectRow(dgv, x => ((PrevisaoDespesa)x).Descricao == "Fretamento onibus");
                var autorizar = Ui.Get<Button>(f, "btnAutorizarPrevDesp");
                autorizar.Focus();
                autorizar.PerformClick();
                // Only Fretamento onibus becomes "Aprovada"; Hotel diarias stays "Pendente".
                Assert.Equal(new[] { "Hotel diarias Pendente", "Fretamento onibus Aprovada" }, p.PrevisaoDespesas.Select(d => d.Descricao + " " + d.Status));
                Fechar(f);
            }), Ui.Yes("Autorizar esta despesa?"), Ui.Yes("alterações não salvas"));
        }

        [Fact]
        public void PrevisaoDespesas_an_effectuation_whose_expense_is_cancelled_leaves_the_forecast_approved()
        {
            var p = Pacote(" Previsão Cancelada", DateTime.Today.AddDays(46));
            p.PrevisaoDespesas.Add(new PrevisaoDespesa { Pacote = p, Descricao = "Barco", Valor = 700, Status = "Aprovada" });
            db.SaveChanges();
            Editar(p, Aba("tabPrevisaoDespesas", f =>
            {
                // x => true selects the only row, the approved Barco forecast.
                Ui.SelectRow(Ui.Get<DataGridView>(f, "dgvPrevDesp"), x => true);
                // DespesaForm opens and the next handler closes it without saving, so the forecast
                // stays "Aprovada" and no expense is written.
                Ui.Click(f, "btnEfetivarPrevDesp");
                Assert.Equal("Aprovada", p.PrevisaoDespesas.Single().Status);
                Fechar(f);
            }), f => f.Close(), Ui.Yes("alterações não salvas"));
            Assert.Empty(db.Despesas.Where(d => d.Pacote.Id == p.Id));
        }

        [Fact]
        public void PacoteForm_adds_no_room_when_its_number_is_left_empty()
        {
            var p = Pacote(" Quarto vazio", DateTime.Today.AddDays(55));
            var hotel = new Acomodacao { Titulo = "Hotel Vazio", DataEntrada = p.DataPartida, DataSaida = p.DataRetorno, Diarias = 3, Quartos = new List<Quarto>(), TiposQuartos = new List<TipoQuarto>() };
            hotel.TiposQuartos.Add(new TipoQuarto { Titulo = "Duplo", QtdCamasCasal = 1, Acomodacao = hotel, Quartos = new List<Quarto>(), TarifasQuarto = new List<TarifaQuarto>() });
            p.Acomodacoes.Add(hotel);
            db.SaveChanges();
            // Digitar("") leaves the number empty. No room is added and no message is shown, as
            // the handler list has nothing between that and the close prompt.
            Editar(p, f => { Em(f, "tabAcomodacao", "btnAddQuarto"); Assert.Empty(hotel.Quartos); Fechar(f); }, Digitar(""), Ui.Yes("alterações não salvas"));
        }

        [Fact]
        public void PacoteForm_passengers_waiting_list_sales_revenue_expenses_and_chart_tabs()
        {
            var p = Pacote(" Abas Lençóis", DateTime.Today.AddDays(50));
            var venda = Vender(p, "Lia Passageira", 1);
            Vender(p, "Rui Reserva", 2, provisoria: true);
            // Trace: 600 is paid, 400 is pending, and 100 is paid as a courtesy. The revenue tab
            // shows 600 received, 400 pending, 100 in discounts and 1000 in total, so the courtesy
            // counts only as a discount.
            foreach (var (valor, paga, cortesia) in new[] { (600m, true, false), (400m, false, false), (100m, true, true) })
                venda.ContasReceber.Add(new ContaReceber { Venda = venda, ValorCobrado = valor, ValorRecebido = paga ? valor : 0, Paga = paga, Cortesia = cortesia, FormaPagamento = "Dinheiro", DataVencimento = DateTime.Today, DataLancamento = DateTime.Today });
            p.ListaEspera.Add(new Espera { Pacote = p, Cliente = new Cliente { Nome = "Ema Espera" }, Vendedor = Utils.UsuarioLogado, Data = DateTime.Today });
            db.PessoasJuridicas.Add(new PessoaJuridica { Nome = "Pousada Lençóis", Ativo = true });
            db.SaveChanges();
            // Even indices get .pdf and odd indices .xls. Files 0 and 1 are the revenue exports, 2
            // and 3 the expense exports.
            var arquivos = Enumerable.Range(0, 4).Select(i => Temp(i % 2 == 0 ? ".pdf" : ".xls")).ToArray();
            string[] Coluna(Form f, string dgv, string col) => Ui.Get<DataGridView>(f, dgv).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[col].FormattedValue.ToString()).ToArray();
            Editar(p, f =>
            {
                // The provisional sale of Rui is absent from the passenger, adult-count and sales
                // views.
                Assert.Equal(new[] { "Lia Passageira" }, Coluna(f, "dgvPassageiros", "NomePassageiro"));
                Assert.Equal("1", Ui.Get<TextBox>(f, "txtTotalPaxAdulto").Text);
                Assert.Equal(new[] { "Ema Espera" }, Coluna(f, "dgvEspera", "NomeCliente"));
                Assert.Equal(new[] { "Lia Passageira" }, Coluna(f, "dgvVendas", "NomeCliente"));
                Aba("tabReceitas", _ => { })(f);
                Assert.Equal(new[] { "R$ 600,00", "R$ 400,00", "R$ 100,00", "R$ 1.000,00" }, new[] { "txtReceitasRecebido", "txtReceitasPendente", "txtReceitasDescontos", "txtReceitasTotal" }.Select(t => Ui.Get<TextBox>(f, t).Text));
                Ui.Click(f, "btnPdfReceitas");
                Ui.Click(f, "btnExcelReceitas");
                Aba("tabDespesas", _ => { })(f);
                // The two added expenses are 500 and 100. Editing the 500 one to 550 gives 550 +
                // 100 = 650; removing the 100 one leaves 550.
                Ui.Click(f, "btnAddDespesa");
                Ui.Click(f, "btnAddDespesa");
                var dgv = Ui.Get<DataGridView>(f, "dgvDespesa");
                Ui.SelectRow(dgv, d => ((Despesa)d).ValorTotal == 500);
                Ui.Click(f, "btnEditDespesa");
                Assert.Equal("R$ 650,00", Ui.Get<TextBox>(f, "txtTotalDespesas").Text);
                Ui.SelectRow(dgv, d => ((Despesa)d).ValorTotal == 100);
                Ui.Click(f, "btnRmvDespesa");
                Assert.Equal("R$ 550,00", Ui.Get<TextBox>(f, "txtTotalDespesas").Text);
                Ui.Click(f, "btnPDFDespesas");
                Ui.Click(f, "btnXlsDespesas");
                Ui.Click(f, "btnSalvar");
            }, RelatoriosTests.Salvar(arquivos[0]), RelatoriosTests.Salvar(arquivos[1]), Despesa(500, "Pousada Lençóis"), Despesa(100, "Pousada Lençóis"),
            Despesa(550, "Pousada Lençóis"), Ui.Yes("Deseja realmente excluir?"), RelatoriosTests.Salvar(arquivos[2]), RelatoriosTests.Salvar(arquivos[3]),
            SemHotel, Ui.Yes("Deseja realmente ativá-lo?"), Ui.Ok("Salvo com sucesso!"));
            Assert.Contains("RECEITAS DO PACOTE Abas Lençóis", RelatoriosTests.TextoPdf(Aberto(arquivos[0])));
            Assert.Contains("DESPESAS DO PACOTE Abas Lençóis", RelatoriosTests.TextoPdf(Aberto(arquivos[2])));
            // Row 1 of the revenue sheet names the passenger, and row 1 of the expense sheet names
            // the creditor.
            Assert.Equal(new[] { "Lia Passageira", "Pousada Lençóis" }, new[] { arquivos[1], arquivos[3] }.Select(a => Planilha(Aberto(a)).GetRow(1).Cells
                .Select(c => c.ToString()).Single(c => c == "Lia Passageira" || c == "Pousada Lençóis")));

            OxyPlot.PlotModel grafico = null;
            // Reopening the package after the save builds the chart from the saved data. The model
            // is taken before the form closes.
            Editar(p, Aba("tabGrafico", f => { grafico = Ui.Get<TabPage>(f, "tabGrafico").Controls.OfType<OxyPlot.WindowsForms.PlotView>().Single().Model; Fechar(f); }), Ui.Yes("alterações não salvas"));
            // The single bar series holds 550 and 600, equal to the saved expense total and the
            // revenue received.
            Assert.Equal(new[] { 550.0, 600.0 }, ((OxyPlot.Series.BarSeries)grafico.Series.Single()).Items.Select(i => i.Value));
        }
    }
}
