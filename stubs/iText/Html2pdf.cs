// Stand-in for iText pdfHTML (iText.Html2pdf), written for this project because iText 7 / pdfHTML are
// not available here. It produces PDFs by handing the HTML to headless Chromium (see Kernel.cs).
// Only what JalveNor calls is provided, plus empty types for namespaces that are merely imported.
using System;
using System.Net;
using System.Text;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Font;

namespace iText.Html2pdf
{
    public class ConverterProperties
    {
        internal FontProvider FontProvider;

        public ConverterProperties SetFontProvider(FontProvider fontProvider)
        {
            FontProvider = fontProvider;
            return this;
        }
    }

    public static class HtmlConverter
    {
        /// <summary>
        /// Returns a Document holding the HTML; closing it prints the PDF. Like pdfHTML, relative links
        /// resolve against the working directory, the PdfDocument's default page size applies unless the
        /// HTML has its own @page rule, and the font provider's default family is the fallback font.
        /// </summary>
        public static Document ConvertToDocument(string html, PdfDocument pdfDocument, ConverterProperties converterProperties)
        {
            if (html == null) throw new ArgumentNullException(nameof(html));
            if (pdfDocument == null) throw new ArgumentNullException(nameof(pdfDocument));
            var head = new StringBuilder();
            string baseUri = new Uri(Environment.CurrentDirectory.TrimEnd('/', '\\') + "/").AbsoluteUri;
            head.Append("<base href=\"").Append(WebUtility.HtmlEncode(baseUri)).Append("\"><style>");
            if (html.IndexOf("@page", StringComparison.OrdinalIgnoreCase) < 0)
                head.Append("@page { size: ").Append(pdfDocument.DefaultPageSize.CssSize).Append("; }");
            if (converterProperties?.FontProvider is Resolver.Font.DefaultFontProvider fonts && !string.IsNullOrEmpty(fonts.DefaultFontFamily))
                head.Append("html { font-family: ").Append(WebUtility.HtmlEncode(fonts.DefaultFontFamily)).Append("; }");
            head.Append("</style>");

            // Insert after a leading doctype, so the page stays in standards mode.
            int at = 0, doctype = html.IndexOf("<!DOCTYPE", StringComparison.OrdinalIgnoreCase);
            if (doctype >= 0 && html.Substring(0, doctype).Trim().Length == 0) at = html.IndexOf('>', doctype) + 1;
            return new Document(pdfDocument, null, html.Insert(at, head.ToString()));
        }
    }
}

namespace iText.Html2pdf.Resolver.Font
{
    public class DefaultFontProvider : iText.Layout.Font.FontProvider
    {
        internal readonly string DefaultFontFamily;

        /// <summary>The three flags choose font sources in pdfHTML; Chromium uses the system fonts anyway.</summary>
        public DefaultFontProvider(bool registerStandardPdfFonts, bool registerShippedFonts, bool registerSystemFonts, string defaultFontFamily)
        {
            DefaultFontFamily = defaultFontFamily;
        }
    }
}

// Namespaces that JalveNor imports without using anything from them; each needs a type to exist.
namespace iText.Html2pdf.ElementCreation { public static class NamespacePlaceholder { } }
namespace iText.IO.Image { public static class NamespacePlaceholder { } }
namespace iText.IO.Resolver { public static class NamespacePlaceholder { } }
namespace iText.Kernel.Pdf.Canvas.Wmf { public static class NamespacePlaceholder { } }
