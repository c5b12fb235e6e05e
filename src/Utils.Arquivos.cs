using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using JalveNor.model;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using System.Configuration;
using System.Diagnostics;

namespace JalveNor
{
    // Files: stored ones in the S3 bucket of App.config, local ones in the temp folder, PDFs, opening with the system.
    public static partial class Utils
    {
        private static AmazonS3Client s3;

        private static AmazonS3Client S3
        {
            get
            {
                // The client is built on first use from App.config and then reused for the rest of
                // the program.
                if (s3 == null)
                {
                    var cfg = ConfigurationManager.AppSettings;
                    // ForcePathStyle puts the bucket in the URL path instead of the host name, and
                    // AuthenticationRegion fixes the region used for signing.
                    s3 = new AmazonS3Client(new BasicAWSCredentials(cfg["S3_ACCESS_KEY"], cfg["S3_SECRET_KEY"]),
                        new AmazonS3Config { ServiceURL = cfg["S3_SERVICE_URL"], ForcePathStyle = true, AuthenticationRegion = "us-east-1" });
                }
                return s3;
            }
        }

        private static string Bucket => ConfigurationManager.AppSettings["S3_BUCKET"];

        // Uploads Dados, or the bytes of LocalFile, under Key; nothing to do when there is neither.
        public static void SaveFileAmazon(Anexo anexo)
        {
            // Dados wins over LocalFile. When both are null nothing is uploaded and no error is
            // raised.
            var dados = anexo.Dados ?? (anexo.LocalFile != null ? File.ReadAllBytes(anexo.LocalFile) : null);
            if (dados == null)
                return;
            using (var ms = new MemoryStream(dados))
                S3.PutObject(new PutObjectRequest { BucketName = Bucket, Key = anexo.Key, InputStream = ms });
        }

        // The stored bytes; an empty array when there is no such file.
        public static byte[] RetrieveFileAmazon(string key)
        {
            if (string.IsNullOrEmpty(key))
                return new byte[0];
            try
            {
                // Disposing the response also closes its stream.
                using (var resp = S3.GetObject(Bucket, key))
                using (var ms = new MemoryStream())
                {
                    resp.ResponseStream.CopyTo(ms);
                    return ms.ToArray();
                }
            }
            catch (AmazonS3Exception ex) when (ex.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                // Only a 404 becomes an empty array; every other S3 error propagates.
                return new byte[0];
            }
        }

        public static string RetrieveTxtAmazon(string key)
        {
            using (var reader = new StreamReader(new MemoryStream(RetrieveFileAmazon(key))))
                return reader.ReadToEnd();
        }

        public static void RemoveFileAmazon(string key) => S3.DeleteObject(Bucket, key);

        // A bare name goes to the temp folder, a rooted path is written as is; returns the full path.
        public static string SaveLocalFile(byte[] dados, string nome)
        {
            // A file of the same name already there is overwritten.
            var caminho = Path.IsPathRooted(nome) ? nome : Path.Combine(Path.GetTempPath(), nome);
            File.WriteAllBytes(caminho, dados);
            return caminho;
        }

        // The chosen file as an Anexo to store (new Key), or null on cancel.
        public static Anexo OpenLocalFile(string filtro)
        {
            var ofd = new OpenFileDialog { Filter = filtro };
            if (ofd.ShowDialog() != DialogResult.OK)
                return null;
            // Format "N" gives 32 hex digits without hyphens. This prefix keeps two uploads of the
            // same file name from sharing a Key.
            return new Anexo { Key = Guid.NewGuid().ToString("N") + "-" + Path.GetFileName(ofd.FileName), Dados = File.ReadAllBytes(ofd.FileName), LocalFile = ofd.FileName };
        }

        // Opens the file with the system (xdg-open).
        public static void ViewFile(string caminho) =>
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + Path.GetFullPath(caminho) + "\"") { UseShellExecute = false });

        public static void ViewFile(Anexo anexo)
        {
            // A local copy that still exists is preferred. Otherwise Dados, or the stored bytes,
            // go to the temp folder under the Key's file name, replacing an earlier copy.
            if (anexo.LocalFile != null && File.Exists(anexo.LocalFile))
                ViewFile(anexo.LocalFile);
            else
                ViewFile(SaveLocalFile(anexo.Dados ?? RetrieveFileAmazon(anexo.Key), Path.GetFileName(anexo.Key)));
        }

        // The contract models of setting MODELOS_CONTRATO: "Titulo=template key", separated by ';'.
        public static List<ModeloContrato> GetModelosContrato() =>
            GetConfig("MODELOS_CONTRATO").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(m => m.Split('=')).Select(m => new ModeloContrato { Titulo = m[0].Trim(), Arquivo = m[1].Trim() }).ToList();

        // Portrait A4 PDF of the HTML at the given name or path; returns its full path.
        public static string GeneratePdfFromHtml(string html, string nome) =>
            Path.GetFullPath(HTMLReports.HTML2PDFFile(html, nome, false));

        // Merges the PDFs, in order, into one at the given name or path; returns its full path.
        public static string MesclarPDFs(List<string> caminhos, string nome)
        {
            using (var saida = new PdfDocument())
            {
                foreach (var caminho in caminhos)
                    using (var entrada = PdfReader.Open(caminho, PdfDocumentOpenMode.Import))
                        foreach (var pagina in entrada.Pages)
                            saida.AddPage(pagina);
                saida.Save(nome);
            }
            return Path.GetFullPath(nome);
        }
    }
}
