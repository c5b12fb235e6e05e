/*
 * Drives the Contas a receber screen end to end. Each test builds a sale and its receivables in
 * the context novo, saves them, opens the list filtered by client through Abrir, and then runs
 * buttons and menu items with Acao, which answers each dialog the action opens in the order given.
 * Results are checked in three ways: on the grid rows from Linhas, on the db instance (Lida or
 * Reload), or through a fresh Context. Each test closes the list form at its end.
 */
using System.Configuration;
using System.Net;
using JalveNor.model;
using JalveNor.ReportViewer;
using JalveNor.views;
using NPOI.XSSF.UserModel;

namespace JalveNor.Tests
{
    // Financeiro > Contas a receber, on sales made here straight in the database.
    public class ContasReceberTests
    {
        /// <summary>
        /// Lida reads through this context. Later assertions reuse the instance Lida returned
        /// without reading again, so they rely on the screen's actions updating this tracked
        /// entity.
        /// </summary>
        private readonly Context db = TestDb.Context;
        // The data is made in a context of its own, so the program reads it from the database as it does in use (lazy-loading proxies).
        private readonly Context novo = new Context();
        /// <summary>
        /// Used both in the bank id built by Registrar and in the JSON body it posts. Tests also
        /// store it on Boleto.NumeroConvenio.
        /// </summary>
        private const int Convenio = 3128557;

        // Files the program opens go to the tests' xdg-open recorder (set up by RelatoriosTests).
        static ContasReceberTests() => _ = RelatoriosTests.Pasta;

        /// <summary>
        /// The sale is only added to novo; the caller must call SaveChanges. The seller is looked
        /// up in novo itself, so novo treats the user as an existing row rather than a new one to
        /// insert.
        /// </summary>
        private Venda NovaVenda(string cliente)
        {
            var venda = new Venda { Cliente = new Cliente { Nome = cliente }, Pacote = new Pacote { Titulo = "Gramado" }, VendedorResponsavel = novo.Users.Find(Utils.UsuarioLogado.Id), DataVenda = DateTime.Today, Ativo = true };
            novo.Vendas.Add(venda);
            return venda;
        }

        /// <summary>
        /// dias is relative to today, so negative values give overdue receivables. With paga set,
        /// the receivable is fully received today. For example, Conta(v, "Dinheiro", 100m, -5,
        /// paga: true) is due five days ago with ValorRecebido 100. Otherwise ValorRecebido is 0
        /// and DataPagamento is DateTime.MinValue.
        /// </summary>
        private ContaReceber Conta(Venda venda, string forma, decimal valor, int dias, bool paga = false)
        {
            var c = new ContaReceber { Venda = venda, FormaPagamento = forma, ValorCobrado = valor, DataVencimento = DateTime.Today.AddDays(dias), DataLancamento = DateTime.Today, Paga = paga, ValorRecebido = paga ? valor : 0, DataPagamento = paga ? DateTime.Today : DateTime.MinValue };
            novo.ContasReceber.Add(c);
            return c;
        }

        // The receivable as the program holds it.
        private ContaReceber Lida(ContaReceber c) => db.ContasReceber.Find(c.Id);

        // Registers a boleto at the bank (the stand-in, as the collection system does) and returns its id there.
        private static string Registrar()
        {
            // The id is "000", then the convênio padded to 7 digits, then a non-negative random
            // int padded to 10 digits. That gives "0003128557" followed by ten digits, 20
            // characters in all.
            var id = "000" + Convenio.ToString("D7") + new Random().Next().ToString("D10");
            // UploadString posts the JSON body. An error status raises a WebException, so a failed
            // registration fails the test before anything is saved.
            using (var wc = new WebClient())
                wc.UploadString(ConfigurationManager.AppSettings["BB_API_URL"] + "/cobrancas/v2/boletos", $"{{\"numeroConvenio\":{Convenio},\"numeroTituloCliente\":\"{id}\"}}");
            return id;
        }

