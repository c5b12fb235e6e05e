/*
 * A Windows Forms dialog takes a sales user and a date range, then builds an HTML commission
 * report and opens it in a ReportBrowser. The constructor fills the seller list and sets the range
 * to the current month. The button handler loads an HTML template through Utils and fills its
 * [TITULO], [BEFORE], [HEAD], [BODY] and [AFTER] placeholders. Text values pass through Texto
 * before they are inserted.
 */
using System.Net;
using JalveNor.model;
using JalveNor.ReportViewer;

namespace JalveNor.views
{
    public class RelatorioComissaoVendedor : Form
    {
        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBox1;
        private DateTimePicker dtpInicio;
        private ComboBox cmbVendedor;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button btnGerar;
        private DateTimePicker dtpFim;

        public RelatorioComissaoVendedor()
        {
            InitializeComponent();
            var ctx = Utils.GetContext();
            // Only users whose Perfil is "Vendas" and who are active are listed, sorted by Nome.
            // InitializeComponent binds the display text to Nome and the value to Id.
            cmbVendedor.DataSource = ctx.Users.Where(u => u.Perfil == "Vendas" && u.Ativo == true).OrderBy(u => u.Nome).ToList();
            // The default range runs from day 1 to the month's last day. In a 30-day month, for
            // example, that is day 1 to day 30, both at midnight.
            dtpInicio.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpFim.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
        }

        private void btnGerar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // If no seller is selected, the null carries on until vendedor.Nome throws, and
                // the catch hands that exception to Utils.Erro.
                User? vendedor = (User)cmbVendedor.SelectedItem!;
                DateTime inicio = dtpInicio.Value;
                DateTime fim = dtpFim.Value;

                var html = Utils.RetrieveTxtAmazon(Utils.GetConfig("MODELO_LISTA"));
                var titulo = $"<h2>Comissões {Texto(vendedor.Nome)} ({inicio.ToString("dd/MM/yyyy")}-{fim.ToString("dd/MM/yyyy")})</h2>";
                html = html.Replace("[TITULO]", titulo);
                // The same title fills both the [TITULO] and [BEFORE] placeholders.
                html = html.Replace("[BEFORE]",titulo);

                var head = $"<tr><th>Venda</th><th>Pacote</th><th>Cliente</th><th>Data</th><th>Comissão</th><th>Status</th></tr>";
                html = html.Replace("[HEAD]", head);

                var body = "";
                var ctx = Utils.GetContext();
                // Only the sale's date part is compared. When fim is midnight of the last day, a
                // sale at 15:00 that day still matches.
                var comissoes = ctx.Comissoes.Where(c => c.Vendedor.Id == vendedor.Id && c.Venda.DataVenda.Date >= inicio && c.Venda.DataVenda.Date <= fim).OrderBy(c => c.Venda.DataVenda).ToList();
                foreach( var comissao in comissoes )
                {
                    var linha = "";
                    // Inactive sales stay in the list but are struck through and shown in a red
                    // row.
                    if( comissao.Venda.Ativo)
                    {
                        var c0 = "<td>" + Texto(comissao.Venda.Cod) + "</td>";
                        var c1 = "<td>" + Texto(comissao.Venda.TituloPacote) + "</td>";
                        var c2 = "<td>" + Texto(comissao.Venda.NomeCliente) + "</td>";
                        var c3 = $"<td>{Texto(comissao.Venda.DataVenda)}</td>";
                        var c4 = "<td>" + Texto(Utils.FormatarMoeda(comissao.Valor)) + "</td>";
                        var c5 = "<td>" + Texto(comissao.Status) + "</td>";
                        linha = "<tr>" + c0 + c1 + c2 + c3 + c4 + c5 + "</tr>";
                    }
                    else
                    {
                        var c0 = "<td><s>" + Texto(comissao.Venda.Cod) + "</s></td>";
                        var c1 = "<td><s>" + Texto(comissao.Venda.TituloPacote) + "</s></td>";
                        var c2 = "<td><s>" + Texto(comissao.Venda.NomeCliente) + "</s></td>";
                        var c3 = $"<td><s>{Texto(comissao.Venda.DataVenda)}</s></td>";
                        var c4 = "<td><s>" + Texto(Utils.FormatarMoeda(comissao.Valor)) + "</s></td>";
                        var c5 = "<td><s>" + Texto(comissao.Status) + "</s></td>";
                        linha = "<tr style='color:red'>" + c0 + c1 + c2 + c3 + c4 + c5 + "</tr>";
                    }
                    body += linha;
                }
                html = html.Replace("[BODY]", body);

