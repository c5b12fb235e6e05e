/*
 * Drives the Vendas screens end to end: new sale, the reservation and sale lists, managing a
 * reservation or sale, cancelling, and courtesy payments. Results are read back through a fresh
 * Context, so what is checked is what reached the database. NovoPacote and NovaVenda save their
 * graphs through a separate context and return the entity re-read from the shared context the
 * forms use, so form items can be compared to them by reference. Each dialog a step opens is
 * answered, in opening order, by a handler built from helpers such as Selecionar, ClicarPoltrona,
 * EscolherQuarto and Ui.Ok. The static seller and the stored programme PDF are created once, by
 * the first NovoPacote call, and shared by later tests.
 */
using JalveNor.model;
using JalveNor.views;
using NPOI.XWPF.UserModel;
using System.Threading;

namespace JalveNor.Tests
{
    public class VendasTests
    {
        /// <summary>
        /// The program's shared context, the same one the forms read; entities taken from it are
        /// the instances the grids bind to.
        /// </summary>
        private readonly Context db = TestDb.Context;
        /// <summary>
        /// Created on the first NovoPacote call and reused by every later test in the run.
        /// </summary>
        private static User vendedor;
        /// <summary>
        /// Key of the programme PDF stored once; every package's ProgramacaoPDF points to the same
        /// key.
        /// </summary>
        private static string programacao;

        // Puts the xdg-open recorder on PATH (RelatoriosTests' static constructor).
        static VendasTests() => _ = RelatoriosTests.Pasta;

        /// <summary>
        /// The last open form of that type, taken as the one just opened.
        /// </summary>
        private static T Aberto<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

        /// <summary>
        /// All clients share the same document number and birth date. Passing contato false leaves
        /// both emergency contact fields null, which makes Nova venda ask for them.
        /// </summary>
        private Cliente NovoCliente(string nome, bool contato = true) => new Cliente
        {
            Nome = nome, CPF = "111.222.333-44", DataNascimento = new DateTime(1980, 5, 1), Cidade = "Londrina", Estado = "PR",
            ContatoEmergenciaNome = contato ? "Maria" : null, ContatoEmergenciaTelefone = contato ? "(43) 9999-0000" : null, DataCadastro = DateTime.Now, DataAlteracao = DateTime.Now
        };

        // A package with adult and child fares, a bus of six seats, two double rooms, a boarding point and an extra.
        private Pacote NovoPacote(string titulo)
        {
            // The seller is only added here; the db.SaveChanges further down writes it.
            if (vendedor == null)
            {
                vendedor = new User { Nome = "Vera Vendas", Login = "vera", Password = Utils.CalcularMD5("x"), Perfil = "Vendas", Ativo = true };
                db.Users.Add(vendedor);
                programacao = "programacao_" + Guid.NewGuid().ToString("N") + ".pdf";
                // The PDF is generated to a temp file and stored under the key before any package
                // refers to it.
                Utils.SaveFileAmazon(new Anexo { Key = programacao, LocalFile = Utils.GeneratePdfFromHtml("<p>Programação</p>", Path.Combine(Path.GetTempPath(), programacao)) });
            }
            var p = new Pacote
            {
                Titulo = titulo, Status = "Ativo", DataPartida = DateTime.Today.AddDays(60), DataRetorno = DateTime.Today.AddDays(64), CidadePartida = "Londrina", UfPartida = "PR",
                CidadeDestino = "Gramado", UfDestino = "RS", ComissaoVendaInternaPorcentagem = 10, ParcelamentoMaximo = 3, Incluso = "Transporte", ProgramacaoPDF = new Anexo { Key = programacao },
                LocaisEmbarque = new List<LocalEmbarque> { new LocalEmbarque { Local = "Rodoviária", DataHora = DateTime.Today.AddDays(60) } },
                TiposTarifa = new List<TipoTarifa> { new TipoTarifa { Titulo = "Adulto", Categoria = 0, ValorVista = 1000, ValorPrazo = 1100 }, new TipoTarifa { Titulo = "Criança", Categoria = 1, ValorVista = 500, ValorPrazo = 550 } },
                Extras = new List<Extra> { new Extra { Titulo = "Passeio de barco", Descricao = "Lago", Preco = 150 } },
            };
            // Six seats. Fileira = (n + 3) / 4 puts seats 1 to 4 in row 1 and seats 5 and 6 in row
            // 2. Lado is E when n % 4 is 0 or 1 (seats 1, 4 and 5) and D otherwise. Odd seats get
            // J and even seats get C.
            var modelo = new ModeloOnibus { Titulo = "DD", Capacidade = 6, PoltronasModelo = Enumerable.Range(1, 6).Select(n => new PoltronaModelo { Numero = n, Tipo = "CO", Lado = n % 4 < 2 ? "E" : "D", Fileira = (n + 3) / 4, Posicao = n % 2 == 1 ? "J" : "C" }).ToList() };
            // A single bus, identified A, with one package seat for each model seat.
            p.OnibusPacote = new List<OnibusPacote> { new OnibusPacote { ModeloOnibus = modelo, Identificacao = "A", PoltronasOnibusPacote = modelo.PoltronasModelo.Select(m => new PoltronaOnibusPacote { PoltronaModelo = m }).ToList() } };
            var tipo = new TipoQuarto { Titulo = "Duplo", QtdCamasCasal = 1 };
            // The double room gets one room tariff per fare type, adult and child.
            tipo.TarifasQuarto = p.TiposTarifa.Select(t => new TarifaQuarto { TipoTarifa = t, TipoQuarto = tipo }).ToList();
            var hotel = new Acomodacao { Titulo = "Hotel Serra", DataEntrada = p.DataPartida, DataSaida = p.DataRetorno, Diarias = 4, TiposQuartos = new List<TipoQuarto> { tipo } };
            // Rooms 101 and 102, both of the double type; later the room combo shows their
            // capacity as 2.
            hotel.Quartos = new[] { "101", "102" }.Select(n => new Quarto { Numero = n, TipoQuarto = tipo, Acomodacao = hotel }).ToList();
            p.Acomodacoes = new List<Acomodacao> { hotel };
            // Writes whatever is pending on the shared context, including a new seller, before the
            // package is saved elsewhere.
            db.SaveChanges();
            // The package graph goes in through its own context, so the shared one never tracks
            // these new objects. The shared context then loads the package by Id and reaches its
            // collections lazily.
            using (var c = new Context())
            {
                c.Pacotes.Add(p);
                c.SaveChanges();
            }
            // Tests compare dialog and grid items to this instance by reference (for example p ==
            // pacote), which holds because the forms read the same shared context.
            return db.Pacotes.Single(x => x.Id == p.Id);
        }

