/*
 * xUnit tests that drive the commission screens of the Financeiro menu from seeded data through
 * saved rows, receipts and exports. Each test builds entities with Usuario, NovaVenda or
 * NovaRepresentada, which only add them to the shared context. It then calls SaveChanges and opens
 * the screen through CadastrosTests.AbrirMenu. Ui.Run executes a body on a form while the handlers
 * passed after it answer the dialogs the body is expected to raise, in the order listed. Files the
 * program opens are found by Aberto through a log, and Linhas reads grids back through their bound
 * items to check filters and totals.
 */
using System.Threading;
using JalveNor.model;
using JalveNor.views;
using NPOI.XSSF.UserModel;

namespace JalveNor.Tests
{
    // The commission jobs of the Financeiro menu, on sales, packages and represented sales made here.
    public class ComissoesTests
    {
        /// <summary>
        /// One context for the whole class. Assertions read objects it tracks, such as
        /// manual.Status or r.Valor, right after a form acts on them, so the forms' changes must
        /// reach these same instances.
        /// </summary>
        private readonly Context db = TestDb.Context;

        /// <summary>
        /// Log file inside RelatoriosTests.Pasta that gains one line per file the program opens.
        /// Aberto compares its line count before and after an action.
        /// </summary>
        private static readonly string abertos = Path.Combine(RelatoriosTests.Pasta, "xdg-open.log");

        /// <summary>
        /// Builds an active user whose login is the lowercased name, e.g. "Vera Rep" gets "vera
        /// rep". It is not added to the context, so it is saved only through an entity that
        /// references it, such as a sale's seller or a commission's Vendedor.
        /// </summary>
        private static User Usuario(string nome, string perfil) => new User { Nome = nome, Login = nome.ToLower(), Perfil = perfil, Ativo = true };

        /// <summary>
        /// Adds an unsaved sale for a new client, dated today, with one receivable per value in
        /// contas, each due and posted today. Callers mark receivables as courtesy or paid by index
        /// and then call SaveChanges. Passagens and Comissoes start as empty lists.
        /// </summary>
        private Venda NovaVenda(string cliente, Pacote pacote, User vendedor, params decimal[] contas)
        {
            var venda = new Venda { Cliente = new Cliente { Nome = cliente }, Pacote = pacote, VendedorResponsavel = vendedor, DataVenda = DateTime.Today, Ativo = true, Passagens = new List<Passagem>(), Comissoes = new List<Comissao>(),
                ContasReceber = contas.Select(v => new ContaReceber { ValorCobrado = v, DataVencimento = DateTime.Today, DataLancamento = DateTime.Today }).ToList() };
            db.Vendas.Add(venda);
            return venda;
        }

        // Runs the body and returns the file the program then opened (the tests' xdg-open stand-in logs it).
        private static string Aberto(Action body, params Action<Form>[] dialogs)
        {
            // Line count before the action, or 0 when nothing has been logged yet, so the first
            // opened file still counts as new.
            int antes = File.Exists(abertos) ? File.ReadAllLines(abertos).Length : 0;
            Ui.Run(body, dialogs);
            // Polls up to 50 times at 100 ms, about five seconds, until a line beyond the earlier
            // count appears, as the log may grow only after Ui.Run returns.
            for (int i = 0; i < 50 && !(File.Exists(abertos) && File.ReadAllLines(abertos).Length > antes); i++)
                Thread.Sleep(100);
            // The newest line is the path just opened. Callers compare it with the path chosen in
            // the save dialog, or read it as a PDF.
            return File.ReadAllLines(abertos).Last();
        }

        // Answers Telas.ShowInputDialog with the text.
        private static Action<Form> Justificar(string texto) => f =>
        {
            // Types into the first text box of the input dialog and confirms with its first
            // button. An empty texto checks that the screens reject a blank justification.
            f.Controls.OfType<TextBox>().First().Text = texto;
            f.Controls.OfType<Button>().First().PerformClick();
        };

        /// <summary>
        /// Selects the row of grid "dgv" whose bound object, cast to T, matches which, since the
        /// list screens act on the selected row.
        /// </summary>
        private static void Selecionar<T>(Form list, Func<T, bool> which) => Ui.SelectRow(Ui.Get<DataGridView>(list, "dgv"), o => which((T)o));

        /// <summary>
        /// Reads the objects bound to every row of "dgv", so assertions see exactly what the
        /// current filter left on screen.
        /// </summary>
        private static List<T> Linhas<T>(Form list) => Ui.Get<DataGridView>(list, "dgv").Rows.Cast<DataGridViewRow>().Select(r => (T)r.DataBoundItem).ToList();

        // Excel and PDF of what the list shows, each saved through the dialog and opened.
        private static void Exportar(Form list, string titulo, string texto)
        {
            // A fresh temp path per call, so the file dialog answered by RelatoriosTests.Salvar
            // names a file no earlier run wrote. Aberto must then report that same path as opened.
            var xls = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            Assert.Equal(xls, Aberto(() => Ui.Click(list, "btnExcel"), RelatoriosTests.Salvar(xls)));
            // Read with NPOI's XSSF workbook, which parses the Open XML spreadsheet format
            // whatever the .xls extension says.
            var folha = new XSSFWorkbook(new MemoryStream(File.ReadAllBytes(xls))).GetSheetAt(0);
            // Passes when any row from 0 through LastRowNum has a cell whose text equals texto
            // exactly.
            Assert.Contains(Enumerable.Range(0, folha.LastRowNum + 1), i => folha.GetRow(i).Cells.Any(c => c.ToString() == texto));
            var pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            Assert.Equal(pdf, Aberto(() => Ui.Click(list, "btnPdf"), RelatoriosTests.Salvar(pdf)));
            // The PDF must hold both the report title and the expected row text.
            Assert.Contains(titulo, RelatoriosTests.TextoPdf(pdf));
            Assert.Contains(texto, RelatoriosTests.TextoPdf(pdf));
        }

