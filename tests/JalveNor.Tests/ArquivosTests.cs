/*
 * Checks the file helpers the report jobs use by writing real data and reading it back: an object
 * stored under a fresh key, a Word template built in memory and then filled, an e-mail found in
 * the SMTP log, and a table exported to PDF. Every test names its keys, files or subjects with a
 * new GUID, so runs never collide. The mail check and the PDF check read their results through
 * RelatoriosTests.Pasta and RelatoriosTests.TextoPdf.
 */
using System.Text;
using System.Threading;
using JalveNor.model;
using JalveNor.reporter;
using NPOI.XWPF.UserModel;

namespace JalveNor.Tests
{
    // The rules the report jobs rest on: stored files, Word templates, e-mail, PDF exports.
    public class ArquivosTests
    {
        [Fact]
        public void S3_keeps_a_file_until_it_is_removed()
        {
            // A new GUID per run keeps the key unique, so an object left by an earlier run cannot
            // satisfy the checks.
            var key = "testes/" + Guid.NewGuid() + ".txt";
            // Accented text makes the round trip fail unless the bytes are read back as UTF-8.
            Utils.SaveFileAmazon(new Anexo { Key = key, Dados = Encoding.UTF8.GetBytes("Olá, São Paulo") });
            Assert.Equal("Olá, São Paulo", Utils.RetrieveTxtAmazon(key));
            Utils.RemoveFileAmazon(key);
            // After removal, the helper is expected to return an empty result for the key rather
            // than throw.
            Assert.Empty(Utils.RetrieveFileAmazon(key));
        }

        [Fact]
        public void Docx_placeholders_are_filled_even_when_split_over_runs_and_keep_line_breaks()
        {
            var modelo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");
            var doc = new XWPFDocument();
            var p = doc.CreateParagraph();
            // The number placeholder is cut across the first two runs, so a run-by-run replace
            // would miss it; the client-name placeholder fills a whole run.
            foreach (var texto in new[] { "Vale nº <N", "RO> de ", "<NOMECLI>", " válido" })
                p.CreateRun().SetText(texto);
            // Making that run bold lets the later check show that the value replaced the
            // placeholder in place and kept the run's formatting.
            p.Runs[2].IsBold = true;
            doc.CreateTable(1, 1).GetRow(0).GetCell(0).SetText("<VALOR> <OBS>");
            using (var fs = File.Create(modelo))
                doc.Write(fs);

            // The value for VALOR carries a CRLF. The table check expects it back as a single line
            // break, with the second placeholder in the same cell also filled.
            var preenchido = DocTools.GerarDocxPreenchido(modelo, new Dictionary<string, string> { { "<NRO>", "7" }, { "<NOMECLI>", "Ana Prado" }, { "<VALOR>", "R$ 10,00\r\nà vista" }, { "<OBS>", "pago" } });

            var lido = new XWPFDocument(new MemoryStream(File.ReadAllBytes(preenchido)));
            Assert.Equal("Vale nº 7 de Ana Prado válido", lido.Paragraphs[0].Text);
            Assert.True(lido.Paragraphs[0].Runs.Single(r => r.Text == "Ana Prado").IsBold);
            Assert.Equal("R$ 10,00\nà vista pago", lido.Tables[0].GetRow(0).GetCell(0).GetText());
        }

        [Fact]
        public void Email_reaches_the_smtp_server()
        {
            var assunto = "Previsao de despesa " + Guid.NewGuid();
            SendMail.SendEmailHtml("operacional@caldevia.local", assunto, "<p>Favor revisar.</p>");
            var log = Path.Combine(RelatoriosTests.Pasta, "smtp.log");
            // Delivery is not synchronous, so the log is polled up to 50 times at 100 ms, about
            // five seconds. If the subject never appears, the asserts below fail.
            for (int i = 0; i < 50 && !File.ReadAllText(log).Contains(assunto); i++)
                Thread.Sleep(100);
            // The log holds every message received; splitting on its MESSAGE FOLLOWS marker and
            // taking the last part gives the newest one.
            var mensagem = File.ReadAllText(log).Split(new[] { "MESSAGE FOLLOWS" }, StringSplitOptions.None).Last();
            Assert.Contains("Subject: " + assunto, mensagem);
            Assert.Contains("From: caldevia@caldevia.local", mensagem);
            Assert.Contains("To: operacional@caldevia.local", mensagem);
        }

        [Fact]
        public void Table_export_to_pdf_has_its_rows_total_and_landscape_pages()
        {
            var pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            var linhas = new List<object> { new { Nome = "Ana", Valor = "R$ 10,50" }, new { Nome = "Bia", Valor = "R$ 1.000,00" } };
            // The spec Nome:Cliente shows property Nome under the header Cliente, as the expected
            // text bears out.
            ExportTools.GeneratePDF(linhas, new[] { "Nome:Cliente", "Valor" }, "Recebimentos", pdf, paisagem: true);
            // The total adds the two money strings: 10,50 + 1.000,00 = 1.010,50, in Brazilian
            // number format.
            Assert.Contains("Recebimentos Cliente Valor Ana R$ 10,50 Bia R$ 1.000,00 TOTAL R$ 1.010,50", RelatoriosTests.TextoPdf(pdf));
            // With paisagem set the pages are landscape, so the A4-portrait check must come out
            // false.
            Assert.False(DocTools.AreAllPagesA4Portrait(pdf));
        }
    }
}
