/*
 * Writes tabular data to .xlsx files with NPOI and to PDF files with iText. HtmlTableToExcel
 * parses the first HTML table and decides cell by cell whether the text is money, a date, a number
 * or plain text. The ExportToExcel and GeneratePDF overloads take either a DataGridView, copied
 * cell by cell as text, or a list of objects plus a spec of entries written as 'Property' or
 * 'Property:Header'. For the list overloads, PrepararExportacao and TransformarEmArray turn every
 * object into a string row through reflection, and a TOTAL row sums the cells that begin with
 * "R$".
 */
using HtmlAgilityPack;
using iText.Html2pdf;
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using Table = iText.Layout.Element.Table;
using Newtonsoft.Json.Linq;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using JalveNor.model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
namespace JalveNor
{
    /// <summary>
    /// Every member is static and builds a fresh workbook or PDF document on each call, so nothing
    /// is shared between exports.
    /// </summary>
    public class ExportTools
    {
        /// <summary>
        /// Reads only the first table in the HTML, but rows are queried as descendants (.//tr), so
        /// rows of a table nested inside it are written as sheet rows too.
        /// </summary>
        public static void HtmlTableToExcel(string htmlTable, string filePath)
        {
            string decimalFormat = "#,##0.00";
            string dateFormat = "dd/MM/yyyy";

            // Cria o workbook e planilha
            var workbook = new XSSFWorkbook();
            var sheet = workbook.CreateSheet("Planilha");

            // Criação dos estilos de célula uma única vez
            var currencyStyle = workbook.CreateCellStyle();
            // The format carries a literal "R$ " prefix, so the cell stays a number Excel can sum
            // while it still displays as money.
            currencyStyle.DataFormat = workbook.CreateDataFormat().GetFormat("R$ " + decimalFormat);

            var decimalStyle = workbook.CreateCellStyle();
            decimalStyle.DataFormat = workbook.CreateDataFormat().GetFormat(decimalFormat);

            var dateStyle = workbook.CreateCellStyle();
            dateStyle.DataFormat = workbook.CreateDataFormat().GetFormat(dateFormat);

            // Utiliza cultura pt-BR para formatar e interpretar corretamente datas e números
            var culture = new CultureInfo("pt-BR");

            var htmlDoc = new HtmlAgilityPack.HtmlDocument();
            htmlDoc.LoadHtml(htmlTable);
            // SelectSingleNode returns the first match in document order; HTML with no table
            // throws instead of writing an empty file.
            var tableNode = htmlDoc.DocumentNode.SelectSingleNode("//table");

            if (tableNode == null)
            {
                throw new Exception("Nenhuma <table> encontrada.");
            }

            int rowIndex = 0;
            // A table with no tr gives an empty sheet rather than an error, because a null node
            // list falls back to an empty sequence.
            foreach (var rowNode in tableNode.SelectNodes(".//tr") ?? Enumerable.Empty<HtmlNode>())
            {
                var row = sheet.CreateRow(rowIndex++);
                int cellIndex = 0;

                // Only direct th/td children count, so a nested table's cells are not added to the
                // outer row; a row with no cells still leaves a blank sheet row, since the row was
                // created first.
                var cells = rowNode.SelectNodes("./th|./td");
                if (cells != null)
                {
                    foreach (var cellNode in cells)
                    {
                        // Entities are decoded before parsing, so "&amp;" becomes "&", and the
                        // text is trimmed so surrounding spaces don't block number or date
                        // detection.
                        string cellValue = HtmlEntity.DeEntitize(cellNode.InnerText).Trim();
                        var cell = row.CreateCell(cellIndex++);

                        // Se o valor começa com "R$", trata como valor monetário
                        if (cellValue.StartsWith("R$"))
                        {

                            // With pt-BR rules, "R$ 1.234,56" loses the prefix, becomes "1.234,56"
                            // and parses as 1234.56.
                            if (double.TryParse(cellValue.Replace("R$", "").Trim(),
                                NumberStyles.Any, culture, out double numericValue))
                            {
                                cell.SetCellValue(numericValue);
                                cell.CellStyle = currencyStyle;
                            }
                            else
                            {
                                // Money-looking text that does not parse is kept as the original
                                // string, prefix included.
                                cell.SetCellValue(cellValue);
                            }
                        }
                        else
                        {
                            // Tenta converter para data
                            if (DateTime.TryParse(cellValue, culture, DateTimeStyles.None, out DateTime dateValue))
                            {
                                // Dates are tried before numbers, so text that both could parse
                                // becomes a date cell.
                                cell.SetCellValue(dateValue);
                                cell.CellStyle = dateStyle;
                            }
                            // Tenta converter para número (para células não monetárias)
                            else if (double.TryParse(cellValue, NumberStyles.Any, culture, out double numericValue))
                            {
                                // Non-money numbers are also read with pt-BR rules, so "1.234,5"
                                // is stored as 1234.5 and shown with two decimals.
                                cell.SetCellValue(numericValue);
                                cell.CellStyle = decimalStyle;
                            }
                            else
                            {
                                cell.SetCellValue(cellValue);
                            }
                        }
                    }
                }
            }

            // Ajuste automático das colunas para melhor visualização
            if (sheet.PhysicalNumberOfRows > 0)
            {
                // The column count comes from the first row only; extra cells in longer later rows
                // keep the default width.
                int colCount = sheet.GetRow(0).PhysicalNumberOfCells;
                for (int i = 0; i < colCount; i++)
                {
                    sheet.AutoSizeColumn(i);
                }
            }

            // Salva o arquivo no caminho indicado
            using (var fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                // The false argument leaves the stream open, and the using block closes it after
                // the workbook is written.
                workbook.Write(fs, false);
            }

        }
        /// <summary>
        /// Copies headers and every cell as text with no number or date formats, hidden columns
        /// included.
        /// </summary>
        public static void ExportToExcel(DataGridView dataGridView, string filePath)
        {
            // Cria o workbook e uma planilha
            var workbook = new XSSFWorkbook();
            var sheet = workbook.CreateSheet("Planilha1");

            // Cria a linha de cabeçalho com os HeaderText das colunas
            var headerRow = sheet.CreateRow(0);
            for (int col = 0; col < dataGridView.Columns.Count; col++)
            {
                headerRow.CreateCell(col).SetCellValue(dataGridView.Columns[col].HeaderText);
            }

            // Preenche os dados com os valores das células (convertidos para string)
            for (int row = 0; row < dataGridView.Rows.Count; row++)
            {
                // Data starts at sheet row 1 because row 0 holds the headers.
                var excelRow = sheet.CreateRow(row + 1);
                for (int col = 0; col < dataGridView.Columns.Count; col++)
                {
                    excelRow.CreateCell(col).SetCellValue(dataGridView.Rows[row].Cells[col].Value?.ToString());
                }
            }

            // Salva o workbook no caminho definido
            using (var fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs, false);
            }
        }