        // Pays, refuses a receipt before that, cancels and reopens with a justification, and prints the receipt of the selected commission.
        private static void PagarCancelarReabrir<T>(Form list, Func<T, bool> qual, Func<T, string> status, string recibo)
        {
            // A receipt is refused while the commission is not yet paid.
            Ui.Run(() => { Selecionar(list, qual); Ui.Click(list, "btnRecibo"); }, Ui.Ok("A comissão precisa estar paga."));
            // Paying asks for confirmation, and Linhas then shows the row as Paga.
            Ui.Run(() => { Selecionar(list, qual); Ui.Click(list, "btnLiquidar"); }, Ui.Yes("Confirma o pagamento"));
            Assert.Equal("Paga", status(Linhas<T>(list).Single(qual)));
            // Once paid, the receipt PDF is opened and must name what the commission refers to.
            var pdf = Aberto(() => { Selecionar(list, qual); Ui.Click(list, "btnRecibo"); });
            Assert.Contains(recibo, RelatoriosTests.TextoPdf(pdf));
            // Cancelling with a blank justification is refused after the confirmation, with the
            // message text exactly as the screen shows it.
            Ui.Run(() => { Selecionar(list, qual); Ui.Click(list, "btnCancelar"); }, Ui.Yes("Confirma o cancelamento"), Justificar(""), Ui.Ok("Prrencha a justificativa."));
            // A justified cancellation turns the row Cancelada.
            Ui.Run(() => { Selecionar(list, qual); Ui.Click(list, "btnCancelar"); }, Ui.Yes("Confirma o cancelamento"), Justificar("erro"));
            Assert.Equal("Cancelada", status(Linhas<T>(list).Single(qual)));
            // Reopening with another justification returns it to Pendente, not to Paga.
            Ui.Run(() => { Selecionar(list, qual); Ui.Click(list, "btnReabrir"); }, Ui.Yes("Confirma a reabertura"), Justificar("revisto"));
            Assert.Equal("Pendente", status(Linhas<T>(list).Single(qual)));
        }

        /// <summary>
        /// Sale values traced: receivables of 1000, 200 marked courtesy and 300 already paid give a
        /// base of 1000 + 300 = 800. The provisional 5000 sale is left out, and 10% of 800 is the
        /// 80 expected.
        /// </summary>
        [Fact]
        public void ComissoesDeOrganizacao_calculates_over_the_packages_sales_less_courtesies_saves_once_and_filters_by_organizer_and_package()
        {
            var ola = Usuario("Ola Organiza", "Operacional");
            var otto = Usuario("Otto Organiza", "Operacional");
            var serra = new Pacote { Titulo = "Serra Gaúcha", CriadoPor = ola };
            var venda = NovaVenda("Caio Serra", serra, ola, 1000m, 200m, 300m);
            venda.ContasReceber[1].Cortesia = true;
            venda.ContasReceber[2].Paga = true;
            // Provisional sale on the same package; the 800 base shows it is excluded.
            NovaVenda("Provisória", serra, ola, 5000m).Provisoria = true;
            var praia = new Pacote { Titulo = "Praia Otto", CriadoPor = otto };
            // Otto's commission on Praia Otto is saved directly, so the filters have a second
            // organizer and package to tell apart.
            db.ComissoesOrganizacao.Add(new ComissaoOrganizacao { Organizador = otto, Pacote = praia, Valor = 10m, Status = "Pendente", Data = DateTime.Now, Obs = "" });
            db.SaveChanges();
            var list = CadastrosTests.AbrirMenu("Financeiro", "Comissões de organização", () => Telas.comissaoOrganizacaoList);
            // Fills the new-commission form: picks organizer and package, tries to save before
            // calculating, which must raise "Primeiro faça o cálculo", then sets 10% and
            // calculates.
            Action<Form> gerar = f =>
            {
                var cmb = Ui.Get<ComboBox>(f, "cmbOrganizador");
                cmb.SelectedItem = ola;
                Ui.Get<ComboBox>(f, "cmbPacote").SelectedItem = serra;
                Ui.Click(f, "btnSalvar");
                Ui.Get<NumericUpDown>(f, "nstPercentual").Value = 10m;
                Ui.Click(f, "btnCalcularComissao");
            };
            // The refused early save comes first, then the calculated save succeeds.
            Ui.Run(() => Ui.Click(list, "btnAdd"), f =>
            {
                gerar(f);
                Assert.Equal(80m, Ui.Get<NumericUpDown>(f, "nstValor").Value);
                Ui.Click(f, "btnSalvar");
            }, Ui.Ok("Primeiro faça o cálculo"), Ui.Ok("Salvo com sucesso!"));
            // Single proves exactly one commission was stored for the package.
            var comissao = db.ComissoesOrganizacao.Single(c => c.Pacote.Id == serra.Id);
            Assert.Equal(("Pendente", 10m, ola.Id), (comissao.Status, comissao.Percentual, comissao.Organizador.Id));
            // The 800 reference value is kept in Obs, formatted by Utils.FormatarMoeda as the
            // screen shows money.
            Assert.Contains("Valor de referência para o cálculo de comissão: " + Utils.FormatarMoeda(800m), comissao.Obs);
            // A second launch for the same organizer and package is answered with "já foi lançada
            // anteriormente" once calculated, and the form is then closed.
            Ui.Run(() => Ui.Click(list, "btnAdd"), f => { gerar(f); f.Close(); }, Ui.Ok("Primeiro faça o cálculo"), Ui.Ok("já foi lançada anteriormente"));

            // the list's dates as it opened (before the commission was saved): today's commissions are listed
            Ui.Run(() =>
            {
                // Filtering by Ola leaves out Otto's Praia commission.
                Ui.Get<ComboBox>(list, "cmbOrganizador").SelectedItem = ola;
                Ui.Click(list, "btnFiltrar");
            });
            Assert.Equal(new[] { comissao.Id }, Linhas<ComissaoOrganizacao>(list).Select(c => c.Id));
            Ui.Run(() =>
            {
                // Index 0 clears the organizer filter, so the package filter alone picks Otto's
                // commission.
                Ui.Get<ComboBox>(list, "cmbOrganizador").SelectedIndex = 0;
                Ui.Get<ComboBox>(list, "cmbPacote").SelectedItem = praia;
                Ui.Click(list, "btnFiltrar");
            });
            Assert.Equal(new[] { "Otto Organiza" }, Linhas<ComissaoOrganizacao>(list).Select(c => c.OrganizadorNome));
            // Back to Serra Gaúcha, so the shared pay, cancel and reopen steps find the new
            // commission among the rows.
            Ui.Run(() => { Ui.Get<ComboBox>(list, "cmbPacote").SelectedItem = serra; Ui.Click(list, "btnFiltrar"); });
            PagarCancelarReabrir<ComissaoOrganizacao>(list, c => c.Id == comissao.Id, c => c.Status, "referente à Comissão de organização do pacote Serra Gaúcha");
            Exportar(list, "COMISSÕES DE ORGANIZAÇÃO", "Serra Gaúcha");
            Ui.Run(() => list.Close());
        }