        /// <summary>
        /// The package seat whose model seat has number n.
        /// </summary>
        private PoltronaOnibusPacote Poltrona(Pacote p, int n) => p.OnibusPacote[0].PoltronasOnibusPacote.First(x => x.PoltronaModelo.Numero == n);
        private Quarto Quarto(Pacote p, string n) => p.Acomodacoes[0].Quartos.First(q => q.Numero == n);

        // A sale (reservation when provisional) of adult passengers, on seats from the given one, all in the given room.
        private Venda NovaVenda(Pacote pacote, bool provisoria, int poltrona, string quarto, params Cliente[] passageiros)
        {
            // A separate context again, so the sale's graph is saved without the shared context
            // tracking it.
            using var c = new Context();
            var p = c.Pacotes.Single(x => x.Id == pacote.Id);
            // The seller is re-read in this context, like the package, so every entity in the new
            // graph belongs to c.
            var vendedor = c.Users.Single(u => u.Id == VendasTests.vendedor.Id);
            // Expires two days ahead; PrecoTotal is 1000 per passenger, the adult cash fare.
            var v = new Venda { Cliente = passageiros[0], Pacote = p, LocalEmbarquePassageiros = p.LocaisEmbarque[0], VendedorResponsavel = vendedor, DataVenda = DateTime.Now, ExpiracaoProvisoria = DateTime.Today.AddDays(2),
                Provisoria = provisoria, Ativo = true, Guid = Guid.NewGuid(), PrecoTotal = 1000 * passageiros.Length, ExtrasVenda = new List<VendaExtra>(), ContasReceber = new List<ContaReceber>(), Comissoes = new List<Comissao>() };
            // Passenger i takes seat poltrona + i, so two passengers from seat 1 take seats 1 and
            // 2; all of them use the first fare type, adult.
            v.Passagens = passageiros.Select((c, i) => new Passagem { Venda = v, Pacote = p, Passageiro = c, TipoTarifa = p.TiposTarifa[0], ValorTarifaVista = 1000, ValorTarifaPrazo = 1100, Ativo = true, Poltrona = Poltrona(p, poltrona + i), Quartos = new List<QuartoPax>() }).ToList();
            // Every passenger is placed in the same room, whatever its capacity.
            v.Passagens.ForEach(pa => pa.Quartos.Add(new QuartoPax { Quarto = Quarto(p, quarto), Passagem = pa }));
            // A confirmed sale also gets a pending 100 commission and one Dinheiro receivable for
            // the whole price, due today; a reservation gets neither.
            if (!provisoria)
            {
                v.Comissoes.Add(new Comissao { Vendedor = vendedor, Venda = v, Data = v.DataVenda, Status = "Pendente", Valor = 100 });
                v.ContasReceber.Add(new ContaReceber { Venda = v, FormaPagamento = "Dinheiro", ValorCobrado = v.PrecoTotal, DataLancamento = DateTime.Now, DataVencimento = DateTime.Today });
            }
            c.Vendas.Add(v);
            c.SaveChanges();
            // Returned from the shared context, so the lists' bound items are this same instance.
            return db.Vendas.Single(x => x.Id == v.Id);
        }

        // A new instance of the list from the menu (an open one keeps the combos it loaded when made).
        private static T Lista<T>(string item, Func<T> tela) where T : Form
        {
            // Closes any open instance first, so the menu builds a new one whose combos load the
            // data just saved; tela may give null when none is open.
            Ui.Run(() => tela()?.Close());
            return CadastrosTests.AbrirMenu("Vendas", item, tela);
        }

        /// <summary>
        /// Answers a selection dialog: if busca is given it types it and searches, then selects the
        /// row whose bound item passes qual and confirms.
        /// </summary>
        private static Action<Form> Selecionar<T>(Func<T, bool> qual, string busca = null) => f =>
        {
            if (busca != null) { Ui.Get<TextBox>(f, "txtBuscar").Text = busca; Ui.Click(f, "btnBuscar"); }
            Ui.SelectRow(Ui.Get<DataGridView>(f, "dgv"), o => qual((T)o));
            Ui.Click(f, "btnSelecionar");
        };

