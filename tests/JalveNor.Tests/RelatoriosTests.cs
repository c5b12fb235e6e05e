using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using JalveNor.model;
using JalveNor.ReportViewer;
using JalveNor.reporter;
using JalveNor.views;
using JalveNor.views.fat;
using NPOI.XSSF.UserModel;

namespace JalveNor.Tests
{
    // The report jobs of the Financeiro menu, on receivables, sales and commissions made here.
    public class RelatoriosTests
    {
        /// <summary>
        /// Every instance holds the program's one shared context, so what is added here is what the
        /// forms read, and SaveChanges on it makes the rows visible to new contexts.
        /// </summary>
        private readonly Context db = TestDb.Context;

        // Files the program opens go to the xdg-open stand-in (tests/xdg-open), which records them in Pasta/xdg-open.log.
        static RelatoriosTests()
        {
            // Walks up from the test binary's folder, one parent at a time, to the first folder
            // that holds a stubs directory, and treats it as the root.
            var raiz = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(raiz, "stubs")))
                raiz = Path.GetDirectoryName(raiz.TrimEnd('/'));
            Environment.SetEnvironmentVariable("PATH", Path.Combine(raiz, "tests", "xdg-open") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// JALVENOR_DATA is used when it is set; otherwise the folder is .jalvenor under HOME.
        /// </summary>
        public static string Pasta => Environment.GetEnvironmentVariable("JALVENOR_DATA")
            ?? Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".jalvenor");

        // Answers a Mono save dialog with the given path.
        public static Action<Form> Salvar(string caminho) => f =>
        {
            // The exact-type check skips ComboBox subclasses, and the non-DropDownList condition
            // picks the first editable box, which takes the file path; the accept button then
            // saves to it.
            f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = caminho;
            ((Button)f.AcceptButton).PerformClick();
        };