        /// <summary>
        /// Any change of package or organizer after calculating must void the calculation. Both
        /// saves below get "Primeiro faça o cálculo", and no commission exists afterwards for the
        /// other package or for Ana's.
        /// </summary>
        [Fact]
        public void ComissaoOrganizacao_asks_for_the_calculation_again_after_the_package_or_organizer_changes()
        {
            var ivo = Usuario("Ivo Recalcula", "Operacional");
            var calculado = new Pacote { Titulo = "Calculado", CriadoPor = ivo };
            var outro = new Pacote { Titulo = "Outro do Ivo", CriadoPor = ivo };
            var daAna = new Pacote { Titulo = "Pacote da Ana", CriadoPor = Usuario("Ana Recalcula", "Operacional") };
            // Only Calculado has a sale and so a base to calculate on. Outro and daAna are added
            // directly because no sale references them.
            NovaVenda("Cid Calculado", calculado, ivo, 1000m);
            db.Pacotes.AddRange(outro, daAna);
            db.SaveChanges();
            var list = CadastrosTests.AbrirMenu("Financeiro", "Comissões de organização", () => Telas.comissaoOrganizacaoList);
            Ui.Run(() => Ui.Click(list, "btnAdd"), f =>
            {
                Ui.Get<ComboBox>(f, "cmbOrganizador").SelectedItem = ivo;
                Ui.Get<ComboBox>(f, "cmbPacote").SelectedItem = calculado;
                Ui.Get<NumericUpDown>(f, "nstPercentual").Value = 10m;
                Ui.Click(f, "btnCalcularComissao");
                // The package is switched after calculating, and saving must then be refused.
                Ui.Get<ComboBox>(f, "cmbPacote").SelectedItem = outro;
                Ui.Click(f, "btnSalvar");
                Ui.Get<ComboBox>(f, "cmbPacote").SelectedItem = calculado;
                Ui.Click(f, "btnCalcularComissao");
                // Recalculated for Calculado, then the organizer is swapped for Ana, which must
                // again demand a new calculation.
                Ui.Get<ComboBox>(f, "cmbOrganizador").SelectedItem = daAna.CriadoPor;
                Ui.Click(f, "btnSalvar");
                f.Close();
            }, Ui.Ok("Primeiro faça o cálculo"), Ui.Ok("Primeiro faça o cálculo"));
            Assert.False(db.ComissoesOrganizacao.Any(c => c.Pacote.Id == outro.Id || c.Pacote.Id == daAna.Id));
            Ui.Run(() => list.Close());
        }

        /// <summary>
        /// Adds an unsaved represented sale titled Cruzeiro, with a client named "Cliente " plus
        /// identificador, sold on day dia of March 2021 and travelling a month from today. The
        /// tests that filter the Representadas list by sale date each pass their own dia.
        /// </summary>
        private Representada NovaRepresentada(string identificador, Operadora operadora, User vendedor, decimal valor, decimal rav, decimal over, int dia = 3)
        {
            var r = new Representada { Titulo = "Cruzeiro", Identificador = identificador, Cliente = new Cliente { Nome = "Cliente " + identificador, Ativo = true }, Operadora = operadora,
                VendedorResponsavel = vendedor, DataVenda = new DateTime(2021, 3, dia), DataViagem = DateTime.Today.AddMonths(1), DataFimViagem = DateTime.Today.AddMonths(1).AddDays(5),
                Valor = valor, Rav = rav, Over = over, Comissoes = new List<ComissaoRepresentada>(), Anexos = new List<Anexo>() };
            db.Representadas.Add(r);
            return r;
        }

        [Fact]
        public void ComissoesDeRepresentadas_filters_by_type_and_operator_pays_cancels_reopens_and_exports()
        {
            // Commissions are dated four years ahead on a day of their own, so the one-day range
            // leaves out rows of other dates.
            var dia = new DateTime(DateTime.Today.Year + 4, 8, 8);
            var vera = Usuario("Vera Representa", "Vendas");
            var sol = new Operadora { Nome = "Operadora Lua", Ativo = true };
            var r = NovaRepresentada("LUA-1", sol, vera, 5000m, 0m, 0m, 4);
            var interna = new ComissaoRepresentada { VendaRepresentada = r, Vendedor = vera, Valor = 250m, Status = "Pendente", Data = dia, Obs = "" };
            db.ComissoesRepresentadas.Add(interna);
            // External commission of 125 on the same sale, giving the type filter something to
            // drop.
            db.ComissoesRepresentadas.Add(new ComissaoRepresentada { VendaRepresentada = r, Vendedor = Usuario("Edu Externo", "Vendas Externo"), Externa = true, Valor = 125m, Status = "Pendente", Data = dia, Obs = "" });
            // Commission on a sale of another operator, dropped by the operator filter below.
            db.ComissoesRepresentadas.Add(new ComissaoRepresentada { VendaRepresentada = NovaRepresentada("OUTRA-1", new Operadora { Nome = "Outra" }, vera, 100m, 0m, 0m, 4), Vendedor = vera, Valor = 5m, Status = "Pendente", Data = dia, Obs = "" });
            db.SaveChanges();
            var list = CadastrosTests.AbrirMenu("Financeiro", "Comissões de representadas", () => Telas.comissaoRepresentadaList);
            Ui.Run(() =>
            {
                Ui.Get<DateTimePicker>(list, "dtpInicio").Value = dia;
                Ui.Get<DateTimePicker>(list, "dtpFim").Value = dia;
                Ui.Get<ComboBox>(list, "cmbOperadora").SelectedItem = sol;
                Ui.Click(list, "btnFiltrar");
            });
            // The operator filter keeps 125 and 250 and drops the 5 of Outra. Values are sorted
            // because row order is not asserted.
            Assert.Equal(new[] { 125m, 250m }, Linhas<ComissaoRepresentada>(list).Select(c => c.Valor).OrderBy(v => v));
            // Internas leaves only the internal commission of 250.
            Ui.Run(() => { Ui.Get<ComboBox>(list, "cmbInternaExterna").Text = "Internas"; Ui.Click(list, "btnFiltrar"); });
            Assert.Equal(new[] { interna.Id }, Linhas<ComissaoRepresentada>(list).Select(c => c.Id));
            // The receipt names the commission by its Id, followed by the title, the client name
            // and the identificador.
            PagarCancelarReabrir<ComissaoRepresentada>(list, c => c.Id == interna.Id, c => c.Status,
                "referente à Comissão da venda representada " + interna.Id + "- Cruzeiro Cliente LUA-1");
            Exportar(list, "COMISSÕES", "Interna");
            Ui.Run(() => list.Close());
        }