        /// <summary>
        /// Clicks the button in the bus layout panel whose caption is the seat number.
        /// </summary>
        private static Action<Form> ClicarPoltrona(int numero) => f =>
            Ui.Get<TableLayoutPanel>(f, "pnlOnibus").Controls.OfType<Button>().First(b => b.Text == numero.ToString()).PerformClick();

        /// <summary>
        /// Chooses the given room in the room dialog and confirms.
        /// </summary>
        private static Action<Form> EscolherQuarto(Quarto q) => f => { Ui.Get<ComboBox>(f, "cmbQuarto").SelectedItem = q; Ui.Click(f, "btnConfirmar"); };

        private static void AbrirPagamento(Form f)
        {
            // After the tab is selected, its private Enter handler is called by reflection with a
            // null sender and null arguments, so its setup runs whether or not the tab gets focus.
            var tabs = Ui.Get<TabControl>(f, "tabControlVenda");
            tabs.SelectedTab = Ui.Get<TabPage>(f, "tabFinanceiro");
            f.GetType().GetMethod("tabFinanceiro_Enter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { null, null });
        }

        private static void Pagar(Form f, string forma, decimal valor)
        {
            // Adds one payment line of the given form and value; the form is matched by its string
            // item in the combo.
            Ui.Get<ComboBox>(f, "cmbFormaPagto").SelectedItem = forma;
            Ui.Get<NumericUpDown>(f, "nstValorPagto").Value = valor;
            Ui.Click(f, "btnGerarParcelamento");
        }

        /// <summary>
        /// Runs raw SQL through a short-lived context; used to add and drop a database trigger.
        /// </summary>
        private static void Sql(string sql)
        {
            using var c = new Context();
            Microsoft.EntityFrameworkCore.RelationalDatabaseFacadeExtensions.ExecuteSqlRaw(c.Database, sql);
        }

        /// <summary>
        /// Waits, up to 50 polls of 100 ms, for the xdg-open log to list a path ending in final,
        /// then returns the latest such path; if none ever appears, Last throws.
        /// </summary>
        private static string Aberto(string final)
        {
            var log = Path.Combine(RelatoriosTests.Pasta, "xdg-open.log");
            for (int i = 0; i < 50 && !(File.Exists(log) && File.ReadAllLines(log).Any(l => l.EndsWith(final))); i++)
                Thread.Sleep(100);
            return File.ReadAllLines(log).Last(l => l.EndsWith(final));
        }

        [Fact]
        public void NovaVenda_saves_a_reservation_with_two_passengers_a_room_and_an_extra_asking_for_an_emergency_contact()
        {
            var pacote = NovoPacote("Gramado Nova Venda");
            // The second client has no emergency contact, which makes the form ask for one when
            // this client is added as a passenger.
            Cliente ana = NovoCliente("Ana Nova Venda"), bruno = NovoCliente("Bruno Nova Venda", false);
            db.Clientes.AddRange(ana, bruno);
            db.SaveChanges();
            var form = CadastrosTests.AbrirMenu("Vendas", "Nova venda", () => Telas.novaVendaForm);
            // Saving with nothing chosen only shows the missing-contractor message.
            Ui.Run(() => Ui.Click(form, "btnSalvar"), Ui.Ok("Selecione o contratante"));
            // Both clients match the search text; qual picks the first one as contractor.
            Ui.Run(() => Ui.Click(form, "btnCliente"), Selecionar<Cliente>(c => c == ana, "Nova Venda"));
            Ui.Run(() => Ui.Click(form, "btnPacote"), Selecionar<Pacote>(p => p == pacote));
            // Selects the client, then sets fare, seat and room 102 and adds the passenger;
            // dialogos answers whatever adding opens.
            void Passageiro(Cliente c, TipoTarifa t, int poltrona, params Action<Form>[] dialogos)
            {
                Ui.Run(() => Ui.Click(form, "btnPassageiro"), Selecionar<Cliente>(x => x == c, "Nova Venda"));
                Ui.Run(() =>
                {
                    Ui.Get<ComboBox>(form, "cmbTarifa").SelectedItem = t;
                    Ui.Get<ComboBox>(form, "cmbPoltrona").SelectedItem = Poltrona(pacote, poltrona);
                    Ui.Get<ComboBox>(form, "cmbQuarto").SelectedItem = Quarto(pacote, "102");
                    Ui.Click(form, "btnAddPassageiro");
                }, dialogos);
            }
            Passageiro(ana, pacote.TiposTarifa[0], 1);
            // Adding this passenger opens the emergency contact dialog. The first OK, with an
            // empty name, opens the Preencha o nome box, which is answered by the next handler
            // while this one is still running. The filled name and phone are then accepted.
            Passageiro(bruno, pacote.TiposTarifa[1], 2, f =>
            {
                Ui.Click(f, "btnOk");
                Ui.Get<TextBox>(f, "txtNome").Text = "Carla";
                Ui.Get<TextBox>(f, "txtTelefone").Text = "(43) 98888-0000";
                Ui.Click(f, "btnOk");
            }, Ui.Ok("Preencha o nome"));
            // Seat 1, now taken by the first passenger, is no longer offered.
            Ui.Run(() => Assert.DoesNotContain(Poltrona(pacote, 1), (List<PoltronaOnibusPacote>)Ui.Get<ComboBox>(form, "cmbPoltrona").DataSource));
            // The extras dialog takes the first extra, the boat trip.
            Ui.Run(() => Ui.Click(form, "btnAddExtra"), f => { Ui.Get<ComboBox>(f, "cmbPasseios").SelectedIndex = 0; Ui.Click(f, "btnConfirmar"); });
            Ui.Run(() => Ui.Click(form, "btnSalvar"), Ui.Ok("registrada com sucesso"));

            var venda = db.Vendas.Single(v => v.Pacote.Id == pacote.Id);
            // Saved from Nova venda as a provisional reservation that expires after today.
            Assert.True(venda.Provisoria && venda.Ativo && venda.ExpiracaoProvisoria > DateTime.Today);
            Assert.Equal("admin", venda.VendedorResponsavel.Login);
            // 1650 is 1000 for the adult, 500 for the child and 150 for the boat trip, all at cash
            // prices.
            Assert.Equal(1650m, venda.PrecoTotal);
            Assert.Equal(new[] { "Adulto 1 102", "Criança 2 102" }, venda.Passagens.Select(p => p.Tarifa + " " + p.NumeroPoltrona + " " + p.Quartos.Single().Quarto.Numero));
            Assert.Equal("Passeio de barco", venda.ExtrasVenda.Single().TituloExtra);
            // The contact typed in the dialog reached the client instance held here, which belongs
            // to the shared context.
            Assert.Equal("Carla", bruno.ContatoEmergenciaNome);
            // A new reservations list must show the saved sale, bound to the same instance.
            var list = Lista("Reservas", () => Telas.reservaList);
            Ui.Run(() => Assert.Contains(Ui.Get<DataGridView>(list, "dgv").Rows.Cast<DataGridViewRow>(), r => r.DataBoundItem == venda));
        }

        [Fact]
        public void Reservas_filter_by_seller_and_package_and_cancel()
        {
            var pacote = NovoPacote("Gramado Filtros");
            var outro = NovoPacote("Gramado Outro");
            var reserva = NovaVenda(pacote, true, 1, "101", NovoCliente("Diego Filtro"));
            // A second reservation on seat 3, room 102.
            var semVendedor = NovaVenda(pacote, true, 3, "102", NovoCliente("Gustavo Filtro"));
            // With no seller and inactive, this reservation is left out when filtering by a
            // seller, but is shown under the combo's first item, as the third filter shows.
            semVendedor.VendedorResponsavel = null;
            semVendedor.Ativo = false;
            db.SaveChanges();
            var list = Lista("Reservas", () => Telas.reservaList);
            var dgv = Ui.Get<DataGridView>(list, "dgv");
            List<Venda> Filtrar(User u, Pacote p)
            {
                List<Venda> r = null;
                Ui.Run(() =>
                {
                    Ui.Get<ComboBox>(list, "cmbVendedor").SelectedItem = u;
                    Ui.Get<ComboBox>(list, "cmbPacote").SelectedItem = p;
                    Ui.Click(list, "btnFiltrar");
                    r = dgv.Rows.Cast<DataGridViewRow>().Select(x => (Venda)x.DataBoundItem).ToList();
                });
                return r;
            }
            // The seller has nothing on the other package.
            Assert.Empty(Filtrar(vendedor, outro));
            Assert.Equal(new[] { reserva }, Filtrar(vendedor, pacote));
            Assert.Equal(new[] { reserva, semVendedor }, Filtrar((User)Ui.Get<ComboBox>(list, "cmbVendedor").Items[0], pacote).OrderBy(v => v.Id));
            // A reservation with no seller shows a null NomeVendedor cell.
            Ui.Run(() => Assert.Null(dgv.Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem == semVendedor).Cells["NomeVendedor"].Value));
            // Gerenciar opens the manage window, whose Cancelar asks for confirmation, then asks
            // to release one seat, then reports the cancellation.
            Ui.Run(() => { Ui.SelectRow(dgv, v => v == reserva); Ui.Click(list, "btnGerenciar"); },
                f => Ui.Click(f, "btnCancelar"), Ui.Yes("realmente deseja cancelar"), Ui.Yes("Poltronas a liberar: 1."), Ui.Ok("Reserva cancelada."));
            // The shared instance itself is now inactive.
            Assert.False(reserva.Ativo);
            Ui.Run(() => Assert.Equal("Cancelada", dgv.Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem == reserva).Cells["StatusReserva"].Value));

