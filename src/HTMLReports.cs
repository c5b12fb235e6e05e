/*
 * Turns HTML reports into PDF files with iText's html2pdf. Two header snippets open the document
 * and RodapeBasicoHTML closes it; callers put their own body markup in between, as
 * GerarRelatorioTimbradoHTMLPDF does with the letterhead header. The HTML2PDFFile overloads
 * convert the markup into an A4 PDF, landscape unless told otherwise, written either to a given
 * path or to a new uniquely named file in the temp folder, and return the path they wrote.
 */
using iText.Html2pdf;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout.Font;
using iText.Html2pdf.Resolver.Font;
using JalveNor.model;
using System;
using iText.IO.Resolver;
using iText.Kernel.Pdf.Canvas.Wmf;
using iText.IO.Image;
using iText.Layout.Properties;
using iText.Layout.Element;
using iText.Html2pdf.ElementCreation;
using Image = iText.Layout.Element.Image;
using System.Drawing;
using System.Text.Json;







namespace JalveNor
{
    /// <summary>
    /// All members are static; nothing is kept between calls.
    /// </summary>
    public class HTMLReports
    {

        /// <summary>
        /// Builds the letterhead from fifteen settings read through Utils.GetConfig on every access
        /// to this property.
        /// </summary>
        public static string CabecalhoTimbradoHTML
        {
            get
            {
                string razaoSocial = Utils.GetConfig("RAZAO_SOCIAL");
                string ruaEmpresa = Utils.GetConfig("END_RUA");
                string nroEmpresa = Utils.GetConfig("END_NRO");
                string complEmpresa = Utils.GetConfig("END_COMPLEMENTO");
                string bairroEmpresa = Utils.GetConfig("END_BAIRRO");
                string cidadeEmpresa = Utils.GetConfig("END_CIDADE");
                string ufEmpresa = Utils.GetConfig("END_UF");
                string cepEmpresa = Utils.GetConfig("END_CEP");
                string telefoneEmpresa = Utils.GetConfig("TELEFONE");
                string celularEmpresa = Utils.GetConfig("CELULAR");
                string cnpjEmpresa = Utils.GetConfig("CNPJ");
                string cadasturEmpresa = Utils.GetConfig("CADASTUR");
                string siteEmpresa = Utils.GetConfig("SITE");
                string emailEmpresa = Utils.GetConfig("EMAIL");
                string logoCabecalho = Utils.GetConfig("ARQ_LOGO_CABECALHO");

                // Opens html and body and leaves both open, so the result must be followed by body
                // content and RodapeBasicoHTML. Setting values are inserted unescaped, so a '<' or
                // '&' in one is read as markup.
                return "   <!DOCTYPE html>\r\n" +
                            "                            <meta charset='utf-8'>\r\n" +
                            "                            <html>\r\n" +
                            "                            <head>\r\n" +
                            "                                <title>Sistema CALDEVIA</title>\r\n" +
                            "                                <style>\r\n" +
                            "                                    * {\r\n" +
                            "                                        font-family: helvetica;\r\n" +
                            "                                    }\r\n" +
                            "                                    .menor {\r\n" +
                            "                                        font-size: 10px;\r\n" +
                            "                                    }\r\n" +
                            "        \r\n" +
                            "                                    h1 {\r\n" +
                            "                                        text-align: center;\r\n" +
                            "                                    }\r\n" +
                            "                                    .content{\r\n" +
                            "                                        display: flex;\r\n" +
                            "                                        justify-content: center;\r\n" +
                            "                                    }\r\n" +
                            "                                    table.table-padded tr td, th{\r\n" +
                            "                                        padding-left: 5px;\r\n" +
                            "                                        padding-right: 5px;\r\n" +
                            "                                    }\r\n" +
                            "                                </style>\r\n" +
                            "                            </head>\r\n" +
                            "                            <body>\r\n" +
                            "                                <div style='width: 400px;text-align: center;margin: 0 auto;'>\r\n" +
                            "                                    <table>\r\n" +
                            "	                                        <tr>\r\n" +
                           $"	                                            <td><img id='logo' src='{logoCabecalho}' width='80px'></td>\r\n" +
                           $"	                                            <td><strong>{razaoSocial}</strong><br>\r\n" +
                            "	                                            <span class='menor'>\r\n" +
                           $"	                \t                            {ruaEmpresa}, {nroEmpresa} {complEmpresa} {bairroEmpresa}, {cidadeEmpresa}-{ufEmpresa}<br>\r\n" +
                           $"	                \t                            CEP {cepEmpresa} Fone: {telefoneEmpresa} / {celularEmpresa}<br>\r\n" +
                           $"	                \t                            CNPJ {cnpjEmpresa} Cadastur {cadasturEmpresa}<br>\r\n" +
                           $"	                \t                            {siteEmpresa} {emailEmpresa}\r\n" +
                            "	                                            </span>\r\n" +
                            "	                                            </td>\r\n" +
                            "	                                        </tr>\r\n" +
                            "                                    </table>\r\n" +
                            "                                </div>\r\n" +
                            "                                <hr>";
            }
        }
        /// <summary>
        /// Opens the same html and body tags as the letterhead header, with no styles or company
        /// data, and also needs RodapeBasicoHTML after the content.
        /// </summary>
        public static string CabecalhoMinimoHTML
        {
            get
            {
                return "   <!DOCTYPE html>\r\n" +
                            "                            <meta charset='utf-8'>\r\n" +
                            "                            <html>\r\n" +
                            "                            <head>\r\n" +
                            "                                <title>Sistema CALDEVIA</title>\r\n" +
                            "                            </head>\r\n" +
                            "                            <body>";
            }
        }
        /// <summary>
        /// Closes the body and html tags opened by either header.
        /// </summary>
        public static string RodapeBasicoHTML
        {
            get
            {
                return "</body></html>";
            }
        }

