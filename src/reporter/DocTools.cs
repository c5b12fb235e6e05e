using NPOI.XWPF.UserModel;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;

namespace JalveNor.reporter
{
    // Word templates filled through NPOI, PDF checks through PdfSharpCore.
    public static class DocTools
    {
        // A copy of the .docx template with each placeholder replaced (Word may split one over several runs); returns its path.
        public static string GerarDocxPreenchido(string templatePath, Dictionary<string, string> valores)
        {
            // The output name is fixed per template in the temp folder, so filling the same
            // template again overwrites the earlier copy.
            var destino = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(templatePath) + "_preenchido.docx");
            Preencher(templatePath, destino, valores);
            return destino;
        }

        // Writes the document's verification code in place of its mark.
        public static string AssinarArquivo(string path, string marca, string guid)
        {
            // Writes over the same file it reads.
            Preencher(path, path, new Dictionary<string, string> { { marca, guid } });
            return path;
        }

        private static void Preencher(string origem, string destino, Dictionary<string, string> valores)
        {
            XWPFDocument doc;
            // The whole file is read into memory first, so the destination may be the source
            // itself.
            using (var ms = new MemoryStream(File.ReadAllBytes(origem)))
                doc = new XWPFDocument(ms);
            // Searches only body paragraphs and the cells of top-level tables.
            var paragrafos = doc.Paragraphs.Concat(doc.Tables.SelectMany(t => t.Rows).SelectMany(r => r.GetTableCells()).SelectMany(c => c.Paragraphs));
            foreach (var p in paragrafos.ToList())
                foreach (var kv in valores)
                    Substituir(p, kv.Key, kv.Value ?? "");
            using (var fs = new FileStream(destino, FileMode.Create, FileAccess.Write))
                doc.Write(fs);
        }

        // Joins the runs the placeholder spans into its first run, keeping that run's formatting; line breaks stay breaks.
        private static void Substituir(XWPFParagraph p, string chave, string valor)
        {
            valor = valor.Replace("\r\n", "\n");
            int desde = 0;
            while (true)
            {
                var runs = p.Runs;
                var textos = runs.Select(r => r.Text ?? "").ToList();
                // The search resumes after the last inserted value, so a value that contains the
                // key is not replaced again.
                int i = string.Concat(textos).IndexOf(chave, desde, StringComparison.Ordinal);
                if (i < 0)
                    return;
                int pos = 0, primeiro = -1, inicio = 0, ultimo = 0;
                for (int r = 0; r < runs.Count; r++)
                {
                    // Finds the run holding the key's start and the run holding its end. For
                    // example, with runs "{{no" and "me}}" and key "{{nome}}", primeiro is 0 and
                    // ultimo is 1.
                    if (primeiro < 0 && i < pos + textos[r].Length) { primeiro = r; inicio = pos; }
                    if (primeiro >= 0 && i + chave.Length <= pos + textos[r].Length) { ultimo = r; break; }
                    pos += textos[r].Length;
                }
                var junto = string.Concat(textos.Skip(primeiro).Take(ultimo - primeiro + 1));
                var linhas = (junto.Substring(0, i - inicio) + valor + junto.Substring(i - inicio + chave.Length)).Split('\n');
                var ctr = runs[primeiro].GetCTR();  // the run's text and breaks are written again below
                while (ctr.SizeOfBrArray() > 0) ctr.RemoveBr(0);
                while (ctr.SizeOfTArray() > 1) ctr.RemoveT(1);
                runs[primeiro].SetText(linhas[0], 0);
                foreach (var linha in linhas.Skip(1))
                {
                    runs[primeiro].AddBreak(BreakType.TEXTWRAPPING);
                    runs[primeiro].AppendText(linha);
                }
                // Removes from the end so the lower indexes stay valid.
                for (int r = ultimo; r > primeiro; r--)
                    p.RemoveRun(r);
                desde = i + valor.Length;
            }
        }

        // Every page A4 (within 3 points) and upright once its Rotate is applied to its MediaBox.
        public static bool AreAllPagesA4Portrait(string pdfPath)
        {
            using (var doc = PdfReader.Open(pdfPath, PdfDocumentOpenMode.Import))
                foreach (PdfPage page in doc.Pages)
                {
                    double w = page.MediaBox.Width, h = page.MediaBox.Height;
                    // A rotation of 90 or 270 swaps width and height.
                    if (page.Rotate % 180 != 0)
                        (w, h) = (h, w);
                    // 595 × 842 points is A4 (210 × 297 mm).
                    if (Math.Abs(w - 595) > 3 || Math.Abs(h - 842) > 3)
                        return false;
                }
            return true;
        }
    }
}