        [Fact]
        public void ComissoesDeRepresentadas_keeps_a_seller_on_their_own_when_the_type_filter_changes()
        {
            var dia = new DateTime(DateTime.Today.Year + 4, 9, 9);
            var vera = Usuario("Vera Trava", "Vendas");
            var r = NovaRepresentada("TRAVA-1", new Operadora { Nome = "Operadora Trava" }, vera, 1000m, 0m, 0m, 7);
            db.ComissoesRepresentadas.Add(new ComissaoRepresentada { VendaRepresentada = r, Vendedor = vera, Valor = 30m, Status = "Pendente", Data = dia, Obs = "" });
            db.ComissoesRepresentadas.Add(new ComissaoRepresentada { VendaRepresentada = r, Vendedor = Usuario("Rita Trava", "Vendas"), Valor = 40m, Status = "Pendente", Data = dia, Obs = "" });
            db.SaveChanges();
            // The logged user is swapped for the seller and restored in finally, so later tests
            // run as the previous user even if an assertion fails.
            var admin = Utils.UsuarioLogado;
            Utils.UsuarioLogado = vera;
            try
            {
                var list = CadastrosTests.AbrirMenu("Financeiro", "Comissões de representadas", () => Telas.comissaoRepresentadaList);
                Ui.Run(() =>
                {
                    Ui.Get<DateTimePicker>(list, "dtpInicio").Value = dia;
                    Ui.Get<DateTimePicker>(list, "dtpFim").Value = dia;
                    Ui.Get<ComboBox>(list, "cmbInternaExterna").Text = "Internas";
                    Ui.Click(list, "btnFiltrar");
                });
                // Only Vera's 30 is listed. Rita's 40, on the same sale and date, stays hidden
                // with the type filter applied.
                Assert.Equal(new[] { 30m }, Linhas<ComissaoRepresentada>(list).Select(c => c.Valor));
                Ui.Run(() => list.Close());
            }
            finally { Utils.UsuarioLogado = admin; }
        }

        [Fact]
        public void Representadas_filters_with_count_and_totals_and_manages_one_whose_commissions_follow_the_operator()
        {
            var vera = Usuario("Vera Rep", "Vendas");
            // Edu is added to the context explicitly because no saved entity references him before
            // the form opens, and the external-seller combo must offer him.
            var edu = db.Users.Add(Usuario("Edu Rep", "Vendas Externo")).Entity;
            // Operator rates of 5% for internal and 2.5% for external sellers, which on the later
            // value of 12000 give 600 and 300.
            var sol = new Operadora { Nome = "Operadora Sol", ComissaoVendedorInterno = 5m, ComissaoVendedorExterno = 2.5m, Ativo = true };
            var r = NovaRepresentada("SOL-1", sol, vera, 10000m, 500m, 200m);
            r.Comissoes.Add(new ComissaoRepresentada { Vendedor = vera, Valor = 500m, Status = "Pendente", Data = DateTime.Today, Obs = "" });
            NovaRepresentada("MAR-1", new Operadora { Nome = "Operadora Mar" }, Usuario("Rui Rep", "Vendas"), 3000m, 100m, 0m);
            db.SaveChanges();
            var list = CadastrosTests.AbrirMenu("Financeiro", "Representadas", () => Telas.representadaList);
            // Every filter run uses SOL-1's sale date as both ends of the range, applies the extra
            // criteria, then clicks Filtrar.
            void Filtrar(Action filtro) => Ui.Run(() =>
            {
                Ui.Get<DateTimePicker>(list, "dtpInicio").Value = r.DataVenda;
                Ui.Get<DateTimePicker>(list, "dtpFim").Value = r.DataVenda;
                filtro();
                Ui.Click(list, "btnFiltrar");
            });
            Filtrar(() => { });
            // Both March 2021 sales match: count 2, value 10000 + 3000 = 13000, RAV 500 + 100 =
            // 600 and over 200 + 0 = 200.
            Assert.Equal(new[] { "2", Utils.FormatarMoeda(13000m), Utils.FormatarMoeda(600m), Utils.FormatarMoeda(200m) },
                new[] { "txtContagem", "txtTotalValor", "txtTotalRav", "txtTotalOver" }.Select(t => Ui.Get<TextBox>(list, t).Text));
            Filtrar(() => Ui.Get<ComboBox>(list, "cmbVendedor").SelectedItem = vera);
            Assert.Equal(new[] { "SOL-1" }, Linhas<Representada>(list).Select(x => x.Identificador));
            // Index 0 resets the seller filter. The search "MAR" matches the client "Cliente
            // MAR-1" and not "Cliente SOL-1".
            Filtrar(() => { Ui.Get<ComboBox>(list, "cmbVendedor").SelectedIndex = 0; Ui.Get<TextBox>(list, "txtClientePassageiro").Text = "MAR"; });
            Assert.Equal(new[] { "MAR-1" }, Linhas<Representada>(list).Select(x => x.Identificador));
            // The operator filter on Sol stays active, so after the edit the totals cover SOL-1
            // alone.
            Filtrar(() => { Ui.Get<TextBox>(list, "txtClientePassageiro").Text = ""; Ui.Get<ComboBox>(list, "cmbOperadora").SelectedItem = sol; });

            var arquivo = Path.Combine(Path.GetTempPath(), "voucher-" + Guid.NewGuid() + ".txt");
            // A real file with known content to attach. RelatoriosTests.Salvar answers the file
            // dialog raised by btnAddAnexo with its path.
            File.WriteAllText(arquivo, "voucher do cruzeiro");
            Ui.Run(() => { Selecionar<Representada>(list, x => x.Id == r.Id); Ui.Click(list, "btnGerenciar"); }, f =>
            {
                Ui.Get<NumericUpDown>(f, "nstValor").Value = 12000m;
                Ui.Get<CheckBox>(f, "chkRavPaga").Checked = true;
                Ui.Get<ComboBox>(f, "cmbVendedorExterno").SelectedItem = edu;
                Ui.Click(f, "btnAddAnexo");
                Ui.Click(f, "btnSalvar");
            }, RelatoriosTests.Salvar(arquivo), Ui.Ok("Salvo com sucesso!"));
            Assert.Equal((12000m, true), (r.Valor, r.RavPaga));
            // Commissions follow the operator rates on the new value. The internal one goes from
            // 500 to 5% of 12000 = 600, and choosing Edu adds an external one of 2.5% = 300, both
            // pending.
            Assert.Equal(new[] { (false, vera.Id, 600m, "Pendente"), (true, edu.Id, 300m, "Pendente") },
                db.ComissoesRepresentadas.Where(c => c.VendaRepresentada.Id == r.Id).OrderBy(c => c.Externa).AsEnumerable().Select(c => (c.Externa, c.Vendedor.Id, c.Valor, c.Status)));
            // The attachment is stored through Utils and found by a key ending in the file name.
            // Its bytes read back as the original text.
            Assert.Equal("voucher do cruzeiro", System.Text.Encoding.UTF8.GetString(Utils.RetrieveFileAmazon(db.Anexos.Single(a => a.Key.EndsWith(Path.GetFileName(arquivo))).Key)));
            // The list refreshed after saving, so the total shows SOL-1's new value.
            Assert.Equal(Utils.FormatarMoeda(12000m), Ui.Get<TextBox>(list, "txtTotalValor").Text);
            Exportar(list, "VENDAS REPRESENTADAS", "SOL-1");
            Ui.Run(() => list.Close());
        }

