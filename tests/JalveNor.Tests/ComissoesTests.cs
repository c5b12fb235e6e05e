using System.Threading;
using JalveNor.model;
using JalveNor.views;
using NPOI.XSSF.UserModel;

namespace JalveNor.Tests
{
    // The commission jobs of the Financeiro menu, on sales, packages and represented sales made here.
    public class ComissoesTests
    {
        private readonly Context db = TestDb.Context;

        private static readonly string abertos = Path.Combine(RelatoriosTests.Pasta, "xdg-open.log");

        private static User Usuario(string nome, string perfil) => new User { Nome = nome, Login = nome.ToLower(), Perfil = perfil, Ativo = true };

        private Venda NovaVenda(string cliente, Pacote pacote, User vendedor, params decimal[] contas)
        {
            var venda = new Venda { Cliente = new Cliente { Nome = cliente }, Pacote = pacote, VendedorResponsavel = vendedor, DataVenda = DateTime.Today, Ativo = true,
                ContasReceber = contas.Select(v => new ContaReceber { ValorCobrado = v, DataVencimento = DateTime.Today, DataLancamento = DateTime.Today }).ToList() };
            db.Vendas.Add(venda);
            return venda;
        }

        // Runs the body and returns the file the program then opened (the tests' xdg-open stand-in logs it).
        private static string Aberto(Action body, params Action<Form>[] dialogs)
        {
            int antes = File.Exists(abertos) ? File.ReadAllLines(abertos).Length : 0;
            Ui.Run(body, dialogs);
            for (int i = 0; i < 50 && !(File.Exists(abertos) && File.ReadAllLines(abertos).Length > antes); i++)
                Thread.Sleep(100);
            return File.ReadAllLines(abertos).Last();
        }

        // Answers Telas.ShowInputDialog with the text.
        private static Action<Form> Justificar(string texto) => f =>
        {
            f.Controls.OfType<TextBox>().First().Text = texto;
            f.Controls.OfType<Button>().First().PerformClick();
        };

        private static void Selecionar<T>(Form list, Func<T, bool> which) => Ui.SelectRow(Ui.Get<DataGridView>(list, "dgv"), o => which((T)o));

        private static List<T> Linhas<T>(Form list) => Ui.Get<DataGridView>(list, "dgv").Rows.Cast<DataGridViewRow>().Select(r => (T)r.DataBoundItem).ToList();

        // Excel and PDF of what the list shows, each saved through the dialog and opened.
        private static void Exportar(Form list, string titulo, string texto)
        {
            var xls = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            Assert.Equal(xls, Aberto(() => Ui.Click(list, "btnExcel"), RelatoriosTests.Salvar(xls)));
            var folha = new XSSFWorkbook(new MemoryStream(File.ReadAllBytes(xls))).GetSheetAt(0);
            Assert.Contains(Enumerable.Range(0, folha.LastRowNum + 1), i => folha.GetRow(i).Cells.Any(c => c.ToString() == texto));
            var pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            Assert.Equal(pdf, Aberto(() => Ui.Click(list, "btnPdf"), RelatoriosTests.Salvar(pdf)));
            Assert.Contains(titulo, RelatoriosTests.TextoPdf(pdf));
            Assert.Contains(texto, RelatoriosTests.TextoPdf(pdf));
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
                cmb.SelectedItem = cmb.Items.Cast<User>().Single(u => u.Id == vera.Id);
                Ui.Click(list, "btnFiltrar");
            });
            Assert.Equal(new[] { 50m }, Linhas<Comissao>(list).Select(c => c.Valor));
            Assert.Equal("1", Ui.Get<TextBox>(list, "txtContagem").Text);

