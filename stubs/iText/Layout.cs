// Stand-in for iText 7 (layout part), written for this project because iText 7 / pdfHTML are not
// available here. The layout elements build an HTML document; closing the Document produces the PDF
// by handing that HTML to headless Chromium (see Kernel.cs). Only what JalveNor calls is provided.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout.Element;
using iText.Layout.Properties;

namespace iText.Layout.Properties
{
    public enum TextAlignment { LEFT, CENTER, RIGHT, JUSTIFIED, JUSTIFIED_ALL }

    public class UnitValue
    {
        internal readonly string Css;
        private UnitValue(string css) { Css = css; }

        public static UnitValue CreatePercentValue(float value) =>
            new UnitValue(value.ToString(CultureInfo.InvariantCulture) + "%");
    }
}

namespace iText.Layout.Element
{
    public interface IElement { }
    public interface IBlockElement : IElement { }

    /// <summary>Common base: collects CSS declarations set through the fluent setters.</summary>
    public abstract class BlockElement<T> : IElement where T : BlockElement<T>
    {
        private readonly Dictionary<string, string> style = new Dictionary<string, string>();

        public T SetFont(PdfFont font)
        {
            style["font-family"] = font.Family;
            style["font-weight"] = font.Bold ? "bold" : "normal";
            style["font-style"] = font.Italic ? "italic" : "normal";
            return (T)this;
        }

        public T SetFontSize(float fontSize)
        {
            style["font-size"] = fontSize.ToString(CultureInfo.InvariantCulture) + "pt";
            return (T)this;
        }

        public T SetTextAlignment(TextAlignment alignment)
        {
            style["text-align"] = alignment == TextAlignment.CENTER ? "center"
                                : alignment == TextAlignment.RIGHT ? "right"
                                : alignment == TextAlignment.LEFT ? "left" : "justify";
            if (alignment == TextAlignment.JUSTIFIED_ALL) style["text-align-last"] = "justify";
            return (T)this;
        }

        public T SetBackgroundColor(Color color)
        {
            style["background-color"] = color.Css;
            return (T)this;
        }

        public T SetWidth(UnitValue width)
        {
            style["width"] = width.Css;
            return (T)this;
        }

        /// <summary>Writes the opening tag, with a style attribute when something was set.</summary>
        internal void Open(StringBuilder html, string tag)
        {
            html.Append('<').Append(tag);
            if (style.Count > 0)
            {
                html.Append(" style=\"");
                foreach (var kv in style) html.Append(kv.Key).Append(':').Append(WebUtility.HtmlEncode(kv.Value)).Append(';');
                html.Append('"');
            }
            html.Append('>');
        }

        internal abstract void WriteHtml(StringBuilder html);
    }

    internal static class BlockHtml
    {
        internal static void Write(StringBuilder html, IBlockElement element)
        {
            switch (element)
            {
                case Paragraph p: p.WriteHtml(html); break;
                case Table t: t.WriteHtml(html); break;
                default: throw new NotSupportedException("This iText stand-in cannot lay out " + element?.GetType().Name + ".");
            }
        }
    }

    public class Paragraph : BlockElement<Paragraph>, IBlockElement
    {
        private readonly string text;
        public Paragraph(string text) { this.text = text ?? ""; }

        internal override void WriteHtml(StringBuilder html)
        {
            Open(html, "p");
            html.Append(WebUtility.HtmlEncode(text)).Append("</p>\n");
        }
    }

    public class Cell : BlockElement<Cell>
    {
        private readonly List<IBlockElement> content = new List<IBlockElement>();

        public Cell Add(IBlockElement element)
        {
            content.Add(element ?? throw new ArgumentNullException(nameof(element)));
            return this;
        }

        internal override void WriteHtml(StringBuilder html)
        {
            Open(html, "td");
            foreach (var e in content) BlockHtml.Write(html, e);
            html.Append("</td>");
        }
    }

    /// <summary>Cells fill rows of the given column count; header cells repeat on every page.</summary>
    public class Table : BlockElement<Table>, IBlockElement
    {
        private readonly int columns;
        private readonly List<Cell> header = new List<Cell>(), body = new List<Cell>();