            // Its seat is free again: Nova venda offers it and sells it to another client.
            var outra = NovoCliente("Heitor Filtro");
            db.Clientes.Add(outra);
            db.SaveChanges();
            // A new Nova venda form, so its package data reflects the released seat.
            var nova = Lista("Nova venda", () => Telas.novaVendaForm);
            Ui.Run(() => Ui.Click(nova, "btnCliente"), Selecionar<Cliente>(c => c == outra, "Heitor Filtro"));
            Ui.Run(() => Ui.Click(nova, "btnPacote"), Selecionar<Pacote>(p => p == pacote));
            Ui.Run(() => Ui.Click(nova, "btnPassageiro"), Selecionar<Cliente>(c => c == outra, "Heitor Filtro"));
            Ui.Run(() =>
            {
                Ui.Get<ComboBox>(nova, "cmbTarifa").SelectedItem = pacote.TiposTarifa[0];
                Ui.Get<ComboBox>(nova, "cmbPoltrona").SelectedItem = Poltrona(pacote, 1);
                Ui.Get<ComboBox>(nova, "cmbQuarto").SelectedItem = Quarto(pacote, "101");
                Ui.Click(nova, "btnAddPassageiro");
                // Adding and saving in one step; only the success message is expected.
                Ui.Click(nova, "btnSalvar");
            }, Ui.Ok("registrada com sucesso"));
            using (var c = new Context())
                Assert.Equal("Heitor Filtro", c.Passagens.Single(p => p.Pacote.Id == pacote.Id && p.Venda.Ativo).Poltrona.Passagem.NomePassageiro);
        }