        /// <summary>
        /// The window of 60 days either side of today covers every due date the tests use, which
        /// run from -5 to +10 days.
        /// </summary>
        private static ContaReceberList Abrir(string cliente, string status = "Todos")
        {
            var list = CadastrosTests.AbrirMenu("Financeiro", "Contas a receber", () => Telas.contaReceberList);
            Ui.Run(() =>
            {
                Ui.Get<DateTimePicker>(list, "dtpInicio").Value = DateTime.Today.AddDays(-60);
                Ui.Get<DateTimePicker>(list, "dtpFim").Value = DateTime.Today.AddDays(60);
                Ui.Get<TextBox>(list, "txtCliente").Text = cliente;
                Ui.Get<ComboBox>(list, "cmbStatus").Text = status;
                Ui.Click(list, "btnFiltrar");
            });
            return list;
        }

        /// <summary>
        /// DataBoundItem is cast straight to ContaReceber, so this only works while the grid is
        /// bound to receivables.
        /// </summary>
        private static List<ContaReceber> Linhas(ContaReceberList list) => list.dgv.Rows.Cast<DataGridViewRow>().Select(r => (ContaReceber)r.DataBoundItem).ToList();

        // Runs a list action on one receivable, answering the dialogs that follow.
        private static void Acao(ContaReceberList list, ContaReceber c, string botao, params Action<Form>[] dialogos) =>
            Ui.Run(() => { Ui.SelectRow(list.dgv, o => ((ContaReceber)o).Id == c.Id); Ui.Click(list, botao); }, dialogos);

        /// <summary>
        /// Suits one-field prompts such as the value or justification dialogs: it fills the first
        /// TextBox and confirms with the first Button.
        /// </summary>
        private static Action<Form> Digitar(string texto) => f =>
        {
            f.Controls.OfType<TextBox>().First().Text = texto;
            f.Controls.OfType<Button>().First().PerformClick();
        };