        // The PDF's text, whitespace collapsed (pdftotext).
        public static string TextoPdf(string pdf)
        {
            // -layout keeps each line's columns together, and the trailing - sends the text to
            // standard output, which is read here as UTF-8.
            using (var p = Process.Start(new ProcessStartInfo("pdftotext", $"-layout -enc UTF-8 \"{pdf}\" -") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 }))
            {
                var texto = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // Collapsing every run of whitespace into one space lets the asserts match phrases
                // that the layout spreads over several spaces or lines.
                return Regex.Replace(texto, @"\s+", " ");
            }
        }

        /// <summary>
        /// Takes the last open form of that type as the one the previous step just opened.
        /// </summary>
        private static T Aberto<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

        /// <summary>
        /// FormatarMoeda's text with its whitespace runs turned into single spaces, so it matches
        /// TextoPdf output, which gets the same treatment.
        /// </summary>
        private static string Moeda(decimal v) => Regex.Replace(Utils.FormatarMoeda(v), @"\s+", " ");

        /// <summary>
        /// Builds a sale with a new client and package, using the logged-in user as seller unless
        /// one is given. Its collections are empty, and it is only added to the context, so the
        /// caller's SaveChanges writes it.
        /// </summary>
        private Venda NovaVenda(string cliente, User vendedor = null, DateTime? data = null, bool ativa = true)
        {
            var venda = new Venda
            {
                Cliente = new Cliente { Nome = cliente, Telefone = "(43) 3333-0000" },
                Pacote = new Pacote { Titulo = "Foz do Iguaçu", DataPartida = DateTime.Today, DataRetorno = DateTime.Today },
                VendedorResponsavel = vendedor ?? Utils.UsuarioLogado,
                DataVenda = data ?? DateTime.Today,
                Ativo = ativa,
                Passagens = new List<Passagem>(), Comissoes = new List<Comissao>(), ContasReceber = new List<ContaReceber>()
            };
            db.Vendas.Add(venda);
            return venda;
        }

        private ContaReceber Conta(Venda venda, string forma, decimal valor, DateTime vencimento, bool paga = false, decimal recebido = 0)
        {
            // DataPagamento is the due date for paid entries and DateTime.MinValue otherwise.
            // ValorRecebido may be nonzero on an unpaid entry, which stands for a partial receipt.
            var c = new ContaReceber { Venda = venda, FormaPagamento = forma, ValorCobrado = valor, DataVencimento = vencimento, DataLancamento = DateTime.Today, Paga = paga, ValorRecebido = recebido, DataPagamento = paga ? vencimento : DateTime.MinValue };
            db.ContasReceber.Add(c);
            return c;
        }

        [Fact]
        public void ReciboAvulso_fills_the_template_shows_it_and_saves_it_as_a_portrait_pdf()
        {
            // AbrirMenu clicks the menu item and returns whatever the lambda finds once the window
            // is open.
            var form = CadastrosTests.AbrirMenu("Financeiro", "Recibo avulso", () => Aberto<ReciboAvulsoForm>());
            // No dialog is expected while the fields are filled and the report is generated, so no
            // handlers are passed.
            Ui.Run(() =>
            {
                Ui.Get<TextBox>(form, "txtNome").Text = "Ana Prado";
                Ui.Get<NumericUpDown>(form, "nstValor").Value = 1250.5m;
                Ui.Get<TextBox>(form, "txtFormaPagto").Text = "Dinheiro";
                Ui.Get<TextBox>(form, "txtReferencia").Text = "passeio de barco";
                Ui.Click(form, "btnGerar");
            });
            var relatorio = Aberto<ReportBrowser>();
            var arquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            // Saving opens a modal save dialog, which Salvar answers with a fresh temp path.
            Ui.Run(() => Ui.Click(relatorio, "btnSalvar"), Salvar(arquivo));
            // The 1250.5 entered shows both as currency and spelled out in words.
            Assert.Contains("RECIBO Recebemos de Ana Prado a importância de R$ 1.250,50 (mil duzentos e cinquenta reais e cinquenta centavos) "
                + "referente a passeio de barco, pagamento realizado em Dinheiro.", TextoPdf(arquivo));
            Assert.True(DocTools.AreAllPagesA4Portrait(arquivo));
            Ui.Run(() => { relatorio.Close(); form.Close(); });
        }

        [Fact]
        public void ReceitaDiaria_writes_the_days_receivables_to_a_typed_spreadsheet_and_opens_it()
        {
            // June 15 of next year, a day no other test in this file uses for receivables.
            var dia = new DateTime(DateTime.Today.Year + 1, 6, 15);
            var venda = NovaVenda("Carlos Dia");
            Conta(venda, "Dinheiro", 1000m, dia, paga: true, recebido: 1000m);
            Conta(venda, "PIX/Depósito/Transferência", 1234.56m, dia);
            Conta(venda, "A receber", 300m, dia, recebido: 100m);
            // Cancelled, so it must not appear in the sheet.
            Conta(venda, "Boleto", 999m, dia).Cancelada = true;
            // Due the next day, so it falls outside the chosen day.
            Conta(venda, "Boleto", 50m, dia.AddDays(1));
            db.SaveChanges();
            var form = CadastrosTests.AbrirMenu("Financeiro", "Receita diária", () => Aberto<ReceitaDiariaPrompt>());
            var arquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            Ui.Run(() => { Ui.Get<DateTimePicker>(form, "dtpDia").Value = dia; Ui.Click(form, "btnGerar"); }, Salvar(arquivo));

            var abertos = Path.Combine(Pasta, "xdg-open.log");
            for (int i = 0; i < 50 && !(File.Exists(abertos) && File.ReadAllLines(abertos).Contains(arquivo)); i++)
                Thread.Sleep(100);
            Assert.Contains(arquivo, File.ReadAllLines(abertos));
            var folha = new XSSFWorkbook(new MemoryStream(File.ReadAllBytes(arquivo))).GetSheetAt(0);
            // LastRowNum is zero-based: row 0 is the header, rows 1 to 3 are the three kept
            // receivables, and row 4 is the TOTAL; the cancelled entry and the next day's entry
            // are absent.
            Assert.Equal(4, folha.LastRowNum);
            // Only the paid entry is labelled with its payment date; by the row totals below, the
            // order is the 300 still due, the 1000 paid and the 1234.56 PIX entry.
            Assert.Equal(new[] { "Carlos Dia", "Carlos Dia (Pago em " + dia.ToString("dd/MM/yyyy") + ")", "Carlos Dia", "TOTAL" },
                Enumerable.Range(1, 4).Select(i => folha.GetRow(i).GetCell(1).StringCellValue).ToArray());
            var total = folha.GetRow(4);
            Assert.Equal(dia, total.GetCell(0).DateCellValue);
            Assert.Equal("dd/MM/yyyy", total.GetCell(0).CellStyle.GetDataFormatString());
            // Columns 2 to 8 of the footer hold 1000 paid in Dinheiro, 1234.56 by PIX, 200 still
            // due on the 300 entry (300 charged less 100 received), and the total 2534.56, which
            // is 1000 + 1234.56 + 300 charged.
            Assert.Equal(new[] { 1000, 0, 1234.56, 0, 0, 200, 2534.56 }, Enumerable.Range(2, 7).Select(i => total.GetCell(i).NumericCellValue).ToArray());
            Assert.Equal("R$ #,##0.00", total.GetCell(8).CellStyle.GetDataFormatString());
            // each row's TOTAL is what it charges, as the footer sums
            Assert.Equal(new[] { 300, 1000, 1234.56 }, Enumerable.Range(1, 3).Select(i => folha.GetRow(i).GetCell(8).NumericCellValue).ToArray());
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Recebiveis_sums_the_open_receivables_of_a_year_by_month_and_form_and_prints_them()
        {
            // Two years ahead, so this year's sums hold only the four entries below.
            int ano = DateTime.Today.Year + 2;
            var venda = NovaVenda("Diana Ano");
            Conta(venda, "Boleto", 500m, new DateTime(ano, 2, 10));
            Conta(venda, "Dinheiro", 200m, new DateTime(ano, 2, 11), paga: true, recebido: 200m);
            Conta(venda, "Cartão de crédito", 300m, new DateTime(ano, 7, 1));
            Conta(venda, "Link Pagto Fornecedor", 70m, new DateTime(ano, 7, 2));
            db.SaveChanges();
            var list = CadastrosTests.AbrirMenu("Financeiro", "Recebíveis", () => Aberto<RecebiveisList>());
            Ui.Run(() => { Ui.Get<NumericUpDown>(list, "nstAno").Value = ano; Ui.Click(list, "btnCarregar"); });
            // Keys each row by its first cell (a month name or Anual) and maps it to the text of
            // all its cells.
            var linhas = list.dgv.Rows.Cast<DataGridViewRow>().ToDictionary(r => r.Cells[0].Value.ToString(), r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray());
            // In February only the 500 Boleto is open, because the 200 Dinheiro entry is paid;
            // column 4 holds it and column 7 the month's total.
            Assert.Equal(Utils.FormatarMoeda(500m), linhas["Fevereiro"][4]);
            Assert.Equal(Utils.FormatarMoeda(500m), linhas["Fevereiro"][7]);
            // The annual total 800 is 500 Boleto plus 300 card; the paid 200 and the 70 Link Pagto
            // Fornecedor entry are not in it.
            Assert.Equal(Utils.FormatarMoeda(800m), linhas["Anual"][7]);

            Ui.Run(() => Ui.Click(list, "btnImprimir"));
            var relatorio = Aberto<ReportBrowser>();
            var texto = TextoPdf(Ui.Get<string>(relatorio, "pdf"));
            Assert.Contains("Lista de Recebíveis no ano " + ano, texto);
            // The PDF's annual line repeats the grid's sums from column 1 on, in the currency text
            // that Moeda produces.
            Assert.Contains("Anual " + string.Join(" ", new[] { 0m, 0m, 0m, 500m, 300m, 0m, 800m }.Select(Moeda)), texto);
            // Unlike the receipt, this report must not be all A4 portrait.
            Assert.False(DocTools.AreAllPagesA4Portrait(Ui.Get<string>(relatorio, "pdf")));
            Ui.Run(() => { relatorio.Close(); list.Close(); });
        }

        [Fact]
        public void AlertaContas_lists_what_is_due_in_three_days_today_and_overdue()
        {
            // Due in two days gives Vence em breve, today gives Vence hoje, three days late gives
            // Vencida, and ten days late gives Muito vencida; the entry due in five days and the
            // paid one are left out.
            var hoje = DateTime.Today;
            var venda = NovaVenda("Bruno Alerta");
            Conta(venda, "Boleto", 10m, hoje.AddDays(2));
            Conta(venda, "Boleto", 20m, hoje);
            Conta(venda, "Boleto", 30m, hoje.AddDays(-3));
            Conta(venda, "Boleto", 40m, hoje.AddDays(-10));
            Conta(venda, "Boleto", 50m, hoje.AddDays(5));
            Conta(venda, "Boleto", 60m, hoje, paga: true, recebido: 60m);
            db.SaveChanges();
            var list = CadastrosTests.AbrirMenu("Financeiro", "Alerta de contas", () => Telas.alertaContasList);
            // Only this test's client is kept, in grid order, which here runs from the latest due
            // date to the oldest.
            var linhas = list.dgv.Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells["Cliente"].Value == "Bruno Alerta")
                .Select(r => r.Cells["Valor"].Value + " " + r.Cells["Status"].Value).ToArray();
            Assert.Equal(new[] { Utils.FormatarMoeda(10m) + " Vence em breve", Utils.FormatarMoeda(20m) + " Vence hoje",
                Utils.FormatarMoeda(30m) + " Vencida", Utils.FormatarMoeda(40m) + " Muito vencida" }, linhas);
            Ui.Run(() => list.Close());
        }

        [Fact]
        public void Balanco_charts_a_years_monthly_income_expenses_and_balance()
        {
            // Three years ahead, so no other test in this file adds to this year's chart.
            int ano = DateTime.Today.Year + 3;
            var venda = NovaVenda("Elisa Balanço");
            Conta(venda, "Boleto", 1500m, new DateTime(ano, 3, 5));
            // Cancelled, so March income is 1500 and not 1600.
            Conta(venda, "Boleto", 100m, new DateTime(ano, 3, 6)).Cancelada = true;
            db.Despesas.Add(new Despesa { Data = new DateTime(ano, 3, 20), DataLancamento = DateTime.Today, ValorTotal = 400m, Ativo = true });
            db.Despesas.Add(new Despesa { Data = new DateTime(ano, 5, 2), DataLancamento = DateTime.Today, ValorTotal = 250.5m, Ativo = true });
            db.SaveChanges();
            var form = CadastrosTests.AbrirMenu("Financeiro", "Balanço", () => Aberto<GraficoBalancoForm>());
            string html = null;
            // button1 opens a modal window; its handler copies the window's html field before
            // closing it.
            Ui.Run(() => { Ui.Get<ComboBox>(form, "cmbAno").SelectedItem = ano.ToString(); Ui.Click(form, "button1"); },
                f => { html = Ui.Get<string>(f, "html"); f.Close(); });
            // Builds the start of a chart series: the months given, then zeros up to twelve
            // entries, each with two decimals.
            string Serie(params string[] meses) => "data: [" + string.Join(", ", meses.Concat(Enumerable.Repeat("0.00", 12 - meses.Length)));
            Assert.Contains(Serie("0.00", "0.00", "1500.00"), html);
            Assert.Contains(Serie("0.00", "0.00", "400.00", "0.00", "250.50"), html);
            // The balance is income less expenses: 1500 - 400 = 1100 in March and 0 - 250.50 =
            // -250.50 in May.
            Assert.Contains(Serie("0.00", "0.00", "1100.00", "0.00", "-250.50"), html);
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void ComissaoPorVendedor_lists_a_sellers_commissions_of_the_period_with_the_total_of_the_valid_ones()
        {
            // The user is never added on its own; it is saved through the commissions that
            // reference it.
            var vera = new User { Nome = "Vera Vendas", Login = "vera", Perfil = "Vendas", Ativo = true };
            var mes = new DateTime(DateTime.Today.Year + 1, 9, 1);
            // All three commissions share Data = mes, so leaving out the one whose sale falls in
            // the next month shows the period is matched on the sale date.
            db.Comissoes.Add(new Comissao { Vendedor = vera, Venda = NovaVenda("Fábio Ativo", vera, mes.AddDays(3)), Valor = 150m, Status = "Aberta", Data = mes });
            // An inactive sale with a cancelled 100 commission: it is listed but kept out of the
            // total.
            db.Comissoes.Add(new Comissao { Vendedor = vera, Venda = NovaVenda("Gil Cancelado", vera, mes.AddDays(4), false), Valor = 100m, Status = "Cancelada", Data = mes });
            db.Comissoes.Add(new Comissao { Vendedor = vera, Venda = NovaVenda("Hugo Fora", vera, mes.AddMonths(1)), Valor = 70m, Status = "Aberta", Data = mes });
            db.SaveChanges();
            var form = CadastrosTests.AbrirMenu("Financeiro", "Comissão por vendedor", () => Aberto<RelatorioComissaoVendedor>());
            Ui.Run(() =>
            {
                var cmb = Ui.Get<ComboBox>(form, "cmbVendedor");
                // Selects the combo item with the same Id, not this instance.
                cmb.SelectedItem = cmb.Items.Cast<User>().Single(u => u.Id == vera.Id);
                Ui.Get<DateTimePicker>(form, "dtpInicio").Value = mes;
                // The period is the whole month: the first day up to one day before the next month
                // starts.
                Ui.Get<DateTimePicker>(form, "dtpFim").Value = mes.AddMonths(1).AddDays(-1);
                Ui.Click(form, "btnGerar");
            });
            var relatorio = Aberto<ReportBrowser>();
            var texto = TextoPdf(Ui.Get<string>(relatorio, "pdf"));
            Assert.Contains("Comissões Vera Vendas (" + mes.ToString("dd/MM/yyyy") + "-", texto);
            Assert.Contains("Fábio Ativo", texto);
            Assert.Contains("Gil Cancelado", texto);
            Assert.DoesNotContain("Hugo Fora", texto);
            // Total 150 and Contagem 1: the cancelled 100 is listed but counted in neither.
            Assert.Contains("Total " + Moeda(150m) + " Contagem:1", texto);
            Ui.Run(() => { relatorio.Close(); form.Close(); });
        }
    }
}
