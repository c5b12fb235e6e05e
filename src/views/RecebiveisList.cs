/*
 * A Windows Forms screen that, for a chosen year, loads the receivables that are not paid,
 * cancelled or courtesy and totals their charged value by payment method. It builds one row per
 * month plus an "Anual" row. The load button fills a DataTable kept as a field, whose columns the
 * constructor defines. The grid binds to that table, and the print button reads the same table to
 * fill an HTML template fetched through Utils. A printed report therefore always shows the result
 * of the most recent load.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using JalveNor.model;
using System.Collections.Generic;
using HtmlAgilityPack;
using System.Data;
using JalveNor.ReportViewer;

namespace JalveNor.views
{

    public class RecebiveisList : Form
    {

        /// <summary>
        /// Receivables from the last load, kept in memory so the monthly and annual totals are
        /// computed without querying again.
        /// </summary>
        List<ContaReceber> items;
        /// <summary>
        /// Eight text columns holding formatted currency, with twelve month rows and an "Anual"
        /// row, shared by the grid and the printed report.
        /// </summary>
        DataTable dt;

        private System.ComponentModel.IContainer components;
        private GroupBox groupFiltros;
        private Button btnCarregar;
        public DataGridView dgv;
        public ToolStrip toolStrip1;
        private ToolStripButton btnImprimir;
        private NumericUpDown nstAno;
        private Label label2;

        public RecebiveisList()
        {

            InitializeComponent();

            // NumericUpDown throws ArgumentOutOfRangeException if Value falls outside its
            // 2020–2100 range, so the current year must lie in that range.
            int ano = DateTime.Now.Year;
            nstAno.Value = ano;

            // Column order matters: both handlers address cells by index, from 0 for the month to
            // 7 for the total.
            dt = new DataTable();
            dt.Columns.Add(new DataColumn("Mês"));
            dt.Columns.Add(new DataColumn("Dinheiro"));
            dt.Columns.Add(new DataColumn("A Receber"));
            dt.Columns.Add(new DataColumn("PIX/Depósito/Transferência"));
            dt.Columns.Add(new DataColumn("Boleto"));
            dt.Columns.Add(new DataColumn("Cartão de Crédito"));
            dt.Columns.Add(new DataColumn("Cartão de Débito"));
            dt.Columns.Add(new DataColumn("Total"));

            Utils.ApplyToAllTextBoxes(this);

        }

        private void btnCarregar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                int anoSelecionado = (int)nstAno.Value;

                // ToList runs the query once; every later Where and Sum works on this in-memory
                // list.
                items = Utils.GetContext().ContasReceber.Where(
                    c => c.DataVencimento.Year == anoSelecionado
                    && c.Paga == false
                    && c.Cancelada == false
                    && c.Cortesia == false
                    && c.FormaPagamento != "Link Pagto Fornecedor"
                ).ToList();

                // Without clearing, each reload would append another thirteen rows to the bound
                // table.
                dt.Clear();

                // Geração dos dados por mês
                string[] meses = new string[] { "Janeiro", "Fevereiro", "Março", "Abril", "Maio", "Junho", "Julho", "Agosto", "Setembro", "Outubro", "Novembro", "Dezembro" };

                // i follows DateTime.Month, so January is 1 and meses[i - 1] gives its name.
                for (int i = 1; i <= 12; i++)
                {

                    // Lista como LINQ para agilizar computação
                    var lst = items.Where(c => c.DataVencimento.Month == i).ToList();

                    // define os valores da geração dos dados por mês
                    decimal dinheiro = lst.Where(c => c.FormaPagamento.ToUpper() == "DINHEIRO").Sum(c => c.ValorCobrado);
                    // Matching uppercases the stored method, so "Boleto" and "BOLETO" both count.
                    // A method outside the six constants lands in no column and not in the total.
                    // For example, 100 in "dinheiro" plus 50 in an unlisted method gives a total
                    // of 100. A null FormaPagamento makes ToUpper throw, and the load ends in the
                    // catch block.
                    decimal areceber = lst.Where(c => c.FormaPagamento.ToUpper() == "A RECEBER").Sum(c => c.ValorCobrado);
                    decimal pix = lst.Where(c => c.FormaPagamento.ToUpper() == "PIX/DEPÓSITO/TRANSFERÊNCIA").Sum(c => c.ValorCobrado);
                    decimal boleto = lst.Where(c => c.FormaPagamento.ToUpper() == "BOLETO").Sum(c => c.ValorCobrado);
                    decimal ccredito = lst.Where(c => c.FormaPagamento.ToUpper() == "CARTÃO DE CRÉDITO").Sum(c => c.ValorCobrado);
                    decimal cdebito = lst.Where(c => c.FormaPagamento.ToUpper() == "CARTÃO DE DÉBITO").Sum(c => c.ValorCobrado);
                    // Total is the sum of the six columns, not of every item in lst.
                    decimal total = dinheiro + areceber + boleto + ccredito + cdebito + pix;

                    // adiciona a linha do mês com os valores
                    DataRow dataRow = dt.NewRow();
                    // Values are stored as formatted strings, so the table cannot be summed again
                    // without parsing.
                    dataRow[0] = meses[i - 1];
                    dataRow[1] = Utils.FormatarMoeda(dinheiro);
                    dataRow[2] = Utils.FormatarMoeda(areceber);
                    dataRow[3] = Utils.FormatarMoeda(pix);
                    dataRow[4] = Utils.FormatarMoeda(boleto);
                    dataRow[5] = Utils.FormatarMoeda(ccredito);
                    dataRow[6] = Utils.FormatarMoeda(cdebito);
                    dataRow[7] = Utils.FormatarMoeda(total);
                    dt.Rows.Add(dataRow);
                }

                // Geração dos dados do ANO
                decimal grp_dinheiro = items.Where(c => c.FormaPagamento.ToUpper() == "DINHEIRO").Sum(c => c.ValorCobrado);
                decimal grp_areceber = items.Where(c => c.FormaPagamento.ToUpper() == "A RECEBER").Sum(c => c.ValorCobrado);
                decimal grp_pix = items.Where(c => c.FormaPagamento.ToUpper() == "PIX/DEPÓSITO/TRANSFERÊNCIA").Sum(c => c.ValorCobrado);
                decimal grp_boleto = items.Where(c => c.FormaPagamento.ToUpper() == "BOLETO").Sum(c => c.ValorCobrado);
                decimal grp_ccredito = items.Where(c => c.FormaPagamento.ToUpper() == "CARTÃO DE CRÉDITO").Sum(c => c.ValorCobrado);
                decimal grp_cdebito = items.Where(c => c.FormaPagamento.ToUpper() == "CARTÃO DE DÉBITO").Sum(c => c.ValorCobrado);
                decimal grp_total = grp_dinheiro + grp_areceber + grp_boleto + grp_ccredito + grp_cdebito + grp_pix;

                // adiciona a linha anual com os valores
                DataRow dr = dt.NewRow();
                dr[0] = "Anual";
                dr[1] = Utils.FormatarMoeda(grp_dinheiro);
                dr[2] = Utils.FormatarMoeda(grp_areceber);
                dr[3] = Utils.FormatarMoeda(grp_pix);
                dr[4] = Utils.FormatarMoeda(grp_boleto);
                dr[5] = Utils.FormatarMoeda(grp_ccredito);
                dr[6] = Utils.FormatarMoeda(grp_cdebito);
                dr[7] = Utils.FormatarMoeda(grp_total);
                dt.Rows.Add(dr);


                // Exibição dos dados
                dgv.DataSource = dt;

            }
            catch (Exception ex)
            {
                Utils.Erro(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }


        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing stops silently when no row is selected, yet it always prints the whole
                // table rather than just the selection.
                if (dgv.SelectedRows == null) return;
                if (dgv.SelectedRows.Count <= 0) return;

                Cursor.Current = Cursors.WaitCursor;

                Cursor.Current = Cursors.WaitCursor;

                // The template is expected to contain the [TITULO], [BEFORE], [HEAD], [BODY] and
                // [AFTER] placeholders replaced below; a missing placeholder is simply left
                // unfilled.
                string html = Utils.RetrieveTxtAmazon(Utils.GetConfig("MODELO_LISTA", false));

                html = html.Replace("[TITULO]", "Lista de Recebíveis no ano " + Convert.ToInt32(nstAno.Value));
                html = html.Replace("[BEFORE]", "<h1>Lista de Recebíveis no ano " + Convert.ToInt32(nstAno.Value) + "</h1>");

                string head = "<tr><th>Mês</th><th>Dinheiro</th><th>A receber</th><th>PIX/Depósito/Transf.</th><th>Boleto</th><th>C. Crédito</th><th>C. Débito</th><th>Total</th></tr>";
                html = html.Replace("[HEAD]", head);

                string body = "";

                foreach (DataRow r in dt.Rows)
                {
                    // Each row, including "Anual", becomes one HTML row with its cells in column
                    // order.
                    body += "<tr><td>" + r[0] + "</td><td>" + r[1] + "</td><td>" + r[2] + "</td><td>" + r[3] + "</td><td>" + r[4] + "</td><td>" + r[5] + "</td><td>" + r[6] + "</td><td>" + r[7] + "</td></tr>";
                }

                html = html.Replace("[BODY]", body);
                html = html.Replace("[AFTER]", "");

                // The report window opens non-modally, so this form stays usable.
                new ReportBrowser(html).Show();

            }
            catch (Exception ex)
            {
                // Any failure while fetching or filling the template ends here, with the exception
                // message appended.
                Utils.Erro("Falha ao gerar lista de passageiros.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Releases the designer's component container before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, limits the year selector to 2020–2100, makes the grid read-only
        /// with single full-row selection, and wires both click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            groupFiltros = new GroupBox();
            nstAno = new NumericUpDown();
            label2 = new Label();
            btnCarregar = new Button();
            dgv = new DataGridView();
            toolStrip1 = new ToolStrip();
            btnImprimir = new ToolStripButton();
            groupFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nstAno).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // groupFiltros
            // 
            groupFiltros.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupFiltros.Controls.Add(nstAno);
            groupFiltros.Controls.Add(label2);
            groupFiltros.Controls.Add(btnCarregar);
            groupFiltros.Location = new System.Drawing.Point(11, 28);
            groupFiltros.Name = "groupFiltros";
            groupFiltros.Size = new System.Drawing.Size(729, 54);
            groupFiltros.TabIndex = 128;
            groupFiltros.TabStop = false;
            groupFiltros.Text = "Filtros";
            // 
            // nstAno
            // 
            nstAno.Location = new System.Drawing.Point(50, 22);
            nstAno.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            nstAno.Minimum = new decimal(new int[] { 2020, 0, 0, 0 });
            nstAno.Name = "nstAno";
            nstAno.Size = new System.Drawing.Size(65, 23);
            nstAno.TabIndex = 61;
            nstAno.Value = new decimal(new int[] { 2020, 0, 0, 0 });
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(15, 24);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 15);
            label2.TabIndex = 60;
            label2.Text = "Ano";
            // 
            // btnCarregar
            // 
            btnCarregar.Image = Properties.Resources.zoom;
            btnCarregar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCarregar.Location = new System.Drawing.Point(121, 19);
            btnCarregar.Name = "btnCarregar";
            btnCarregar.Size = new System.Drawing.Size(111, 25);
            btnCarregar.TabIndex = 57;
            btnCarregar.Text = "Carregar dados";
            btnCarregar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnCarregar.UseVisualStyleBackColor = true;
            btnCarregar.Click += new EventHandler(btnCarregar_Click);
            // 
            // dgv
            // 
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Location = new System.Drawing.Point(11, 88);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new System.Drawing.Size(729, 315);
            dgv.TabIndex = 127;
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnImprimir });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(751, 25);
            toolStrip1.TabIndex = 129;
            toolStrip1.Text = "toolStrip";
            // 
            // btnImprimir
            // 
            btnImprimir.Image = Properties.Resources.printer;
            btnImprimir.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnImprimir.Name = "btnImprimir";
            btnImprimir.Size = new System.Drawing.Size(121, 22);
            btnImprimir.Text = "Imprimir esta lista";
            btnImprimir.Click += new EventHandler(btnImprimir_Click);
            // 
            // RecebiveisList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(751, 415);
            Controls.Add(toolStrip1);
            Controls.Add(groupFiltros);
            Controls.Add(dgv);
            Name = "RecebiveisList";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Recebiveis por forma de pagamento agrupados por dia";
            groupFiltros.ResumeLayout(false);
            groupFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nstAno).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

    }

}