        [Fact]
        public void List_filters_and_totals_adds_edits_refuses_editing_an_unpaid_boleto_and_shows_details()
        {
            var venda = NovaVenda("Helena Receber");
            // Three commissions: Aberta, Cancelada and Paga. The details message later names Ivo
            // Vendas and Administrador but not Kleber Saiu, so the cancelled commission's seller
            // is left out.
            venda.Comissoes = new List<Comissao> {
                new Comissao { Vendedor = new User { Nome = "Ivo Vendas", Login = "ivo", Perfil = "Vendas", Ativo = true }, Status = "Aberta", Data = DateTime.Today },
                new Comissao { Vendedor = new User { Nome = "Kleber Saiu", Login = "kleber", Perfil = "Vendas", Ativo = true }, Status = "Cancelada", Data = DateTime.Today },
                new Comissao { Vendedor = venda.VendedorResponsavel, Status = "Paga", Data = DateTime.Today } };
            Conta(venda, "Dinheiro", 100m, -5, paga: true);
            var boleto = Conta(venda, "Boleto", 200m, 10);
            Conta(venda, "PIX/Depósito/Transferência", 300m, -3);
            // The cancelled 400 boleto is set after Conta returns but before SaveChanges, so it is
            // stored cancelled and hidden from the default list.
            Conta(venda, "Boleto", 400m, 5).Cancelada = true;
            // A sale with no receivables, used to show that the form refuses a save with a zero
            // value.
            var outra = NovaVenda("Helena Outra");
            novo.SaveChanges();

            var list = Abrir("Helena Receber");
            Assert.Equal(new[] { 100m, 200m, 300m }, Linhas(list).Select(c => c.ValorCobrado).OrderBy(v => v));
            // Totals trace as follows: total 100+200+300 = 600; received 100 (the paid one); open
            // 200 (the unpaid boleto due in 10 days); overdue 300 (unpaid, due 3 days ago). The
            // cancelled 400 counts nowhere, and open excludes overdue amounts.
            Assert.Equal(new[] { 600m, 100m, 200m, 300m }.Select(Utils.FormatarMoeda),
                new[] { "txtTotal", "txtTotalRecebido", "txtTotalAberto", "txtTotalVencido" }.Select(t => Ui.Get<TextBox>(list, t).Text));
            // Vencida keeps only the 300 receivable. The 100 one is past due too, but it is paid.
            list = Abrir("Helena Receber", "Vencida");
            Assert.Equal(300m, Linhas(list).Single().ValorCobrado);

            list = Abrir("Helena Receber");
            // Three saves in one form, each answered in order: "999" gives "Venda não
            // encontrada.", outra with no value gives "Preencha o valor.", and the full entry
            // saves.
            Ui.Run(() => Ui.Click(list, "btnAdd"), f =>
            {
                Ui.Get<TextBox>(f, "txtVenda").Text = "999";
                Ui.Click(f, "btnSalvar");
                Ui.Get<TextBox>(f, "txtVenda").Text = outra.Cod;
                Ui.Click(f, "btnSalvar");
                Ui.Get<TextBox>(f, "txtVenda").Text = venda.Cod;
                Ui.Get<NumericUpDown>(f, "nstValor").Value = 150m;
                Ui.Get<ComboBox>(f, "cmbFormaPagto").SelectedItem = "A receber";
                Ui.Get<TextBox>(f, "txtReferencia").Text = "Entrada";
                Ui.Click(f, "btnSalvar");
            }, Ui.Ok("Venda não encontrada."), Ui.Ok("Preencha o valor."), Ui.Ok("Salvo com sucesso!"));
            // The new receivable is found among the grid rows, so saving also refreshes the list.
            var nova = Linhas(list).Single(c => c.Referencia == "Entrada");
            Assert.Equal(new object[] { venda.Id, 150m, "A receber", false }, new object[] { nova.Venda.Id, nova.ValorCobrado, nova.FormaPagamento, nova.Paga });

            Acao(list, nova, "btnEditar", f =>
            {
                Assert.Equal(venda.Cod, Ui.Get<TextBox>(f, "txtVenda").Text);
                Ui.Get<NumericUpDown>(f, "nstValor").Value = 175m;
                Ui.Get<ComboBox>(f, "cmbFormaPagto").SelectedItem = "Dinheiro";
                Ui.Click(f, "btnSalvar");
            }, Ui.Ok("Salvo com sucesso!"));
            // Re-reads the row from the database into nova, so the check sees what the edit form
            // saved.
            db.Entry(nova).Reload();
            Assert.Equal((175m, "Dinheiro"), (nova.ValorCobrado, nova.FormaPagamento));
            // An unpaid boleto opens no edit form; only the refusal message appears.
            Acao(list, boleto, "btnEditar", Ui.Ok("Não é possível editar um boleto que ainda não foi pago."));
            // A cancelled receivable with no sale and an empty Boleto, to check how the grid shows
            // rows that lack a sale.
            var avulsa = new ContaReceber { FormaPagamento = "Boleto", ValorCobrado = 50m, DataVencimento = DateTime.Today, DataLancamento = DateTime.Today, Cancelada = true, Boleto = new Boleto() };
            novo.ContasReceber.Add(avulsa);
            novo.SaveChanges();
            var semVenda = Abrir("", "Cancelada");
            // With no sale, the client cell holds an empty string while the seller and package
            // cells hold null.
            Ui.Run(() => Assert.Equal(new object[] { "", null, null }, new[] { "NomeCliente", "NomeVendedor", "TituloPacote" }.Select(c => semVenda.dgv.Rows.Cast<DataGridViewRow>().Single(r => ((ContaReceber)r.DataBoundItem).Id == avulsa.Id).Cells[c].Value)));
            list = Abrir("Helena Receber");

            Acao(list, boleto, "brnDetalhes", f =>
            {
                var texto = Ui.MessageText(f);
                Assert.Contains($"da venda número {venda.Cod}", texto);
                Assert.Contains("Outros vendedores: Ivo Vendas, Administrador", texto);
                // Ui.Ok is applied by hand to the same details message, to check its status line
                // and close it.
                Ui.Ok("Situação: Aberta")(f);
            });
            Ui.Run(() => list.Close());
        }

