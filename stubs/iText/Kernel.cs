// Stand-in for iText 7 (kernel part), written for this project because iText 7 / pdfHTML are not
// available here. It does not draw PDF itself: it produces PDFs by handing HTML to headless Chromium.
// Only what JalveNor calls is provided: page sizes, colours, standard fonts, PdfWriter, PdfDocument.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace iText.Kernel.Geom
{
    /// <summary>A page size in PDF points (1/72 inch).</summary>
    public class PageSize
    {
        public static readonly PageSize A4 = new PageSize(595, 842);

        internal readonly float Width, Height;

        private PageSize(float width, float height) { Width = width; Height = height; }

        /// <summary>Same page turned by 90 degrees (portrait becomes landscape).</summary>
        public PageSize Rotate() => new PageSize(Height, Width);

        internal bool IsLandscape => Width > Height;

        /// <summary>Value for the CSS @page "size" descriptor.</summary>
        internal string CssSize
        {
            get
            {
                bool a4 = Math.Min(Width, Height) == 595 && Math.Max(Width, Height) == 842;
                if (a4) return IsLandscape ? "A4 landscape" : "A4";
                return string.Format(CultureInfo.InvariantCulture, "{0}pt {1}pt", Width, Height);
            }
        }
    }
}

namespace iText.Kernel.Colors
{
    public class Color
    {
        internal readonly int R, G, B;
        internal Color(int r, int g, int b) { R = r; G = g; B = b; }
        internal string Css => $"rgb({R},{G},{B})";
    }

    public static class ColorConstants
    {
        public static readonly Color LIGHT_GRAY = new Color(192, 192, 192);
    }
}

namespace iText.Kernel.Font
{
    /// <summary>A font, expressed as the CSS that selects it.</summary>
    public class PdfFont
    {
        internal readonly string Family;
        internal readonly bool Bold, Italic;
        internal PdfFont(string family, bool bold, bool italic) { Family = family; Bold = bold; Italic = italic; }
    }

    public static class PdfFontFactory
    {
        /// <summary>Creates one of the 14 standard PDF fonts by name, e.g. "Helvetica-Bold".</summary>
        public static PdfFont CreateFont(string fontProgram)
        {
            if (string.IsNullOrEmpty(fontProgram)) throw new ArgumentException("Font name is empty.", nameof(fontProgram));
            string name = fontProgram.Trim();
            string family;
            if (name.StartsWith("Helvetica", StringComparison.OrdinalIgnoreCase)) family = "Helvetica, Arial, sans-serif";
            else if (name.StartsWith("Times", StringComparison.OrdinalIgnoreCase)) family = "'Times New Roman', Times, serif";
            else if (name.StartsWith("Courier", StringComparison.OrdinalIgnoreCase)) family = "'Courier New', Courier, monospace";
            else if (name.Equals("Symbol", StringComparison.OrdinalIgnoreCase)) family = "Symbol";
            else if (name.Equals("ZapfDingbats", StringComparison.OrdinalIgnoreCase)) family = "ZapfDingbats";
            else throw new NotSupportedException("This iText stand-in only knows the 14 standard PDF fonts, not '" + fontProgram + "'.");
            bool bold = name.IndexOf("Bold", StringComparison.OrdinalIgnoreCase) >= 0;
            bool italic = name.IndexOf("Italic", StringComparison.OrdinalIgnoreCase) >= 0
                       || name.IndexOf("Oblique", StringComparison.OrdinalIgnoreCase) >= 0;
            return new PdfFont(family, bold, italic);
        }
    }
}

namespace iText.Kernel.Pdf
{
    using iText.Kernel.Geom;

    public class WriterProperties
    {
    }

    /// <summary>Remembers where the PDF goes; the file is written when the PdfDocument is closed.</summary>
    public class PdfWriter : IDisposable
    {
        internal readonly string FullPath;

        public PdfWriter(string filename) : this(filename, new WriterProperties()) { }

        public PdfWriter(string filename, WriterProperties properties)
        {
            if (string.IsNullOrEmpty(filename)) throw new ArgumentException("File name is empty.", nameof(filename));
            FullPath = Path.GetFullPath(filename);
        }