        // Picks the package through PacoteList in selection mode and runs the analysis.
        private static void Analisar(Form form, Pacote pacote) => Ui.Run(() => { Ui.Click(form, "btnSelecionarPacote"); Ui.Click(form, "btnSimular"); },
            f => { Ui.SelectRow(Ui.Get<DataGridView>(f, "dgv"), p => ((Pacote)p).Id == pacote.Id); Ui.Click(f, "btnSelecionar"); });

        /// <summary>
        /// The goal of 2 seats is met by the two passagens that have a seat. Each sale's base is
        /// its non-courtesy receivables: 1000 for dividida and 500 for sozinha. At 4%, dividida
        /// gives 40, split as 20 for Vera and 20 for Rui. Sozinha gives 20 to Vera alone, its other
        /// seller being external. That makes Vera 40, Rui 20, total 60. The provisional sale and
        /// the sale with no commission add nothing.
        /// </summary>
        [Fact]
        public void GerarComissaoPorMeta_analyses_a_package_and_splits_the_goal_commission_among_each_sales_internal_sellers()
        {
            var vera = Usuario("Vera Alvo", "Vendas");
            var rui = Usuario("Rui Alvo", "Vendas");
            var pacote = new Pacote { Titulo = "Jalapão Meta", Status = "Ativo", MetaPoltronas = 2 };
            var dividida = NovaVenda("Dani Meta", pacote, vera, 1000m, 200m);
            dividida.ContasReceber[1].Cortesia = true;
            var sozinha = NovaVenda("Enzo Meta", pacote, vera, 500m);
            NovaVenda("Provisória Meta", pacote, rui, 9000m).Provisoria = true;
            NovaVenda("Sem Comissão Meta", pacote, rui, 700m);
            var outro = db.Pacotes.Add(new Pacote { Titulo = "Outro sem Análise", Status = "Ativo", MetaPoltronas = 9 }).Entity;
            // Four paid commissions of 10. The external one on sozinha is left out of the count of
            // 3 and of the goal split.
            foreach (var (venda, vendedor, externa) in new[] { (dividida, vera, false), (dividida, rui, false), (sozinha, vera, false), (sozinha, Usuario("Ext Alvo", "Vendas Externo"), true) })
                db.Comissoes.Add(new Comissao { Venda = venda, Vendedor = vendedor, Externa = externa, Valor = 10m, Status = "Paga", Data = DateTime.Today, Obs = "" });
            // A passagem counts as an occupied seat through its Poltrona, as the below-goal test
            // shows with one passagem lacking it.
            foreach (var venda in new[] { dividida, sozinha })
                db.Passagens.Add(new Passagem { Venda = venda, Passageiro = venda.Cliente, Pacote = pacote, Ativo = true, Poltrona = new PoltronaOnibusPacote() });
            db.SaveChanges();
            var form = CadastrosTests.AbrirMenu("Financeiro", "Gerar comissão por meta", () => Application.OpenForms.OfType<GerarComissaoMetaForm>().Last());
            // Analysis without a chosen package is refused.
            Ui.Run(() => Ui.Click(form, "btnSimular"), Ui.Ok("Primeiro selecione o pacote."));
            Analisar(form, pacote);
            Assert.Equal("Jalapão Meta", Ui.Get<TextBox>(form, "txtPacote").Text);
            // Two occupied seats against a goal of 2 give 100,00%, in the screen's own wording.
            Assert.Contains("Porgentagem da meta alcançada: 100,00%", Ui.Get<TextBox>(form, "txtDados").Text);
            Assert.Contains("Quantidade de comissões de venda pagas: 3", Ui.Get<TextBox>(form, "txtDados").Text);
            Assert.EndsWith("META ALCANÇADA!\r\nPAGAMENTO DE COMISSÃO DE META HABILITADO.", Ui.Get<TextBox>(form, "txtDados").Text);
            // Picking another package without running the analysis must leave generation disabled.
            Ui.Run(() => Ui.Click(form, "btnSelecionarPacote"), f => { Ui.SelectRow(Ui.Get<DataGridView>(f, "dgv"), p => ((Pacote)p).Id == outro.Id); Ui.Click(f, "btnSelecionar"); });
            Assert.False(Ui.Get<ToolStripButton>(form, "btnGerar").Enabled);
            Analisar(form, pacote);

            // Generation with the percentage still at zero is refused.
            Ui.Run(() => Ui.Click(form, "btnGerar"), Ui.Ok("A porcentagem da comissão não pode ser zero."));
            // Answering No to the confirmation listing 60 in total, Vera 40 and Rui 20, must store
            // nothing.
            Ui.Run(() => { Ui.Get<NumericUpDown>(form, "nstPorcentagemComissao").Value = 4m; Ui.Click(form, "btnGerar"); },
                Ui.No("totalizando " + Utils.FormatarMoeda(60m) + ":\r\nVera Alvo " + Utils.FormatarMoeda(40m) + "\r\nRui Alvo " + Utils.FormatarMoeda(20m)));
            Assert.False(db.Comissoes.Any(c => c.Meta && c.Venda.Pacote.Id == pacote.Id));
            Ui.Run(() => Ui.Click(form, "btnGerar"), Ui.Yes("Confirma a geração"), Ui.Ok("Comissões geradas com sucesso!"));
            // Rows with Obs come first, then by seller name descending (Item2), so Vera precedes
            // Rui.
            var metas = db.Comissoes.Where(c => c.Meta && c.Venda.Pacote.Id == pacote.Id).AsEnumerable().Select(c => (c.Venda.Id, c.Vendedor.Nome, c.Valor, c.Status, c.Externa, c.Obs)).OrderBy(c => c.Obs == null).ThenByDescending(c => c.Item2).ToList();
            // Goal commissions are created pending, one per internal seller of each sale. Obs,
            // naming the sellers who share it, is set only on the split sale.
            Assert.Equal(new[] { (dividida.Id, "Vera Alvo", 20m, "Pendente", false, "Compartilhado entre: Vera Alvo, Rui Alvo"), (dividida.Id, "Rui Alvo", 20m, "Pendente", false, "Compartilhado entre: Vera Alvo, Rui Alvo"),
                (sozinha.Id, "Vera Alvo", 20m, "Pendente", false, null) }, metas);

            // A new form on the same package reports the goal commissions as already done and
            // keeps generation off.
            form = CadastrosTests.AbrirMenu("Financeiro", "Gerar comissão por meta", () => Application.OpenForms.OfType<GerarComissaoMetaForm>().Last());
            Analisar(form, pacote);
            Assert.EndsWith("COMISSÕES DE META JÁ PAGAS.", Ui.Get<TextBox>(form, "txtDados").Text);
            Assert.False(Ui.Get<ToolStripButton>(form, "btnGerar").Enabled);
            Ui.Run(() => form.Close());
        }