        [Fact]
        public void MarkReceived_pays_with_the_typed_value_writes_a_boleto_off_at_the_bank_first_and_reopens_with_a_justification()
        {
            var venda = NovaVenda("Laura Baixa");
            var dinheiro = Conta(venda, "Dinheiro", 250m, 0);
            dinheiro.Obs = "Combinado na loja. ";
            var boleto = Conta(venda, "Boleto", 300m, 1);
            // Registered at the bank first, so the write-off later finds this id there.
            boleto.Boleto = new Boleto { IdBoletoBB = Registrar(), NumeroConvenio = Convenio };
            var desconhecido = Conta(venda, "Boleto", 310m, 2);
            // An id never registered, so the bank refuses its write-off.
            desconhecido.Boleto = new Boleto { IdBoletoBB = "00031285579999999999", NumeroConvenio = Convenio };
            novo.SaveChanges();
            var list = Abrir("Laura Baixa");

            // "240,50" is read with a comma decimal separator as 240.50, and is stored in place of
            // the 250 charged.
            Acao(list, dinheiro, "marcarComoRecebidaToolStripMenuItem", Ui.Yes("Confirma a baixa"), Digitar("240,50"));
            var lida = Lida(dinheiro);
            Assert.Equal((true, 240.50m, DateTime.Today), (lida.Paga, lida.ValorRecebido, lida.DataPagamento.Date));
            // The settlement note is appended after the existing Obs text rather than replacing
            // it.
            Assert.StartsWith("Combinado na loja. Liquidada por Administrador", lida.Obs);
            Acao(list, dinheiro, "marcarComoRecebidaToolStripMenuItem", Ui.Ok("Conta já recebida."));

            // An empty typed value settles the full 300. The boleto is written off at the bank and
            // marked inactive.
            Acao(list, boleto, "marcarComoRecebidaToolStripMenuItem", Ui.Yes("Confirma a baixa"), Digitar(""));
            Assert.Equal((true, 300m, false), (Lida(boleto).Paga, Lida(boleto).ValorRecebido, Lida(boleto).Boleto.Ativo));

            // The bank's refusal is shown with its message and the receivable stays unpaid.
            Acao(list, desconhecido, "marcarComoRecebidaToolStripMenuItem", Ui.Yes("Confirma a baixa"), Digitar("310"),
                Ui.Ok("O banco recusou a baixa do boleto: Título não encontrado"));
            Assert.False(Lida(desconhecido).Paga);

            // An empty justification stops the reopening, so the same tracked instance is still
            // paid.
            Acao(list, dinheiro, "reabrirToolStripMenuItem", Ui.Yes("Confirma a reabertura"), Digitar(""), Ui.Ok("Preencha a justificativa."));
            Assert.True(lida.Paga);
            Acao(list, dinheiro, "reabrirToolStripMenuItem", Ui.Yes("Confirma a reabertura"), Digitar("cheque devolvido"));
            // Reopening clears the payment back to the unpaid defaults that Conta uses.
            Assert.Equal((false, 0m, DateTime.MinValue), (lida.Paga, lida.ValorRecebido, lida.DataPagamento));
            Assert.Contains("Justificativa: cheque devolvido", lida.Obs);
            Acao(list, boleto, "reabrirToolStripMenuItem", Ui.Yes("Confirma a reabertura"), Digitar("engano"));
            // After reopening, the boleto is already written off at the bank, so a second
            // write-off is refused and the receivable stays unpaid.
            Acao(list, boleto, "marcarComoRecebidaToolStripMenuItem", Ui.Yes("Confirma a baixa"), Digitar(""), Ui.Ok("título já baixado"));
            Assert.False(Lida(boleto).Paga);
            Ui.Run(() => list.Close());
        }

