/*
 * Builds a one-day revenue spreadsheet. The user picks a date, and the button handler loads the
 * receivables due on that date, leaving out cancelled and courtesy ones. It renders them as an
 * HTML table with one amount column per payment method and a totals row, then passes that table to
 * ExportTools.HtmlTableToExcel with a path chosen in a save dialog. The saved file is then opened
 * with Utils.ViewFile. The date picker is the only input, and any failure while loading, building
 * or exporting is reported through Utils.Erro.
 */
using JalveNor.ReportViewer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalveNor.views.fat
{
    public class ReceitaDiariaPrompt : Form
    {
        IContainer components;
        GroupBox groupBox1;
        DateTimePicker dtpDia;
        Button btnGerar;
        public ReceitaDiariaPrompt()
        {
            InitializeComponent();
        }
        void btnGerar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Only the date part of the due date is compared, so any time of day on the chosen
                // date matches. Ordering by FormaPagamento puts rows with the same payment method
                // next to each other in the sheet.
                List<model.ContaReceber> lcrs = Utils.GetContext().ContasReceber.Where(cr => cr.DataVencimento.Date == dtpDia.Value.Date && !cr.Cancelada && !cr.Cortesia).OrderBy(d => d.FormaPagamento).ToList();
                // Column order here must match the cell order in each data row and in the totals
                // row below.
                string tabela = "<table>"
                        + "<tr>"
                        + "<th>Data</th>"
                        + "<th>Nome</th>"
                        + "<th>Dinheiro</th>"
                        + "<th>Boleto</th>"
                        + "<th>PIX/Depósito/Transferência</th>"
                        + "<th>Cartão de crédito</th>"
                        + "<th>Cartão de débito</th>"
                        + "<th>A receber</th>"
                        + "<th>TOTAL</th>"
                        + "</tr>";
                foreach (var c in lcrs)
                {
                    // Each row puts ValorCobrado only in the column whose header equals its
                    // FormaPagamento exactly, while TOTAL always shows ValorCobrado. A method
                    // matching none of the six strings leaves every method column blank. For "A
                    // receber" the cell holds the open balance: charged 100 and received 30 shows
                    // 70 there and 100 under TOTAL.
                    tabela += $"<tr>" +
                                 $"<td>{c.DataVencimento.ToString("dd/MM/yyyy")}</td>" +
                                 $"<td>{System.Net.WebUtility.HtmlEncode(c.NomeCliente)}{(c.Paga ? $" (Pago em {c.DataPagamento.ToString("dd/MM/yyyy")}" + ")" : "")}</td>" +
                                 $"<td>{(c.FormaPagamento == "Dinheiro" ? c.ValorCobrado.ToString("C2") : "")}</td>" +
                                 $"<td>{(c.FormaPagamento == "Boleto" ? c.ValorCobrado.ToString("C2") : "")}</td>" +
                                 $"<td>{(c.FormaPagamento == "PIX/Depósito/Transferência" ? c.ValorCobrado.ToString("C2") : "")}</td>" +
                                 $"<td>{(c.FormaPagamento == "Cartão de crédito" ? c.ValorCobrado.ToString("C2") : "")}</td>" +
                                 $"<td>{(c.FormaPagamento == "Cartão de débito" ? c.ValorCobrado.ToString("C2") : "")}</td>" +
                                 $"<td>{(c.FormaPagamento == "A receber" ? (c.ValorCobrado - c.ValorRecebido).ToString("C2") : "")}</td>" +
                                 $"<td>{c.ValorCobrado.ToString("C2")}</td>" +
                             $"</tr>";
                }
                decimal tDinheiro = lcrs.Where(c => c.FormaPagamento == "Dinheiro").Sum(c => c.ValorCobrado);
                decimal tBoleto = lcrs.Where(c => c.FormaPagamento == "Boleto").Sum(c => c.ValorCobrado);
                decimal tPix = lcrs.Where(c => c.FormaPagamento == "PIX/Depósito/Transferência").Sum(c => c.ValorCobrado);
                decimal tCredito = lcrs.Where(c => c.FormaPagamento == "Cartão de crédito").Sum(c => c.ValorCobrado);
                decimal tDebito = lcrs.Where(c => c.FormaPagamento == "Cartão de débito").Sum(c => c.ValorCobrado);
                // Open balance over all "A receber" rows, computed as total charged minus total
                // received, so it matches the per-row cells above.
                decimal tReceber = lcrs.Where(c => c.FormaPagamento == "A receber").Sum(c => c.ValorCobrado) - lcrs.Where(c => c.FormaPagamento == "A receber").Sum(c => c.ValorRecebido);
                // The grand total covers every loaded row, including methods with no column and
                // the full charged amount of "A receber" rows. It can therefore exceed the sum of
                // the method totals.
                decimal tTudo = lcrs.Sum(c => c.ValorCobrado);
                // The totals row is dated with the chosen day rather than any row's date. It still
                // carries a date when nothing matched and every total is zero.
                tabela += $"<tr>" +
                             $"<td>{dtpDia.Value.Date.ToString("dd/MM/yyyy")}</td>" +
                             $"<td>TOTAL</td>" +
                             $"<td><b>{tDinheiro.ToString("C2")}</b></td>" +
                             $"<td><b>{tBoleto.ToString("C2")}</b></td>" +
                             $"<td><b>{tPix.ToString("C2")}</b></td>" +
                             $"<td><b>{tCredito.ToString("C2")}</b></td>" +
                             $"<td><b>{tDebito.ToString("C2")}</b></td>" +
                             $"<td><b>{tReceber.ToString("C2")}</b></td>" +
                             $"<td><b>{tTudo.ToString("C2")}</b></td>" +
                             $"</tr>";
                tabela += "</table>";
                SaveFileDialog sfdPlanilha = new SaveFileDialog();
                sfdPlanilha.Filter = "Planilha Excel|*.xls";
                sfdPlanilha.Title = "Exportar como planilha";
                // The default file name uses dashes in the date because slashes are not allowed in
                // Windows file names.
                sfdPlanilha.FileName = "Receitas " + dtpDia.Value.ToString("dd-MM-yyyy") + ".xls";
                // If the dialog is cancelled, the built table is discarded and nothing is written
                // or opened.
                if (sfdPlanilha.ShowDialog() == DialogResult.OK)
                {
                    ExportTools.HtmlTableToExcel(tabela, sfdPlanilha.FileName);
                    Utils.ViewFile(sfdPlanilha.FileName);
                }
            }
            catch (Exception erro)
            {
                // Exceptions from the query, the export or the viewer all end here, with the
                // message placed after a carriage return.
                Utils.Erro("Falha ao gerar lista de receitas.\r" + erro.Message);
            }
            finally
            {
                // Runs on success, cancel or error, so the wait cursor never stays on.
                Cursor.Current = Cursors.Default;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            dtpDia = new DateTimePicker();
            btnGerar = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(dtpDia);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(214, 65);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Selecione o dia";
            // 
            // dtpDia
            // 
            dtpDia.Format = DateTimePickerFormat.Short;
            dtpDia.Location = new Point(12, 22);
            dtpDia.Name = "dtpDia";
            dtpDia.Size = new Size(196, 23);
            dtpDia.TabIndex = 0;
            // 
            // btnGerar
            // 
            btnGerar.Image = Properties.Resources.page_excel;
            btnGerar.Location = new Point(136, 83);
            btnGerar.Name = "btnGerar";
            btnGerar.Size = new Size(90, 25);
            btnGerar.TabIndex = 1;
            btnGerar.Text = "Gerar Excel";
            btnGerar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnGerar.UseVisualStyleBackColor = true;
            btnGerar.Click += btnGerar_Click;
            // 
            // ReceitaDiariaPrompt
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(238, 119);
            Controls.Add(btnGerar);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ReceitaDiariaPrompt";
            Text = "Gerar planilha de receitas diárias";
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