        /// <summary>
        /// A paid commission stays at 50 even though the value rises to 3000, and removing the
        /// external seller deletes his pending commission.
        /// </summary>
        [Fact]
        public void GerenciarRepresentada_leaves_a_paid_commission_as_it_is_and_drops_the_pending_one_of_a_removed_external_seller()
        {
            var vera = Usuario("Vera Paga", "Vendas");
            var edu = Usuario("Edu Sai", "Vendas Externo");
            var r = NovaRepresentada("PAGA-1", new Operadora { Nome = "Operadora Paga", ComissaoVendedorInterno = 5m, ComissaoVendedorExterno = 2m, Ativo = true }, vera, 1000m, 0m, 0m, 5);
            r.VendedorExterno = edu;
            r.Comissoes.Add(new ComissaoRepresentada { Vendedor = vera, Valor = 50m, Status = "Paga", Data = DateTime.Today, Obs = "" });
            r.Comissoes.Add(new ComissaoRepresentada { Vendedor = edu, Externa = true, Valor = 20m, Status = "Pendente", Data = DateTime.Today, Obs = "" });
            db.SaveChanges();
            var list = CadastrosTests.AbrirMenu("Financeiro", "Representadas", () => Telas.representadaList);
            Ui.Run(() =>
            {
                Ui.Get<DateTimePicker>(list, "dtpInicio").Value = r.DataVenda;
                Ui.Get<DateTimePicker>(list, "dtpFim").Value = r.DataVenda;
                Ui.Click(list, "btnFiltrar");
                Ui.Click(list, "btnGerenciar");
            }, f =>
            {
                Ui.Get<NumericUpDown>(f, "nstValor").Value = 3000m;
                // Index 0 clears the external seller.
                Ui.Get<ComboBox>(f, "cmbVendedorExterno").SelectedIndex = 0;
                Ui.Click(f, "btnSalvar");
            }, Ui.Ok("Salvo com sucesso!"));
            Assert.Null(r.VendedorExterno);
            Assert.Equal(new[] { (false, 50m, "Paga") }, db.ComissoesRepresentadas.Where(c => c.VendaRepresentada.Id == r.Id).AsEnumerable().Select(c => (c.Externa, c.Valor, c.Status)));
            Ui.Run(() => list.Close());
        }

        [Fact]
        public void GerenciarRepresentada_keeps_the_sellers_and_pending_commissions_of_a_sale_whose_sellers_were_deactivated()
        {
            var vera = Usuario("Vera Inativa", "Vendas");
            var edu = Usuario("Edu Inativo", "Vendas Externo");
            var r = NovaRepresentada("INATIVA-1", new Operadora { Nome = "Operadora Inativa", ComissaoVendedorInterno = 5m, ComissaoVendedorExterno = 2m, Ativo = true }, vera, 1000m, 0m, 0m, 6);
            r.VendedorExterno = edu;
            r.Comissoes.Add(new ComissaoRepresentada { Vendedor = vera, Valor = 50m, Status = "Pendente", Data = DateTime.Today, Obs = "" });
            r.Comissoes.Add(new ComissaoRepresentada { Vendedor = edu, Externa = true, Valor = 20m, Status = "Pendente", Data = DateTime.Today, Obs = "" });
            db.SaveChanges();
            // Both sellers are deactivated after the sale is saved and before the form opens.
            vera.Ativo = edu.Ativo = false;
            db.SaveChanges();
            var list = CadastrosTests.AbrirMenu("Financeiro", "Representadas", () => Telas.representadaList);
            Ui.Run(() =>
            {
                Ui.Get<DateTimePicker>(list, "dtpInicio").Value = r.DataVenda;
                Ui.Get<DateTimePicker>(list, "dtpFim").Value = r.DataVenda;
                Ui.Click(list, "btnFiltrar");
                Ui.Click(list, "btnGerenciar");
            }, f =>
            {
                Ui.Get<NumericUpDown>(f, "nstValor").Value = 2000m;
                Ui.Click(f, "btnSalvar");
            }, Ui.Ok("Salvo com sucesso!"));
            // Inactive sellers stay on the sale after saving.
            Assert.Equal((vera.Id, edu.Id), (r.VendedorResponsavel?.Id, r.VendedorExterno?.Id));
            // Pending commissions are recalculated on 2000: 5% gives 100 and 2% gives 40.
            Assert.Equal(new[] { (false, vera.Id, 100m), (true, edu.Id, 40m) },
                db.ComissoesRepresentadas.Where(c => c.VendaRepresentada.Id == r.Id).OrderBy(c => c.Externa).AsEnumerable().Select(c => (c.Externa, c.Vendedor.Id, c.Valor)));
            Ui.Run(() => list.Close());
        }