        public void Close() { }
        public void Dispose() => Close();
    }

    public class PdfDocument : IDisposable
    {
        internal readonly PdfWriter Writer;
        internal PageSize DefaultPageSize = PageSize.A4;
        /// <summary>Produces the HTML of the content; set by the iText.Layout.Document built on this PDF.</summary>
        internal Func<string> HtmlSource;
        private bool closed;

        public PdfDocument(PdfWriter writer)
        {
            Writer = writer ?? throw new ArgumentNullException(nameof(writer));
        }

        public void SetDefaultPageSize(PageSize pageSize)
        {
            DefaultPageSize = pageSize ?? throw new ArgumentNullException(nameof(pageSize));
        }

        /// <summary>Renders the content to the writer's file (once).</summary>
        public void Close()
        {
            if (closed) return;
            closed = true;
            if (HtmlSource != null) ChromiumPrinter.Print(HtmlSource(), Writer.FullPath);
            Writer.Close();
        }

        public void Dispose() => Close();
    }

    /// <summary>Prints an HTML page to PDF with headless Chromium.</summary>
    internal static class ChromiumPrinter
    {
        private const string Chromium = "/usr/bin/chromium";
        private const int TimeoutMs = 120000;

        internal static void Print(string html, string pdfPath)
        {
            string tmp = Path.GetTempPath();
            string id = Guid.NewGuid().ToString("N");
            string htmlPath = Path.Combine(tmp, "itext-" + id + ".html");
            string profile = Path.Combine(tmp, "itext-chromium-" + id);
            Directory.CreateDirectory(profile);
            try
            {
                File.WriteAllText(htmlPath, html, new UTF8Encoding(true)); // BOM: Chromium then reads it as UTF-8
                if (File.Exists(pdfPath)) File.Delete(pdfPath);
                string[] args =
                {
                    "--headless", "--no-sandbox", "--disable-gpu", "--no-first-run",
                    "--disable-background-networking", "--disable-component-update", "--disable-sync",
                    "--no-pdf-header-footer", "--user-data-dir=" + profile, "--print-to-pdf=" + pdfPath,
                    new Uri(htmlPath).AbsoluteUri,
                };
                var psi = new ProcessStartInfo(Chromium, string.Join(" ", Array.ConvertAll(args, Quote)))
                {
                    UseShellExecute = false, CreateNoWindow = true,
                    RedirectStandardOutput = true, RedirectStandardError = true,
                };
                var stderr = new StringBuilder();
                using (var p = new Process { StartInfo = psi })
                {
                    p.OutputDataReceived += (s, e) => { };
                    // Chromium always complains about the missing D-Bus; keep only other messages for the error report.
                    p.ErrorDataReceived += (s, e) =>
                    {
                        if (e.Data != null && e.Data.IndexOf("dbus", StringComparison.OrdinalIgnoreCase) < 0)
                            lock (stderr) stderr.AppendLine(e.Data);
                    };
                    p.Start();
                    p.BeginOutputReadLine();
                    p.BeginErrorReadLine();
                    if (!p.WaitForExit(TimeoutMs))
                    {
                        try { p.Kill(); } catch (InvalidOperationException) { }
                        throw new IOException("Chromium did not finish printing " + pdfPath + " within " + TimeoutMs / 1000 + " s.");
                    }
                    p.WaitForExit(); // flushes the asynchronous stderr reader
                }
                var info = new FileInfo(pdfPath);
                if (!info.Exists || info.Length == 0)
                    throw new IOException("Chromium wrote no PDF to " + pdfPath + ". Its messages:\n" + stderr);
            }
            finally
            {
                TryDelete(() => File.Delete(htmlPath));
                TryDelete(() => Directory.Delete(profile, true));
            }
        }

        private static string Quote(string arg) => "\"" + arg.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";

        // Chromium's helper processes may still be releasing the profile for a moment after exit.
        private static void TryDelete(Action delete)
        {
            for (int i = 0; i < 5; i++)
            {
                try { delete(); return; }
                catch (DirectoryNotFoundException) { return; }
                catch (IOException) { Thread.Sleep(200); }
                catch (UnauthorizedAccessException) { Thread.Sleep(200); }
            }
        }
    }
}