        [Fact]
        public void Reserva_changes_seat_and_room_takes_payments_a_vale_and_a_vendor_and_confirms_into_a_sale()
        {
            var pacote = NovoPacote("Gramado Confirmar");
            // Two passengers on seats 1 and 2, both in room 101, for a total of 2000.
            var reserva = NovaVenda(pacote, true, 1, "101", NovoCliente("Elisa Confirma"), NovoCliente("Fabio Confirma"));
            // A 300 vale for the contracting client, used as a payment further down.
            var vale = new Vale { Cliente = reserva.Cliente, Valor = 300, Data = DateTime.Now, Ativo = true, UserGerador = vendedor };
            db.Vales.Add(vale);
            db.SaveChanges();
            var list = Lista("Reservas", () => Telas.reservaList);
            Ui.Run(() => { Ui.SelectRow(Ui.Get<DataGridView>(list, "dgv"), v => v == reserva); Ui.Click(list, "btnGerenciar"); }, f =>
            {
                Ui.SelectRow(Ui.Get<DataGridView>(f, "dgvPassageiros"), p => ((Passagem)p).NomePassageiro == "Elisa Confirma");
                // In the seat dialog, seat 2 belongs to the other passenger and is refused; seat 5
                // is then accepted.
                Ui.Click(f, "btnAlterarAssento");
                var acom = Ui.Get<DataGridView>(f, "dgvAcom");
                acom.Sort(acom.Columns[0], System.ComponentModel.ListSortDirection.Descending);
                // The other passenger's room cell opens the room dialog, which moves that
                // passenger to room 102.
                acom.CurrentCell = acom.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Fabio Confirma").Cells[1];
                Ui.Click(f, "btnAlterarQuarto");
                AbrirPagamento(f);
                Pagar(f, "Dinheiro", 500);
                // Two payments are added: 500 in Dinheiro and 1000 by PIX.
                Pagar(f, "PIX/Depósito/Transferência", 1000);
                // The vale is picked in a selection dialog. Removing its receivable must leave the
                // vale unused, and it is picked again just after.
                Ui.Click(f, "btnVale");
                var pagamentos = Ui.Get<DataGridView>(f, "dgvPagamentos");
                Ui.SelectRow(pagamentos, c => ((ContaReceber)c).Vale == vale);
                Ui.Click(f, "btnRmvPagto");
                Assert.False(vale.Usado);
                Ui.Click(f, "btnVale");
                Pagar(f, "Dinheiro", 200);
                Ui.SelectRow(pagamentos, c => ((ContaReceber)c).FormaPagamento == "PIX/Depósito/Transferência");
                Ui.Click(f, "btnRmvPagto");
                // The 500 line is edited in its dialog into a 1500 Boleto, so the lines are 1500 +
                // 200 + 300 vale = 2000, the full price.
                Ui.SelectRow(pagamentos, c => ((ContaReceber)c).ValorCobrado == 500);
                Ui.Click(f, "btnEditPagto");
                // The first Confirmar fails for want of a seller. Once the seller is added,
                // confirming asks to conclude and succeeds.
                Ui.Click(f, "btnConfirmar");
                Ui.Click(f, "btnAddVendedor");
                Ui.Click(f, "btnConfirmar");
            },
                f => { ClicarPoltrona(2)(f); ClicarPoltrona(5)(f); }, Ui.Ok("Esta poltrona está ocupada"), Ui.Ok("Poltrona alterada"),
                EscolherQuarto(Quarto(pacote, "102")), Ui.Ok("Quarto alterado"),
                f => { Ui.SelectRow(Ui.Get<DataGridView>(f, "dgv"), v => v == vale); Ui.Click(f, "btnSelecionar"); },
                f => { Ui.SelectRow(Ui.Get<DataGridView>(f, "dgv"), v => v == vale); Ui.Click(f, "btnSelecionar"); },
                f => { Ui.Get<ComboBox>(f, "cmbFormaPagto").SelectedItem = "Boleto"; Ui.Get<NumericUpDown>(f, "nstValor").Value = 1500; Ui.Click(f, "btnSalvar"); },
                Ui.Ok("Defina ao menos um vendedor"),
                f => { Ui.Get<ComboBox>(f, "cmbVendedor").SelectedItem = vendedor; Ui.Click(f, "btnConfirmar"); },
                Ui.Yes("Concluir a venda?"), Ui.Ok("Venda registrada com sucesso!"));
            // The manage window stays open after the confirmation, so it is closed here.
            var gerenciar = Aberto<GerenciarVendaForm>();
            Ui.Run(() => gerenciar.Close());

            using (var outro = new Context())
            {
                var venda = outro.Vendas.Single(v => v.Id == reserva.Id);
                Assert.False(venda.Provisoria);
                // Sorted by name: the first passenger moved to seat 5 and kept room 101, the
                // second kept seat 2 and moved to 102.
                Assert.Equal(new[] { "Elisa Confirma 5 101", "Fabio Confirma 2 102" }, venda.Passagens.OrderBy(p => p.NomePassageiro).Select(p => p.NomePassageiro + " " + p.NumeroPoltrona + " " + p.Quartos.Single().Quarto.Numero));
                Assert.Equal(new[] { "Boleto 1500", "Dinheiro 200", "Vale/Desconto/Promoção 300" }, venda.ContasReceber.Select(c => c.FormaPagamento + " " + c.ValorCobrado.ToString("0")).OrderBy(s => s));
                var comissao = venda.Comissoes.Single();
                // 170 matches 10%, the package's ComissaoVendaInternaPorcentagem, of the 2000
                // total less the 300 vale.
                Assert.Equal(("Vera Vendas", 170m), (comissao.Vendedor.Nome, comissao.Valor));
                Assert.True(outro.Vales.Single(v => v.Id == vale.Id).Usado);
                // The contract and carnê are fetched by key, saved locally and read as text; the
                // carnê shows the 1500 Boleto.
                Assert.Contains("Elisa Confirma", RelatoriosTests.TextoPdf(Utils.SaveLocalFile(Utils.RetrieveFileAmazon(venda.Contrato.Key), "contrato_teste.pdf")));
                Assert.Contains("1.500,00", RelatoriosTests.TextoPdf(Utils.SaveLocalFile(Utils.RetrieveFileAmazon(venda.Carne.Key), "carne_teste.pdf")));
                // The removed PIX receivable must not remain as a row with no sale.
                Assert.Empty(outro.ContasReceber.Where(c => c.Venda == null && c.FormaPagamento == "PIX/Depósito/Transferência"));
            }
        }