                // Total and count skip only Status "Cancelada", so struck-through rows still
                // count. For example, 100, 50 (Cancelada) and 30 give a total of 130 and a count
                // of 2.
                var total = Utils.FormatarMoeda(comissoes.Where(c => c.Status != "Cancelada").Sum(c => c.Valor));
                var count = comissoes.Where( c => c.Status != "Cancelada" ).Count();

                html = html.Replace("[AFTER]", $"<p>Total {Texto(total)}<br>Contagem:{count}</p>");

                // Show is non-modal, so this dialog stays open and can produce more reports.
                new ReportBrowser(html).Show();
                return;
            }
            catch (Exception ex)
            {
                Utils.Erro(ex);
            }
            finally
            {
                // The default cursor comes back whether the report was shown or an error was
                // reported.
                Cursor.Current = Cursors.Default;
            }
        }

        private static string Texto(object? valor)
        {
            // A null becomes an empty string, and characters such as < and & are encoded so data
            // cannot alter the markup.
            return WebUtility.HtmlEncode(valor?.ToString() ?? "");
        }



        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.dtpFim = new DateTimePicker();
            this.dtpInicio = new DateTimePicker();
            this.cmbVendedor = new ComboBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnGerar = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpFim);
            this.groupBox1.Controls.Add(this.dtpInicio);
            this.groupBox1.Controls.Add(this.cmbVendedor);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(339, 96);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filtros";
            // 
            // dtpFim
            // 
            this.dtpFim.Format = DateTimePickerFormat.Short;
            this.dtpFim.Location = new System.Drawing.Point(212, 51);
            this.dtpFim.Name = "dtpFim";
            this.dtpFim.Size = new System.Drawing.Size(103, 23);
            this.dtpFim.TabIndex = 5;
            // 
            // dtpInicio
            // 
            this.dtpInicio.Format = DateTimePickerFormat.Short;
            this.dtpInicio.Location = new System.Drawing.Point(74, 51);
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.Size = new System.Drawing.Size(103, 23);
            this.dtpInicio.TabIndex = 4;
            // 
            // cmbVendedor
            // 
            this.cmbVendedor.DisplayMember = "Nome";
            this.cmbVendedor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbVendedor.FormattingEnabled = true;
            this.cmbVendedor.Location = new System.Drawing.Point(74, 22);
            this.cmbVendedor.Name = "cmbVendedor";
            this.cmbVendedor.Size = new System.Drawing.Size(241, 23);
            this.cmbVendedor.TabIndex = 3;
            this.cmbVendedor.ValueMember = "Id";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "Vendedor";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(183, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "até";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Período";
            // 
            // btnGerar
            // 
            this.btnGerar.Image = Properties.Resources.report;
            this.btnGerar.Location = new System.Drawing.Point(235, 114);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(116, 23);
            this.btnGerar.TabIndex = 1;
            this.btnGerar.Text = "Gerar relatório";
            this.btnGerar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnGerar.UseVisualStyleBackColor = true;
            this.btnGerar.Click += new EventHandler(btnGerar_Click);
            // 
            // RelatorioComissaoVendedor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 150);
            this.Controls.Add(this.btnGerar);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RelatorioComissaoVendedor";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Relatório detalhado de comissão por vendedor";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