        public static void ExportToExcel(List<object> dadosExportar, string[] propriedades, string filePath)
        {
            // Cria o workbook e uma planilha
            var workbook = new XSSFWorkbook();
            var sheet = workbook.CreateSheet("Planilha1");
            var moneyStyle = workbook.CreateCellStyle();
            var dataFormat = workbook.CreateDataFormat();
            moneyStyle.DataFormat = dataFormat.GetFormat("R$ #,##0.00");
            // Cria a linha de cabeçalho com as propriedades presentes em "propriedades"
            var headerRow = sheet.CreateRow(0);
            // For 'Valor:Valor Total' the header is 'Valor Total'; an entry with no colon is its
            // own header, and with two or more colons only the text between the first two is used.
            for (int i = 0; i < propriedades.Length; i++)
            {
                // Separa os valores presentes em "propriedades" pelo delimitador ":" e atribui o segundo valor como valor da célula
                string cabecalho = propriedades[i].Contains(":") ? propriedades[i].Split(':')[1] : propriedades[i];
                headerRow.CreateCell(i).SetCellValue(cabecalho);
            }

            // Rows come back in list order with one string per spec entry, at the same index as
            // the header.
            List<string[]> dadosPreparados = PrepararExportacao(dadosExportar, propriedades);

            // One running sum per column, all starting at 0 and fed only by cells parsed as money.
            double[] somasPorColuna = new double[propriedades.Length];
            // Preenche os dados com os valores das células (convertidos para string)
            for (int i = 0; i < dadosPreparados.Count; i++)
            {
                var excelRow = sheet.CreateRow(i + 1);
                for (int j = 0; j < propriedades.Length; j++)
                {
                    string valorCelula = dadosPreparados[i][j];
                    // Atribui à célula do Excel o valor
                    var cell = excelRow.CreateCell(j);
                    // Aplica o formato da moeda em valores monetários
                    if (!string.IsNullOrWhiteSpace(valorCelula) && valorCelula.Trim().StartsWith("R$"))
                    {

                        // This TryParse uses the current thread culture, not pt-BR as in
                        // HtmlTableToExcel, so how "1.234,56" is read depends on the machine's
                        // settings.
                        if (double.TryParse(valorCelula.Replace("R$", "").Trim(),
                                       out double valorDouble))
                        {
                            cell.SetCellValue(valorDouble);
                            cell.CellStyle = moneyStyle;
                            // Only parsed money values add to the column sum.
                            somasPorColuna[j] += valorDouble;
                        }
                        else
                        {
                            // Money text that fails to parse stays as text and adds nothing to the
                            // total.
                            cell.SetCellValue(valorCelula);
                        }
                    }
                    else
                    {
                        cell.SetCellValue(valorCelula);
                    }

                }
            }

            // Adiciona a linha de totalização
            int totalRowIndex = dadosPreparados.Count + 1; // Próxima linha após os dados
            // Data fills rows 1 to Count, so with 3 objects the data sits in rows 1 to 3 and TOTAL
            // goes in row 4.
            var totalRow = sheet.CreateRow(totalRowIndex);
            // Column 0 holds the label, so its sum is never written even if it contains money
            // values.
            totalRow.CreateCell(0).SetCellValue("TOTAL");

            // Soma apenas colunas numéricas e formata usando moneyStyle
            for (int j = 1; j < propriedades.Length; j++)
            {
                // A column whose sum is exactly 0 gets no cell, whether it had no money values or
                // they cancelled out.
                if (somasPorColuna[j] != 0)
                {
                    var cell = totalRow.CreateCell(j);
                    cell.SetCellValue(somasPorColuna[j]);
                    cell.CellStyle = moneyStyle;
                }
            }

            // Ajusta a largura das colunas
            for (int i = 0; i < propriedades.Length; i++)
            {
                // Every spec column is auto-sized, the total row included.
                sheet.AutoSizeColumn(i);
            }

            // Salva o workbook no caminho definido
            using (var fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs, false);
            }
        }
        /// <summary>
        /// Builds one string row per object, in list order; a null list throws when the foreach
        /// starts.
        /// </summary>
        public static List<string[]> PrepararExportacao(List<object> lista, string[] propriedades)
        {
            List<string[]> listaDados = new List<string[]>();
            foreach (object obj in lista)
            {

                listaDados.Add(TransformarEmArray(obj, propriedades));

            }
            return listaDados;
        }

        /// <summary>
        /// Looks up each property on the object's runtime type, so the list may mix types; a
        /// missing property leaves that slot null, and a null value becomes an empty string.
        /// </summary>
        public static string[] TransformarEmArray(object obj, string[] propriedades)
        {
            string[] valoresPropriedades = new string[propriedades.Length];
            for (int i = 0; i < propriedades.Length; i++)
            {
                // Only the part before the first colon names the property; GetProperty matches
                // public members by exact, case-sensitive name.
                PropertyInfo property = obj.GetType().GetProperty(propriedades[i].Split(':')[0]);
                if (property != null)
                {
                    var value = property.GetValue(obj);
                    // ToString gives a decimal as a plain number, so only values whose text
                    // already starts with "R$" are treated as money later.
                    valoresPropriedades[i] = value != null ? value.ToString() : string.Empty;
                }
            }
            return valoresPropriedades;
        }
        /// <summary>
        /// Uses landscape A4 when the grid has more than five columns and portrait A4 otherwise.
        /// </summary>
        public static void GeneratePDF(DataGridView dataGridView, String filePath)
        {
            PageSize size = dataGridView.Columns.Count > 5 ? PageSize.A4.Rotate() : PageSize.A4;
            using (var writer = new PdfWriter(filePath))
            using (var pdf = new PdfDocument(writer))
            using (var document = new Document(pdf, size))
            {
                // iText fills the table row by row, so each grid row must add exactly ColumnCount
                // cells for the columns to line up.
                var pdfTable = new Table(dataGridView.ColumnCount);

                // Define o cabeçalho
                foreach (DataGridViewColumn column in dataGridView.Columns)
                {
                    var cell = new Cell().Add(new Paragraph(column.HeaderText));
                    pdfTable.AddHeaderCell(cell);
                }

                // Adiciona as linhas
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    // row.Cells holds one cell per column, hidden ones included, which matches the
                    // column count given to the table.
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // A null cell value becomes an empty paragraph.
                        pdfTable.AddCell(new Cell().Add(new Paragraph(cell.Value?.ToString() ?? "")));
                    }
                }

                // Adiciona a tabela ao documento
                document.Add(pdfTable);
            }
        }

        /// <summary>
        /// Orientation comes from paisagem alone, whatever the number of columns.
        /// </summary>
        public static void GeneratePDF(List<object> dadosExportar, string[] propriedades, string reportName, String filePath, bool paisagem = false)
        {
            var size = paisagem ? PageSize.A4.Rotate() : PageSize.A4;
            using (var writer = new PdfWriter(filePath))
            using (var pdf = new PdfDocument(writer))
            using (var document = new Document(pdf, size))
            {
                // Helvetica-Bold is one of the built-in PDF fonts, so no font file is needed.
                PdfFont boldFont = PdfFontFactory.CreateFont("Helvetica-Bold");
                // Título do relatório
                Paragraph title = new Paragraph(reportName)
                                     .SetFont(boldFont)
                                     .SetFontSize(14)
                                     .SetTextAlignment(TextAlignment.CENTER);
                document.Add(title);

                // Criar tabela com a quantidade de colunas baseada no array de propriedades
                Table pdfTable = new Table(propriedades.Length).SetWidth(UnitValue.CreatePercentValue(100));
                List<string[]> dadosPreparados = PrepararExportacao(dadosExportar, propriedades);

                double[] somasPorColuna = new double[propriedades.Length];
                // Criar cabeçalho com os valores da propriedade "propriedades"
                for (int i = 0; i < propriedades.Length; i++)
                {
                    // Separa os valores presentes em "propriedades" pelo delimitador ":" e atribui o segundo valor como valor da célula
                    string cabecalho = propriedades[i].Contains(":") ? propriedades[i].Split(':')[1] : propriedades[i];
                    Cell headerCell = new Cell().Add(new Paragraph(cabecalho).SetFont(boldFont));
                    pdfTable.AddHeaderCell(headerCell);
                }

                // Adiciona as linhas com os valores das células
                for (int i = 0; i < dadosPreparados.Count; i++)
                {
                    // Each prepared row has one entry per spec entry, so every row fills the table
                    // exactly.
                    for (int j = 0; j < dadosPreparados[i].Length; j++)
                    {
                        string valorCelula = dadosPreparados[i][j];

                        // Se começar com "R$", converte para double e soma
                        if (!string.IsNullOrWhiteSpace(valorCelula) && valorCelula.Trim().StartsWith("R$"))
                        {
                            // As in the Excel overload, parsing uses the current thread culture,
                            // and unparsable money text is still shown but not summed.
                            if (double.TryParse(valorCelula.Replace("R$", "").Trim(), out double valorDouble))
                            {
                                somasPorColuna[j] += valorDouble;
                            }
                        }
                        // Cells are written as their original text; money is not reformatted in
                        // the data rows.
                        pdfTable.AddCell(new Cell().Add(new Paragraph(valorCelula)));
                    }
                }

                // Adiciona linha de totalização
                Cell totalCell = new Cell().Add(new Paragraph("TOTAL").SetFont(boldFont)).SetBackgroundColor(ColorConstants.LIGHT_GRAY);
                // TOTAL takes the first column, so column 0 is never summed.
                pdfTable.AddCell(totalCell);

                // Each remaining column gets exactly one cell, empty when its sum is 0, so the
                // total row completes the table row.
                for (int i = 1; i < propriedades.Length; i++)
                {
                    if (somasPorColuna[i] != 0)
                    {
                        // N2 uses the current culture, so 1234.5 shows as "R$ 1,234.50" under
                        // en-US and "R$ 1.234,50" under pt-BR.
                        string total =  "R$ " + somasPorColuna[i].ToString("N2");
                        pdfTable.AddCell(new Cell().Add(new Paragraph(total).SetFont(boldFont)).SetBackgroundColor(ColorConstants.LIGHT_GRAY));
                    }
                    else
                    {
                        pdfTable.AddCell(new Cell());
                    }
                 
                }

                // Adiciona a tabela ao documento
                document.Add(pdfTable);
            }
        }


    }
}