        [Fact]
        public void Comissoes_shows_a_seller_only_their_own_and_lets_them_change_nothing()
        {
            var dia = new DateTime(DateTime.Today.Year + 4, 6, 6);
            var vera = Usuario("Vera Própria", "Vendas");
            var venda = NovaVenda("Fábio Próprio", new Pacote { Titulo = "Lençóis" }, vera, 100m);
            db.Comissoes.Add(new Comissao { Vendedor = vera, Venda = venda, Valor = 30m, Status = "Pendente", Data = dia, Obs = "" });
            db.Comissoes.Add(new Comissao { Vendedor = Usuario("Rita Alheia", "Vendas"), Venda = venda, Valor = 40m, Status = "Pendente", Data = dia, Obs = "" });
            db.SaveChanges();
            var admin = Utils.UsuarioLogado;
            // Logged in as the seller. The previous user is restored in finally.
            Utils.UsuarioLogado = vera;
            try
            {
                var list = CadastrosTests.AbrirMenu("Financeiro", "Comissões", () => Telas.comissoesList);
                Ui.Run(() =>
                {
                    Ui.Get<DateTimePicker>(list, "dtpInicio").Value = dia;
                    Ui.Get<DateTimePicker>(list, "dtpFim").Value = dia;
                    Ui.Get<ComboBox>(list, "cmbInternaExterna").Text = "Internas";
                    Ui.Click(list, "btnFiltrar");
                });
                // Only her 30 appears; Rita's 40 on the same sale and date is hidden.
                Assert.Equal(new[] { 30m }, Linhas<Comissao>(list).Select(c => c.Valor));
                // The toolbar and the seller combo are disabled, so she can change nothing.
                Assert.False(Ui.Get<ToolStrip>(list, "toolStrip").Enabled);
                Assert.False(Ui.Get<ComboBox>(list, "cmbVendedor").Enabled);
                Ui.Run(() => list.Close());
            }
            finally { Utils.UsuarioLogado = admin; }
        }