        [Fact]
        public void Vendas_filters_and_GerenciarVenda_keeps_seat_and_room_and_opens_voucher_and_pedido()
        {
            var pacote = NovoPacote("Gramado Vendas");
            // A confirmed sale of two passengers on seats 1 and 2 in room 101, with a Dinheiro
            // receivable for 2000.
            var venda = NovaVenda(pacote, false, 1, "101", NovoCliente("Gil Venda"), NovoCliente("Ari Venda"));
            // A room entry in 102 with no passage. The room combo must still show 102 as 0/2, so
            // such an entry is not counted as an occupant.
            db.QuartosPax.Add(new QuartoPax { Quarto = Quarto(pacote, "102") });
            db.SaveChanges();
            var list = Lista("Vendas", () => Telas.vendaList);
            var dgv = Ui.Get<DataGridView>(list, "dgv");
            Ui.Run(() =>
            {
                Ui.Get<ComboBox>(list, "cmbVendedor").SelectedItem = vendedor;
                Ui.Get<ComboBox>(list, "cmbPacote").SelectedItem = pacote;
                Ui.Click(list, "btnFiltrar");
                Assert.Equal(new[] { venda }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem));
                // The sale is active, so the Cancelada status filter must leave the grid empty.
                Ui.Get<ComboBox>(list, "cmbStatus").SelectedItem = "Cancelada";
                Ui.Click(list, "btnFiltrar");
                Assert.Equal(0, dgv.Rows.Count);
                Ui.Get<ComboBox>(list, "cmbStatus").SelectedItem = "Todos";
                Ui.Click(list, "btnFiltrar");
            });
            Ui.Run(() => { Ui.SelectRow(dgv, v => v == venda); Ui.Click(list, "btnGerenciar"); }, f =>
            {
                Ui.SelectRow(Ui.Get<DataGridView>(f, "dgvPassageiros"), p => ((Passagem)p).NomePassageiro == "Gil Venda");
                Ui.Click(f, "btnAlterarAssento");
                var acom = Ui.Get<DataGridView>(f, "dgvAcom");
                acom.Sort(acom.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
                acom.CurrentCell = acom.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Gil Venda").Cells[1];
                Ui.Click(f, "btnAlterarQuarto");
                // The voucher and the order document are opened through xdg-open; their logged
                // paths are checked at the end.
                Ui.Click(f, "btnVoucher");
                Ui.Click(f, "btnPedido");
                f.Close();
            }, ClicarPoltrona(6), Ui.Ok("Poltrona alterada"), f =>
            {
                var cmb = Ui.Get<ComboBox>(f, "cmbQuarto");
                // The room's text is its number with occupants over capacity.
                Assert.Equal("102 (0/2)", cmb.GetItemText(Quarto(pacote, "102")));
                EscolherQuarto(Quarto(pacote, "102"))(f);
            }, Ui.Ok("Quarto alterado"));

            using (var outro = new Context())
            {
                var salva = outro.Vendas.Single(v => v.Id == venda.Id);
                Assert.Equal(new[] { "Ari Venda 2 101", "Gil Venda 6 102" }, salva.Passagens.OrderBy(p => p.NomePassageiro).Select(p => p.NomePassageiro + " " + p.NumeroPoltrona + " " + p.Quartos.Single().Quarto.Numero));
                // Aberto finds the logged path that ends with the stored key, and the PDF is read
                // from there.
                Assert.Contains("Gil Venda", RelatoriosTests.TextoPdf(Aberto(salva.Voucher.Key)));
                Assert.Contains("Gramado Vendas", RelatoriosTests.TextoPdf(Aberto(salva.PedidoVenda.Key)));
            }
        }