        /// <summary>
        /// The one-argument overload is chosen, so the report is always landscape and goes to a new
        /// temp file whose path is returned.
        /// </summary>
        public static string GerarRelatorioTimbradoHTMLPDF(string mioloHTML)
        {
            return HTML2PDFFile(CabecalhoTimbradoHTML + mioloHTML + RodapeBasicoHTML);
        }
        public static string HTML2PDFFile(string htmlContent, bool paisagem = true)
        {
            // A new GUID on each call keeps the temp names from colliding; the caller owns the
            // returned file.
            string uniqueFilename = Guid.NewGuid().ToString() + ".pdf";
            string tempFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), uniqueFilename);
            return HTML2PDFFile(htmlContent, tempFilePath, paisagem);
        }


        public static string HTML2PDFFile(string htmlContent, string fileNameAndPath, bool paisagem = true)
        {
            ConverterProperties converterProperties = new ConverterProperties();

            // Registers the standard PDF fonts, the fonts shipped with html2pdf and the system
            // fonts, and uses helvetica as the default family for text whose font is not found.
            iText.Html2pdf.Resolver.Font.DefaultFontProvider fontProvider = new iText.Html2pdf.Resolver.Font.DefaultFontProvider(true, true, true, "helvetica");

            converterProperties.SetFontProvider(fontProvider);

            WriterProperties writerProperties = new WriterProperties();
            PdfWriter writer = new PdfWriter(fileNameAndPath, writerProperties);

            PdfDocument pdfDocument = new PdfDocument(writer);

            // The default page size applies to the pages html2pdf creates during the conversion.
            if (paisagem)
                pdfDocument.SetDefaultPageSize(PageSize.A4.Rotate());
            else
                pdfDocument.SetDefaultPageSize(PageSize.A4);

            // Closing the returned layout Document finishes the layout and closes pdfDocument with
            // it, which writes the file.
            HtmlConverter.ConvertToDocument(htmlContent, pdfDocument, converterProperties).Close();

            pdfDocument.Close();
            writer.Close();
            // Returns the same path it was given, so both overloads hand the caller a path to open
            // or attach.
            return fileNameAndPath;

        }

    }
}