        [Fact]
        public void GerarComissaoPorMeta_keeps_generation_off_below_the_goal()
        {
            // Goal of 4 seats. Of the two passagens only one has a seat, so 1 occupied seat gives
            // 25,00% and the goal is not met.
            var pacote = new Pacote { Titulo = "Abaixo da Meta", Status = "Ativo", MetaPoltronas = 4 };
            var venda = NovaVenda("Gil Abaixo", pacote, Usuario("Vera Abaixo", "Vendas"), 100m);
            db.Passagens.Add(new Passagem { Venda = venda, Passageiro = venda.Cliente, Pacote = pacote, Ativo = true, Poltrona = new PoltronaOnibusPacote() });
            db.Passagens.Add(new Passagem { Venda = venda, Passageiro = venda.Cliente, Pacote = pacote, Ativo = true });
            db.SaveChanges();
            var form = CadastrosTests.AbrirMenu("Financeiro", "Gerar comissão por meta", () => Application.OpenForms.OfType<GerarComissaoMetaForm>().Last());
            Analisar(form, pacote);
            Assert.Contains("Total de Poltronas ocupadas: 1 poltronas\r\nPorgentagem da meta alcançada: 25,00%", Ui.Get<TextBox>(form, "txtDados").Text);
            Assert.EndsWith("META NÃO ALCANÇADA.", Ui.Get<TextBox>(form, "txtDados").Text);
            Assert.False(Ui.Get<ToolStripButton>(form, "btnGerar").Enabled);
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Comissoes_filters_and_totals_adds_a_justified_manual_one_pays_it_and_exports()
        {
            var dia = new DateTime(DateTime.Today.Year + 4, 4, 10);
            var vera = Usuario("Vera Meta", "Vendas");
            var venda = NovaVenda("Ana Comissão", new Pacote { Titulo = "Gramado", DataPartida = dia }, vera, 1000m);
            db.Comissoes.Add(new Comissao { Vendedor = vera, Venda = venda, Valor = 50m, Status = "Pendente", Data = dia, Obs = "" });
            db.Comissoes.Add(new Comissao { Vendedor = Usuario("Outro Vendedor", "Vendas"), Venda = venda, Valor = 70m, Status = "Pendente", Data = dia, Obs = "" });
            db.SaveChanges();
            var list = CadastrosTests.AbrirMenu("Financeiro", "Comissões", () => Telas.comissoesList);
            Ui.Run(() =>
            {
                Ui.Get<DateTimePicker>(list, "dtpInicio").Value = dia;
                Ui.Get<DateTimePicker>(list, "dtpFim").Value = dia;
                var cmb = Ui.Get<ComboBox>(list, "cmbVendedor");
                // The seller is taken from the combo's own items by Id, so the selection works
                // whether or not the combo holds the same instance as vera.
                cmb.SelectedItem = cmb.Items.Cast<User>().Single(u => u.Id == vera.Id);
                Ui.Click(list, "btnFiltrar");
            });
            // Outro Vendedor's 70 on the same date is filtered out.
            Assert.Equal(new[] { 50m }, Linhas<Comissao>(list).Select(c => c.Valor));
            Assert.Equal("1", Ui.Get<TextBox>(list, "txtContagem").Text);

            Ui.Run(() => Ui.Click(list, "btnAdd"), f =>
            {
                var cmbVenda = Ui.Get<ComboBox>(f, "cmbVenda");
                // A new manual commission starts with no sale, shown as "Nenhuma".
                Assert.Equal("Nenhuma", cmbVenda.Text);
                cmbVenda.SelectedItem = venda;
                var cmb = Ui.Get<ComboBox>(f, "cmbVendedor");
                cmb.SelectedItem = cmb.Items.Cast<User>().Single(u => u.Id == vera.Id);
                Ui.Get<ComboBox>(f, "cmbTipo").Text = "Externa";
                Ui.Get<DateTimePicker>(f, "dtpData").Value = dia;
                Ui.Get<NumericUpDown>(f, "nstValor").Value = 80m;
                // The first save without justification is refused. The text typed next becomes the
                // commission's Obs.
                Ui.Click(f, "btnSalvar");
                Ui.Get<TextBox>(f, "txtJustificativa").Text = "Bônus de campanha";
                Ui.Click(f, "btnSalvar");
            }, Ui.Ok("Preencha a justificativa"), Ui.Ok("Salvo com sucesso!"));
            var manual = db.Comissoes.Single(c => c.Obs == "Bônus de campanha");
            // Choosing Externa sets Externa. A manual commission is not a goal one and starts
            // pending.
            Assert.Equal(("Pendente", true, false, 80m, venda.Id), (manual.Status, manual.Externa, manual.Meta, manual.Valor, manual.Venda.Id));
            // The list refreshed with the seller filter still on, so 50 and 80 appear and the sum
            // is 130.
            Assert.Equal(new[] { 50m, 80m }, Linhas<Comissao>(list).Select(c => c.Valor).OrderBy(v => v));
            Assert.Equal(Utils.FormatarMoeda(130m), Ui.Get<TextBox>(list, "txtSoma").Text);

            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == manual.Id); Ui.Click(list, "btnLiquidar"); }, Ui.Yes("Confirma o pagamento"));
            Assert.Equal("Paga", manual.Status);
            // Paying a paid commission again is refused.
            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == manual.Id); Ui.Click(list, "btnLiquidar"); }, Ui.Ok("Comissão já paga."));
            Exportar(list, "COMISSÕES", "Bônus de campanha");
            Ui.Run(() => list.Close());
        }

        [Fact]
        public void ComissaoForm_shows_and_keeps_an_existing_commission()
        {
            var vera = Usuario("Vera Edita", "Vendas");
            var venda = NovaVenda("Ivo Edita", new Pacote { Titulo = "Canela" }, vera, 300m);
            // A paid external commission with Obs and a fixed past date, to see that every field
            // is loaded and kept.
            var paga = new Comissao { Vendedor = vera, Venda = venda, Externa = true, Valor = 45m, Status = "Paga", Data = new DateTime(2022, 2, 2), Obs = "campanha" };
            db.Comissoes.Add(paga);
            db.SaveChanges();
            Ui.Run(() => new ComissaoForm(paga).ShowDialog(), f =>
            {
                // The form shows seller, type and justification from the commission.
                Assert.Equal(new[] { "Vera Edita", "Externa", "campanha" }, new[] { "cmbVendedor", "cmbTipo", "txtJustificativa" }.Select(c => Ui.Get<Control>(f, c).Text));
                Assert.Equal((venda, new DateTime(2022, 2, 2), 45m), (Ui.Get<ComboBox>(f, "cmbVenda").SelectedItem, Ui.Get<DateTimePicker>(f, "dtpData").Value.Date, Ui.Get<NumericUpDown>(f, "nstValor").Value));
                Ui.Click(f, "btnSalvar");
            }, Ui.Ok("Salvo com sucesso!"));
            // Saving without edits keeps every field, including the paid status.
            Assert.Equal((vera.Id, venda.Id, true, 45m, "Paga", "campanha"), (paga.Vendedor.Id, paga.Venda.Id, paga.Externa, paga.Valor, paga.Status, paga.Obs));
        }

        [Fact]
        public void Comissoes_changes_a_pending_value_and_cancels_reopens_and_gives_the_receipt_of_a_goal_one_without_obs()
        {
            var dia = new DateTime(DateTime.Today.Year + 4, 5, 20);
            var vera = Usuario("Vera Recibo", "Vendas");
            var venda = NovaVenda("Beto Meta", new Pacote { Titulo = "Bonito" }, vera, 500m);
            // Goal commission whose Obs is never set.
            var meta = new Comissao { Vendedor = vera, Venda = venda, Valor = 120.5m, Status = "Pendente", Data = dia, Meta = true };
            db.Comissoes.Add(meta);
            db.SaveChanges();
            var list = CadastrosTests.AbrirMenu("Financeiro", "Comissões", () => Telas.comissoesList);
            Ui.Run(() =>
            {
                Ui.Get<DateTimePicker>(list, "dtpInicio").Value = dia;
                Ui.Get<DateTimePicker>(list, "dtpFim").Value = dia;
                // The Meta nature filter lists the goal commission.
                Ui.Get<ComboBox>(list, "cmbNatureza").Text = "Meta";
                Ui.Click(list, "btnFiltrar");
                Selecionar<Comissao>(list, c => c.Id == meta.Id);
                Ui.Click(list, "btnRecibo");
            }, Ui.Ok("A comissão precisa estar paga."));

            Ui.Run(() => Ui.Click(list, "btnTrocarValorComissao"), f =>
            {
                Ui.Get<NumericUpDown>(f, "nstValor").Value = 150m;
                Ui.Click(f, "btnSalvar");
                Ui.Get<TextBox>(f, "txtJustificativa").Text = "meta revista";
                Ui.Click(f, "btnSalvar");
            }, Ui.Ok("Preencha a justificativa."), Ui.Ok("Salvo com sucesso!"));
            Assert.Equal(150m, meta.Valor);
            // A value change writes the old and new values plus the justification into Obs.
            Assert.StartsWith("Valor alterado de " + Utils.FormatarMoeda(120.5m) + " para " + Utils.FormatarMoeda(150m), meta.Obs);
            Assert.EndsWith("Justificativa: meta revista", meta.Obs);

            // Obs is cleared so the receipt shows its text for empty observations.
            meta.Obs = null;
            db.SaveChanges();
            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnLiquidar"); }, Ui.Yes("Confirma o pagamento"));
            // Changing the value of a paid commission is refused.
            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnTrocarValorComissao"); }, Ui.Ok("já paga"));
            var recibo = Aberto(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnRecibo"); });
            // FormatarMoeda's non-breaking space is swapped for a plain one to match the PDF text.
            // The amount is also written out in words.
            Assert.Contains("a quantia de " + Utils.FormatarMoeda(150m).Replace('\u00a0', ' ') + " (cento e cinquenta reais)", RelatoriosTests.TextoPdf(recibo));
            Assert.Contains("Observações: Nada consta.", RelatoriosTests.TextoPdf(recibo));

            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnCancelar"); },
                Ui.Yes("Confirma o cancelamento"), Justificar(""), Ui.Ok("Prrencha a justificativa."));
            // A blank justification leaves the status unchanged.
            Assert.Equal("Paga", meta.Status);
            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnCancelar"); },
                Ui.Yes("Confirma o cancelamento"), Justificar("pago em duplicidade"));
            Assert.Equal("Cancelada", meta.Status);
            // Obs was null before, so the cancellation note is the whole Obs, naming the logged
            // user Administrador and the justification.
            Assert.Matches("^Cancelada em .* por Administrador Justificativa: pago em duplicidade$", meta.Obs);
            // The value of a cancelled commission cannot be changed.
            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnTrocarValorComissao"); }, Ui.Ok("cancelada"));
            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnReabrir"); },
                Ui.Yes("Confirma a reabertura"), Justificar("engano"));
            Assert.Equal("Pendente", meta.Status);
            // Reopening appends its own note after the cancellation note, separated by a comma.
            Assert.Matches("duplicidade, Reaberta em .* Justificativa: engano$", meta.Obs);
            Ui.Run(() => list.Close());
        }
    }
}