        public Table(int numColumns)
        {
            if (numColumns <= 0) throw new ArgumentOutOfRangeException(nameof(numColumns));
            columns = numColumns;
        }

        public Table AddHeaderCell(Cell headerCell) { header.Add(headerCell ?? throw new ArgumentNullException(nameof(headerCell))); return this; }
        public Table AddCell(Cell cell) { body.Add(cell ?? throw new ArgumentNullException(nameof(cell))); return this; }

        internal override void WriteHtml(StringBuilder html)
        {
            Open(html, "table");
            if (header.Count > 0) { html.Append("<thead>"); WriteRows(html, header); html.Append("</thead>"); }
            html.Append("<tbody>"); WriteRows(html, body); html.Append("</tbody></table>\n");
        }

        private void WriteRows(StringBuilder html, List<Cell> cells)
        {
            for (int i = 0; i < cells.Count; i += columns)
            {
                html.Append("<tr>");
                for (int j = i; j < i + columns && j < cells.Count; j++) cells[j].WriteHtml(html);
                html.Append("</tr>\n");
            }
        }
    }

    /// <summary>Named by HTMLReports (using alias) but never used; images are not supported by this stand-in.</summary>
    public sealed class Image : IElement
    {
        /// <summary>
        /// The only constructor is private, so no Image can be created or added here, unlike iText,
        /// whose Image is built from image data.
        /// </summary>
        private Image() { }
    }
}

namespace iText.Layout.Font
{
    public class FontProvider { }
}

namespace iText.Layout
{
    /// <summary>
    /// Layout root over a PdfDocument. Holds either added elements or (from HtmlConverter) finished HTML;
    /// Close prints it to the PdfWriter's file.
    /// </summary>
    public class Document : IDisposable
    {
        private readonly PdfDocument pdf;
        private readonly List<IBlockElement> elements = new List<IBlockElement>();
        private readonly string rawHtml;

        public Document(PdfDocument pdfDoc) : this(pdfDoc, null, null) { }
        public Document(PdfDocument pdfDoc, PageSize pageSize) : this(pdfDoc, pageSize ?? throw new ArgumentNullException(nameof(pageSize)), null) { }

        internal Document(PdfDocument pdfDoc, PageSize pageSize, string html)
        {
            pdf = pdfDoc ?? throw new ArgumentNullException(nameof(pdfDoc));
            if (pageSize != null) pdf.SetDefaultPageSize(pageSize);
            rawHtml = html;
            pdf.HtmlSource = ToHtml;
        }

        public Document Add(IBlockElement element)
        {
            // A Document from HtmlConverter.ConvertToDocument holds only its finished HTML, so
            // adding elements to it throws here, whereas pdfHTML lets further elements be added to
            // that Document.
            if (rawHtml != null) throw new NotSupportedException("This iText stand-in cannot add elements to a converted HTML document.");
            elements.Add(element ?? throw new ArgumentNullException(nameof(element)));
            return this;
        }

        /// <summary>Prints the content to PDF and closes the PdfDocument, as iText does.</summary>
        public void Close() => pdf.Close();
        public void Dispose() => Close();

        private string ToHtml() => rawHtml ?? BuildHtml();

        // iText's defaults: 36pt page margins, Helvetica 12pt, 0.5pt black cell borders, 2pt cell padding.
        private string BuildHtml()
        {
            var html = new StringBuilder();
            html.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><style>\n")
                .Append("@page { size: ").Append(pdf.DefaultPageSize.CssSize).Append("; margin: 36pt; }\n")
                .Append("body { margin: 0; font-family: Helvetica, Arial, sans-serif; font-size: 12pt; }\n")
                .Append("p { margin: 4pt 0; white-space: pre-wrap; }\n")
                .Append("td p { margin: 0; }\n")
                .Append("table { border-collapse: collapse; margin: 4pt 0; }\n")
                .Append("td { border: 0.5pt solid black; padding: 2pt; vertical-align: top; }\n")
                .Append("tr { break-inside: avoid; }\n")
                .Append("</style></head><body>\n");
            foreach (var e in elements) BlockHtml.Write(html, e);
            return html.Append("</body></html>\n").ToString();
        }
    }
}