        [Fact]
        public void PartialPayments_settle_the_receivable_when_they_reach_its_value_and_are_refused_for_a_boleto()
        {
            var venda = NovaVenda("Mario Parcial");
            var conta = Conta(venda, "A receber", 300m, 3);
            var boleto = Conta(venda, "Boleto", 90m, 3);
            novo.SaveChanges();
            var list = Abrir("Mario Parcial");

            // Sets the partial-payment value and adds it in the open partials form.
            Action<Form> Pagar(decimal valor) => f => { Ui.Get<NumericUpDown>(f, "nstValor").Value = valor; Ui.Click(f, "btnAdicionar"); };
            Acao(list, conta, "verParciaisToolStripMenuItem", f =>
            {
                // A zero value triggers the only extra dialog, "Preencha o valor.".
                Pagar(0m)(f);
                Pagar(100m)(f);
                var lida = Lida(conta);
                // 100 of 300 is recorded as a partial payment, but the receivable is not yet paid.
                Assert.Equal((false, 100m, true), (lida.Paga, lida.ValorRecebido, lida.Parcializada));
                // 100 + 200 reaches the charged 300, which settles the receivable and disables the
                // toolbar for adding more.
                Pagar(200m)(f);
                Assert.False(Ui.Get<ToolStrip>(f, "toolStrip1").Enabled);
                f.Close();
            }, Ui.Ok("Preencha o valor."));
            var paga = Lida(conta);
            Assert.Equal((true, 300m, true, DateTime.Today), (paga.Paga, paga.ValorRecebido, paga.Parcializada, paga.DataPagamento.Date));
            Assert.Equal(new[] { 100m, 200m }, paga.Subpagamentos.Select(s => s.Valor).OrderBy(v => v));
            Assert.Equal("Paga", Linhas(list).Single(c => c.Id == conta.Id).Situacao);
            // Reopening the partials of a settled receivable still shows the toolbar disabled.
            Acao(list, conta, "verParciaisToolStripMenuItem", f => { Assert.False(Ui.Get<ToolStrip>(f, "toolStrip1").Enabled); f.Close(); });

            // Boletos never open the partials form.
            Acao(list, boleto, "verParciaisToolStripMenuItem", Ui.Ok("Esta forma de pagamento não permite pagamentos parciais."));
            Ui.Run(() => list.Close());
        }

        [Fact]
        public void Cancel_asks_a_justification_and_delete_removes_the_receivable()
        {
            var venda = NovaVenda("Nina Cancela");
            var cancelar = Conta(venda, "Dinheiro", 80m, 1);
            var apagar = Conta(venda, "Dinheiro", 90m, 1);
            var paga = Conta(venda, "Dinheiro", 70m, 1, paga: true);
            novo.SaveChanges();
            var list = Abrir("Nina Cancela");

            // Paid receivables are refused before any confirmation is asked.
            Acao(list, paga, "btnCancelar", Ui.Ok("Conta já paga não pode ser cancelada."));
            Acao(list, cancelar, "btnCancelar", Ui.Yes("Confirma o cancelamento"), Digitar(""), Ui.Ok("Preencha a justificativa."));
            Assert.False(Lida(cancelar).Cancelada);
            Acao(list, cancelar, "btnCancelar", Ui.Yes("Confirma o cancelamento"), Digitar("desistência"));
            Assert.True(Lida(cancelar).Cancelada);
            Assert.Contains("Justificativa: desistência", Lida(cancelar).Obs);
            Assert.DoesNotContain(Linhas(list), c => c.Id == cancelar.Id);

            Acao(list, apagar, "btnApagar", Ui.Yes("Você tem certeza que deseja apagar essa conta?"));
            // A fresh context confirms that apagar's row is gone from the database, while the
            // cancelled one remains.
            using (var outro = new Context())
                Assert.Equal(new[] { paga.Id, cancelar.Id }.OrderBy(i => i), outro.ContasReceber.Where(c => c.Venda.Id == venda.Id).Select(c => c.Id).OrderBy(i => i));
            Ui.Run(() => list.Close());
        }