            Ui.Run(() => Ui.Click(list, "btnAdd"), f =>
            {
                var cmbVenda = Ui.Get<ComboBox>(f, "cmbVenda");
                Assert.Equal("Nenhuma", cmbVenda.Text);
                cmbVenda.SelectedItem = venda;
                var cmb = Ui.Get<ComboBox>(f, "cmbVendedor");
                cmb.SelectedItem = cmb.Items.Cast<User>().Single(u => u.Id == vera.Id);
                Ui.Get<ComboBox>(f, "cmbTipo").Text = "Externa";
                Ui.Get<DateTimePicker>(f, "dtpData").Value = dia;
                Ui.Get<NumericUpDown>(f, "nstValor").Value = 80m;
                Ui.Click(f, "btnSalvar");
                Ui.Get<TextBox>(f, "txtJustificativa").Text = "Bônus de campanha";
                Ui.Click(f, "btnSalvar");
            }, Ui.Ok("Preencha a justificativa"), Ui.Ok("Salvo com sucesso!"));
            var manual = db.Comissoes.Single(c => c.Obs == "Bônus de campanha");
            Assert.Equal(("Pendente", true, false, 80m, venda.Id), (manual.Status, manual.Externa, manual.Meta, manual.Valor, manual.Venda.Id));
            Assert.Equal(new[] { 50m, 80m }, Linhas<Comissao>(list).Select(c => c.Valor).OrderBy(v => v));
            Assert.Equal(Utils.FormatarMoeda(130m), Ui.Get<TextBox>(list, "txtSoma").Text);

            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == manual.Id); Ui.Click(list, "btnLiquidar"); }, Ui.Yes("Confirma o pagamento"));
            Assert.Equal("Paga", manual.Status);
            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == manual.Id); Ui.Click(list, "btnLiquidar"); }, Ui.Ok("Comissão já paga."));
            Exportar(list, "COMISSÕES", "Bônus de campanha");
            Ui.Run(() => list.Close());
        }

        [Fact]
        public void Comissoes_changes_a_pending_value_and_cancels_reopens_and_gives_the_receipt_of_a_goal_one_without_obs()
        {
            var dia = new DateTime(DateTime.Today.Year + 4, 5, 20);
            var vera = Usuario("Vera Recibo", "Vendas");
            var venda = NovaVenda("Beto Meta", new Pacote { Titulo = "Bonito" }, vera, 500m);
            var meta = new Comissao { Vendedor = vera, Venda = venda, Valor = 120.5m, Status = "Pendente", Data = dia, Meta = true };
            db.Comissoes.Add(meta);
            db.SaveChanges();
            var list = CadastrosTests.AbrirMenu("Financeiro", "Comissões", () => Telas.comissoesList);
            Ui.Run(() =>
            {
                Ui.Get<DateTimePicker>(list, "dtpInicio").Value = dia;
                Ui.Get<DateTimePicker>(list, "dtpFim").Value = dia;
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
            Assert.StartsWith("Valor alterado de " + Utils.FormatarMoeda(120.5m) + " para " + Utils.FormatarMoeda(150m), meta.Obs);
            Assert.EndsWith("Justificativa: meta revista", meta.Obs);

            meta.Obs = null;
            db.SaveChanges();
            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnLiquidar"); }, Ui.Yes("Confirma o pagamento"));
            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnTrocarValorComissao"); }, Ui.Ok("já paga"));
            var recibo = Aberto(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnRecibo"); });
            Assert.Contains("a quantia de " + Utils.FormatarMoeda(150m).Replace('\u00a0', ' ') + " (cento e cinquenta reais)", RelatoriosTests.TextoPdf(recibo));
            Assert.Contains("Observações: Nada consta.", RelatoriosTests.TextoPdf(recibo));

            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnCancelar"); },
                Ui.Yes("Confirma o cancelamento"), Justificar(""), Ui.Ok("Prrencha a justificativa."));
            Assert.Equal("Paga", meta.Status);
            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnCancelar"); },
                Ui.Yes("Confirma o cancelamento"), Justificar("pago em duplicidade"));
            Assert.Equal("Cancelada", meta.Status);
            Assert.Matches("^Cancelada em .* por Administrador Justificativa: pago em duplicidade$", meta.Obs);
            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnTrocarValorComissao"); }, Ui.Ok("cancelada"));
            Ui.Run(() => { Selecionar<Comissao>(list, c => c.Id == meta.Id); Ui.Click(list, "btnReabrir"); },
                Ui.Yes("Confirma a reabertura"), Justificar("engano"));
            Assert.Equal("Pendente", meta.Status);
            Assert.Matches("duplicidade, Reaberta em .* Justificativa: engano$", meta.Obs);
            Ui.Run(() => list.Close());
        }
    }
}
