/*
 * Everything happens in the constructor, on the UI thread: the HTML becomes one PDF file, and that
 * file becomes a single tall image in a scrolling panel. Both buttons then use the same PDF path
 * in the pdf field. A failure in either conversion escapes the constructor.
 */
using System.Diagnostics;

namespace JalveNor.ReportViewer
{
    // Shows an HTML report. Mono's WebBrowser cannot render here, so the report is printed to PDF through
    // HTMLReports (headless Chromium) and its pages are shown as images (pdftoppm); the PDF can be saved or opened.
    public class ReportBrowser : Form
    {
        private readonly string html, pdf;
        private readonly ToolStrip toolStrip1 = new ToolStrip();
        private readonly ToolStripButton btnSalvar = new ToolStripButton("Salvar PDF", Properties.Resources.disk);
        private readonly ToolStripButton btnAbrir = new ToolStripButton("Abrir PDF", Properties.Resources.page_go);
        private readonly Panel painel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray };

        public ReportBrowser(string html)
        {
            Text = "Relatório";
            ClientSize = new Size(1000, 700);
            StartPosition = FormStartPosition.CenterScreen;
            ShowIcon = false;
            this.html = html;
            pdf = HTMLReports.HTML2PDFFile(html);
            painel.Controls.Add(new PictureBox { Image = Paginas(pdf), SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(10, 10) });
            btnSalvar.Click += btnSalvar_Click;
            btnAbrir.Click += (s, e) => Utils.ViewFile(pdf);
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnSalvar, btnAbrir });
            // Added before the toolbar because WinForms docks the last-added control first: the
            // toolbar takes the top edge and the Fill panel gets what remains instead of running
            // under it.
            Controls.Add(painel);
            Controls.Add(toolStrip1);
        }

        // The PDF's pages, one under the other, as one image.
        private static Image Paginas(string pdf)
        {
            var prefixo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // WaitForExit makes sure every page file is written before the folder is listed; if
            // pdftoppm is not on the PATH, Process.Start throws.
            using (var p = Process.Start(new ProcessStartInfo("pdftoppm", $"-r 80 -png \"{pdf}\" \"{prefixo}\"") { UseShellExecute = false }))
                p.WaitForExit();
            var paginas = new List<Image>();
            // Sorting by length first keeps numeric order: prefix-9.png comes before
            // prefix-10.png, which plain text order would reverse.
            foreach (var arquivo in Directory.GetFiles(Path.GetDirectoryName(prefixo), Path.GetFileName(prefixo) + "-*.png").OrderBy(f => f.Length).ThenBy(f => f))
            {
                // A MemoryStream rather than Image.FromFile keeps the PNG unlocked, so it can be
                // deleted on the next line.
                paginas.Add(Image.FromStream(new MemoryStream(File.ReadAllBytes(arquivo))));
                File.Delete(arquivo);
            }
            // Each page adds its height plus a 10-pixel gap, e.g. two 880-pixel pages give 1780;
            // with no page files, Max throws InvalidOperationException.
            var imagem = new Bitmap(paginas.Max(p => p.Width), paginas.Sum(p => p.Height + 10));
            using (var g = Graphics.FromImage(imagem))
            {
                g.Clear(Color.Gray);
                int y = 0;
                foreach (var pagina in paginas)
                {
                    g.DrawImage(pagina, 0, y, pagina.Width, pagina.Height);
                    y += pagina.Height + 10;
                }
            }
            return imagem;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                var sfd = new SaveFileDialog { Filter = "Documento PDF|*.pdf", Title = "Salvar como PDF", FileName = "Relatorio.pdf" };
                if (sfd.ShowDialog() == DialogResult.OK)
                    File.Copy(pdf, sfd.FileName, true);
            }
            catch (Exception ex)
            {
                Utils.Erro(ex);
            }
        }
    }
}