        [Fact]
        public void Receipt_boleto_print_and_excel_show_the_receivables()
        {
            var venda = NovaVenda("Otávio Recibo");
            var paga = Conta(venda, "PIX/Depósito/Transferência", 1250.5m, 0, paga: true);
            var boleto = Conta(venda, "Boleto", 99.9m, 1);
            // The stored HTML is what the boleto action renders into the PDF.
            boleto.Boleto = new Boleto { HtmlBoleto = "<html><body><p>Linha digitável 00190.00009 03128.557009</p></body></html>" };
            novo.SaveChanges();
            var list = Abrir("Otávio Recibo");

            Acao(list, boleto, "btnRecibo", Ui.Ok("A conta precisa estar paga."));
            // Answering yes to the "not generated" question creates the receipt. Its PDF text
            // writes the amount in both digits and words.
            Acao(list, paga, "btnRecibo", Ui.Yes("Recibo não gerado"));
            Assert.Contains("Recebemos de Otávio Recibo a importância de R$ 1.250,50 (mil duzentos e cinquenta reais e cinquenta centavos) referente a venda "
                + venda.Cod + " - Gramado, pagamento realizado em PIX/Depósito/Transferência.", RelatoriosTests.TextoPdf(Lida(paga).Recibo.LocalFile));
            using (var outro = new Context())
                Assert.Equal("Recibo_" + paga.Id + ".pdf", outro.ContasReceber.Single(c => c.Id == paga.Id).Recibo.Key);

            Acao(list, paga, "btnBoleto", Ui.Ok("Este pagamento não é um boleto."));
            Acao(list, boleto, "btnBoleto");
            var relatorio = Application.OpenForms.OfType<ReportBrowser>().Last();
            Assert.Contains("Linha digitável 00190.00009 03128.557009", RelatoriosTests.TextoPdf(Ui.Get<string>(relatorio, "pdf")));
            Ui.Run(() => relatorio.Close());

            string texto = null;
            Ui.Run(() => Ui.Click(list, "btnImprimir"), f => { texto = RelatoriosTests.TextoPdf(Ui.Get<string>(f, "pdf")); f.Close(); });
            // Total 1250.50 + 99.90 = 1350.40. Nothing is overdue because the boleto falls due
            // tomorrow. The replace turns no-break spaces from currency formatting into plain
            // spaces.
            Assert.Contains("Total: R$ 1.350,40 Recebido: R$ 1.250,50 Vencido: R$ 0,00 Em aberto: R$ 99,90", texto.Replace("\u00a0", " "));
            Assert.Contains("Aberta " + venda.Cod, texto);

            var arquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            Ui.Run(() => Ui.Click(list, "btnExcel"), RelatoriosTests.Salvar(arquivo));
            var folha = new XSSFWorkbook(new MemoryStream(File.ReadAllBytes(arquivo))).GetSheetAt(0);
            Assert.Equal("Cliente", folha.GetRow(0).GetCell(2).StringCellValue);
            // Row 0 holds the headers and column 2 the client. Rows 1 and 2 are the two
            // receivables of the sale.
            Assert.Equal(new[] { "Otávio Recibo", "Otávio Recibo" }, new[] { 1, 2 }.Select(i => folha.GetRow(i).GetCell(2).StringCellValue));
            Ui.Run(() => list.Close());
        }
    }
}