        [Fact]
        public void GerenciarVenda_cancels_the_sale_with_its_protocol_a_vale_for_what_was_received_and_the_unpaid_cancelled()
        {
            var pacote = NovoPacote("Gramado Cancelar");
            var venda = NovaVenda(pacote, false, 1, "101", NovoCliente("Lia Cancela"));
            // A 400 PIX receivable, already paid, alongside the unpaid 1000 Dinheiro one.
            venda.ContasReceber.Add(new ContaReceber { Venda = venda, FormaPagamento = "PIX/Depósito/Transferência", ValorCobrado = 400, ValorRecebido = 400, Paga = true, DataLancamento = DateTime.Now, DataVencimento = DateTime.Today, DataPagamento = DateTime.Now });
            db.SaveChanges();
            var list = Lista("Vendas", () => Telas.vendaList);
            var dgv = Ui.Get<DataGridView>(list, "dgv");
            Ui.Run(() => { Ui.SelectRow(dgv, v => v == venda); Ui.Click(list, "btnGerenciar"); }, f =>
            {
                // The first Protocolo is answered No and leaves the sale active; the second is
                // answered Yes and cancels it.
                Ui.Click(f, "btnProtocolo");
                Assert.True(venda.Ativo);
                Ui.Click(f, "btnProtocolo");
                f.Close();
            }, Ui.No("cancelar esta venda"), Ui.Yes("cancelar esta venda"));

            using (var outro = new Context())
            {
                var salva = outro.Vendas.Single(v => v.Id == venda.Id);
                Assert.False(salva.Ativo);
                var vale = salva.ValeCancelamento;
                // The cancellation vale holds the 400 already received, is issued to the client,
                // is generated by the logged-in admin and is available.
                Assert.Equal((400m, "Lia Cancela", "admin", "Disponível"), (vale.Valor, vale.NomeCliente, vale.UserGerador.Login, vale.Status));
                // The unpaid Dinheiro receivable is cancelled, while the paid PIX receivable is
                // kept.
                Assert.Equal(new[] { "Dinheiro True", "PIX/Depósito/Transferência False" }, salva.ContasReceber.OrderBy(c => c.FormaPagamento).Select(c => c.FormaPagamento + " " + c.Cancelada));
                var protocolo = new XWPFDocument(new MemoryStream(File.ReadAllBytes(Aberto("protocolo_cancelamento_preenchido.docx"))));
                Assert.Contains($"Um total de R$ 1.000,00 a receber foram cancelados. Foi gerado o vale número {vale.Id} referente a R$ 400,00 já recebidos.",
                    string.Join(" ", protocolo.Paragraphs.Select(p => p.Text).Concat(protocolo.Tables.SelectMany(t => t.Rows).SelectMany(r => r.GetTableCells()).Select(c => c.GetText()))));
            }
            Ui.Run(() =>
            {
                Ui.Get<ComboBox>(list, "cmbStatus").SelectedItem = "Cancelada";
                Ui.Click(list, "btnFiltrar");
                // Once cancelled, the sale shows a pending value of zero in currency format.
                Assert.Equal(0m.ToString("C2"), dgv.Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem == venda).Cells["ValorPendenteMoeda"].Value);
            });
        }

        [Fact]
        public void Reserva_courtesy_authorised_with_a_password_counts_towards_the_total_confirms_and_is_listed_in_Cortesias()
        {
            var pacote = NovoPacote("Gramado Cortesia");
            var reserva = NovaVenda(pacote, true, 1, "101", NovoCliente("Olga Cortesia"));
            var list = Lista("Reservas", () => Telas.reservaList);
            string pendente = null;
            Ui.Run(() => { Ui.SelectRow(Ui.Get<DataGridView>(list, "dgv"), v => v == reserva); Ui.Click(list, "btnGerenciar"); }, f =>
            {
                AbrirPagamento(f);
                // A 350 courtesy payment opens the authorisation choice, then the login, before it
                // is added.
                Pagar(f, "Vale/Desconto/Promoção", 350);
                // Read between the two payments: 1000 - 350 = 650 still to pay.
                pendente = Ui.Get<TextBox>(f, "txtValorPagar").Text;
                Pagar(f, "Dinheiro", 650);
                Ui.Click(f, "btnAddVendedor");
                // the first save fails (the commissions are refused once): confirming again saves one commission
                Sql("CREATE TRIGGER recusar_comissao BEFORE INSERT ON Comissoes FOR EACH ROW SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'recusada'");
                Ui.Click(f, "btnConfirmar");
                Ui.Click(f, "btnConfirmar");
            },
                f => f.Controls.OfType<Button>().First(b => b.Text == "Autorizar com senha").PerformClick(),
                f => { Ui.Get<TextBox>(f, "txtLogin").Text = "admin"; Ui.Get<TextBox>(f, "txtSenha").Text = "caldevia"; Ui.Click(f, "btnAcessar"); },
                f => { Ui.Get<ComboBox>(f, "cmbVendedor").SelectedItem = vendedor; Ui.Click(f, "btnConfirmar"); },
                Ui.Yes("Concluir a venda?"), f => { Sql("DROP TRIGGER recusar_comissao"); Ui.Ok("Falha ao concluir a venda")(f); },
                Ui.Yes("Concluir a venda?"), Ui.Ok("Venda registrada com sucesso!"));
            // The manage window stays open after confirming, so it is closed here.
            Ui.Run(() => Aberto<GerenciarVendaForm>().Close());
            Assert.Equal(Utils.FormatarMoeda(650), pendente);
            using (var outro = new Context())
                Assert.Equal("Vera Vendas", outro.Vendas.Single(v => v.Id == reserva.Id).Comissoes.Single().Vendedor.Nome);

            // Closes any open Cortesias list so the menu builds a new one.
            Ui.Run(() => Telas.cortesiaList?.Close());
            var cortesias = CadastrosTests.AbrirMenu("Financeiro", "Cortesias", () => Telas.cortesiaList);
            Ui.Run(() =>
            {
                // Both dates are today, the date the courtesy was issued.
                Ui.Get<DateTimePicker>(cortesias, "dtpInicio").Value = Ui.Get<DateTimePicker>(cortesias, "dtpFim").Value = DateTime.Today;
                Ui.Get<TextBox>(cortesias, "txtCliente").Text = "Olga Cortesia";
                Ui.Click(cortesias, "btnFiltrar");
                var cortesia = (ContaReceber)Ui.Get<DataGridView>(cortesias, "dgv").Rows.Cast<DataGridViewRow>().Single().DataBoundItem;
                // The courtesy records its value, its form and the admin who authorised it.
                Assert.Equal((350m, "Vale/Desconto/Promoção", "admin"), (cortesia.ValorCobrado, cortesia.FormaPagamento, cortesia.AutorizacaoCortesia.Gerador.Login));
                cortesias.Close();
            });
        }

        [Fact]
        public void Rules_room_over_capacity_asks_and_a_courtesy_payment_needs_an_authorisation()
        {
            var pacote = NovoPacote("Gramado Regras");
            // Two passengers fill room 101, a double room.
            var cheia = NovaVenda(pacote, true, 1, "101", NovoCliente("Hugo Regra"), NovoCliente("Ines Regra"));
            // A one-passenger reservation on seat 3, room 102; its passenger is the one moved
            // below.
            var reserva = NovaVenda(pacote, true, 3, "102", NovoCliente("Joao Regra"));
            var list = Lista("Reservas", () => Telas.reservaList);
            // -1 shows that the handler never got to set a count.
            int pagamentos = -1, autorizados = -1;
            Ui.Run(() => { Ui.SelectRow(Ui.Get<DataGridView>(list, "dgv"), v => v == reserva); Ui.Click(list, "btnGerenciar"); }, f =>
            {
                var acom = Ui.Get<DataGridView>(f, "dgvAcom");
                acom.CurrentCell = acom.Rows[0].Cells[1];
                // The first room change picks 101, closes the dialog, and answers No to the
                // full-room warning. The second picks 101 again, answers Yes and is applied.
                Ui.Click(f, "btnAlterarQuarto");
                Ui.Click(f, "btnAlterarQuarto");
                AbrirPagamento(f);
                // The first courtesy is tried with a code that does not exist, so no payment line
                // is added.
                Pagar(f, "Vale/Desconto/Promoção", 100);
                pagamentos = reserva.ContasReceber.Count;
                // The second courtesy is authorised with the password. On the third, the login
                // dialog is closed, and on the fourth, the choice is closed, so neither adds a
                // line.
                Pagar(f, "Vale/Desconto/Promoção", 100);
                Pagar(f, "Vale/Desconto/Promoção", 100);
                Pagar(f, "Vale/Desconto/Promoção", 100);
                autorizados = reserva.ContasReceber.Count;
                f.Close();
            },
                f => { EscolherQuarto(Quarto(pacote, "101"))(f); f.Close(); }, Ui.No("O quarto está lotado"),
                EscolherQuarto(Quarto(pacote, "101")), Ui.Yes("O quarto está lotado"), Ui.Ok("Quarto alterado"),
                f => f.Controls.OfType<Button>().First(b => b.Text == "Digitar código").PerformClick(),
                f => { f.Controls.OfType<TextBox>().First().Text = "NAOEXISTE"; f.Controls.OfType<Button>().First().PerformClick(); },
                Ui.Ok("Autorização não encontrada."),
                // authorised once with a password; then the authorisation dialog and the choice are closed by their window
                f => f.Controls.OfType<Button>().First(b => b.Text == "Autorizar com senha").PerformClick(),
                f => { Ui.Get<TextBox>(f, "txtLogin").Text = "admin"; Ui.Get<TextBox>(f, "txtSenha").Text = "caldevia"; Ui.Click(f, "btnAcessar"); },
                f => f.Controls.OfType<Button>().First(b => b.Text == "Autorizar com senha").PerformClick(), f => f.Close(),
                f => f.Close());
            // No line after the failed code, one after the four attempts.
            Assert.Equal((0, 1), (pagamentos, autorizados));
            using (var outro = new Context())
                Assert.Equal("101", outro.QuartosPax.Single(q => q.Passagem.Id == reserva.Passagens[0].Id).Quarto.Numero);
        }
    }
}
