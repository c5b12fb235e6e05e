/*
 * Composes a standalone receipt. The button handler reads a template key from configuration,
 * fetches the template text with Utils.RetrieveTxtAmazon and builds a Portuguese sentence from the
 * form fields. It then fills the template's [TITULO], [REDACAO] and [GUID] placeholders and shows
 * the result in a ReportBrowser. The direction, received from or paid to, comes from the two radio
 * buttons, with "received" selected by default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalveNor.ReportViewer;

namespace JalveNor.views.fat;

public class ReciboAvulsoForm : Form
{
    private readonly IContainer components = null;

    private GroupBox groupBox1;

    private RadioButton rbtRecebemos;

    private RadioButton rbtPagamos;

    private Label label1;

    private Label label2;

    private Label label3;

    private Label label4;

    private Label label5;

    private TextBox txtNome;

    private TextBox txtDocumento;

    private TextBox txtFormaPagto;

    private TextBox txtReferencia;

    private NumericUpDown nstValor;

    private Button btnGerar;

    private DateTimePicker dtpData;

    private Label label6;

    public ReciboAvulsoForm()
    {
        InitializeComponent();
    }

    private void btnGerar_Click(object sender, EventArgs e)
    {
        try
        {
            // A missing or empty setting stops here with an error, before any template is fetched.
            string chaveModelo = Utils.GetConfig("MODELO_GENERICO_ASSINADO", throwExceptionOnNotFound: false);
            if (string.IsNullOrEmpty(chaveModelo))
            {
                Utils.Erro("Configuração de recibo avulso não encontrada.");
                return;
            }
            string html = Utils.RetrieveTxtAmazon(chaveModelo);
            // User text is HTML-encoded because it goes into the HTML template. Empty text stays
            // empty, so the later checks against "" still skip blank fields; whitespace-only text
            // counts as filled.
            string nome = System.Net.WebUtility.HtmlEncode(txtNome.Text);
            string documento = System.Net.WebUtility.HtmlEncode(txtDocumento.Text);
            decimal valor = nstValor.Value;
            DateTime date = dtpData.Value.Date;
            string formaPagto = System.Net.WebUtility.HtmlEncode(txtFormaPagto.Text);
            string referencia = System.Net.WebUtility.HtmlEncode(txtReferencia.Text);
            string redacao = "";
            // A new identifier is made on every click, so two receipts built from the same data
            // still differ in the [GUID] slot.
            string guid = Guid.NewGuid().ToString();
            string titulo = "RECIBO";
            if (rbtRecebemos.Checked)
            {
                redacao = "Recebemos de " + nome;
            }
            else
            {
                redacao = "Pagamos para " + nome;
            }
            if (documento != "")
            {
                redacao = redacao + ", documento " + documento + ", ";
            }
            // The amount appears twice: in digits with two decimals and spelled out by
            // Utils.EscreverValorPorExtenso.
            redacao = redacao + " a importância de R$ " + valor.ToString("N2") + " (" + Utils.EscreverValorPorExtenso(valor) + ")";
            if (referencia != "")
            {
                redacao = redacao + " referente a " + referencia;
            }
            if (formaPagto != "")
            {
                redacao = redacao + ", pagamento realizado em " + formaPagto;
            }
            // Reference, payment method and the dated closing line are appended in that order.
            // With only a name and an amount filled, the text is the direction clause, the amount
            // clause, a period, two line breaks and the fixed place name with the date.
            redacao = redacao + ".<br><br>Londrina, " + date.ToString("dd/MM/yyyy") + ".";
            // Replace substitutes every occurrence of each placeholder, so a template may repeat
            // them.
            html = html.Replace("[TITULO]", titulo).Replace("[REDACAO]", redacao).Replace("[GUID]", guid);
            // The browser is shown modeless, so this form stays open for further receipts.
            new ReportBrowser(html).Show();
        }
        catch (Exception ex)
        {
            // Also catches failures while reading the configuration or fetching the template.
            Utils.Erro("Erro ao gerar: " + ex.Message);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.rbtRecebemos = new System.Windows.Forms.RadioButton();
        this.rbtPagamos = new System.Windows.Forms.RadioButton();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.txtNome = new System.Windows.Forms.TextBox();
        this.txtDocumento = new System.Windows.Forms.TextBox();
        this.txtFormaPagto = new System.Windows.Forms.TextBox();
        this.txtReferencia = new System.Windows.Forms.TextBox();
        this.nstValor = new System.Windows.Forms.NumericUpDown();
        this.btnGerar = new System.Windows.Forms.Button();
        this.dtpData = new System.Windows.Forms.DateTimePicker();
        this.label6 = new System.Windows.Forms.Label();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.nstValor).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.rbtRecebemos);
        this.groupBox1.Controls.Add(this.rbtPagamos);
        this.groupBox1.Location = new System.Drawing.Point(12, 12);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(354, 49);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Tipo de recibo";
        // 
        // rbtRecebemos
        // 
        this.rbtRecebemos.AutoSize = true;
        this.rbtRecebemos.Checked = true;
        this.rbtRecebemos.Location = new System.Drawing.Point(25, 20);
        this.rbtRecebemos.Name = "rbtRecebemos";
        this.rbtRecebemos.Size = new System.Drawing.Size(135, 19);
        this.rbtRecebemos.TabIndex = 0;
        this.rbtRecebemos.TabStop = true;
        this.rbtRecebemos.Text = "A empresa recebe de";
        this.rbtRecebemos.UseVisualStyleBackColor = true;
        // 
        // rbtPagamos
        // 
        this.rbtPagamos.AutoSize = true;
        this.rbtPagamos.Location = new System.Drawing.Point(182, 20);
        this.rbtPagamos.Name = "rbtPagamos";
        this.rbtPagamos.Size = new System.Drawing.Size(136, 19);
        this.rbtPagamos.TabIndex = 1;
        this.rbtPagamos.Text = "A empresa paga para";
        this.rbtPagamos.UseVisualStyleBackColor = true;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 68);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(40, 15);
        this.label1.TabIndex = 1;
        this.label1.Text = "Nome";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(270, 68);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(70, 15);
        this.label2.TabIndex = 2;
        this.label2.Text = "Documento";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(185, 121);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(121, 15);
        this.label3.TabIndex = 3;
        this.label3.Text = "Forma de pagamento";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(12, 121);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(49, 15);
        this.label4.TabIndex = 4;
        this.label4.Text = "Valor R$";
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(12, 174);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(66, 15);
        this.label5.TabIndex = 5;
        this.label5.Text = "Referente a";
        // 
        // txtNome
        // 
        this.txtNome.Location = new System.Drawing.Point(12, 86);
        this.txtNome.Name = "txtNome";
        this.txtNome.Size = new System.Drawing.Size(252, 23);
        this.txtNome.TabIndex = 0;
        // 
        // txtDocumento
        // 
        this.txtDocumento.Location = new System.Drawing.Point(270, 86);
        this.txtDocumento.Name = "txtDocumento";
        this.txtDocumento.Size = new System.Drawing.Size(96, 23);
        this.txtDocumento.TabIndex = 1;
        // 
        // txtFormaPagto
        // 
        this.txtFormaPagto.Location = new System.Drawing.Point(185, 139);
        this.txtFormaPagto.Name = "txtFormaPagto";
        this.txtFormaPagto.Size = new System.Drawing.Size(181, 23);
        this.txtFormaPagto.TabIndex = 4;
        // 
        // txtReferencia
        // 
        this.txtReferencia.Location = new System.Drawing.Point(12, 192);
        this.txtReferencia.Multiline = true;
        this.txtReferencia.Name = "txtReferencia";
        this.txtReferencia.Size = new System.Drawing.Size(354, 96);
        this.txtReferencia.TabIndex = 5;
        // 
        // nstValor
        // 
        this.nstValor.DecimalPlaces = 2;
        this.nstValor.Location = new System.Drawing.Point(12, 139);
        this.nstValor.Maximum = new decimal(new int[] {100000000, 0, 0, 0});
        this.nstValor.Name = "nstValor";
        this.nstValor.Size = new System.Drawing.Size(80, 23);
        this.nstValor.TabIndex = 2;
        // 
        // btnGerar
        // 
        this.btnGerar.Location = new System.Drawing.Point(257, 303);
        this.btnGerar.Name = "btnGerar";
        this.btnGerar.Size = new System.Drawing.Size(109, 23);
        this.btnGerar.TabIndex = 6;
        this.btnGerar.Text = "Gerar recibo";
        this.btnGerar.UseVisualStyleBackColor = true;
        this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
        // 
        // dtpData
        // 
        this.dtpData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpData.Location = new System.Drawing.Point(98, 139);
        this.dtpData.Name = "dtpData";
        this.dtpData.Size = new System.Drawing.Size(81, 23);
        this.dtpData.TabIndex = 3;
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(98, 121);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(31, 15);
        this.label6.TabIndex = 13;
        this.label6.Text = "Data";
        // 
        // ReciboAvulsoForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(382, 336);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.dtpData);
        this.Controls.Add(this.btnGerar);
        this.Controls.Add(this.nstValor);
        this.Controls.Add(this.txtReferencia);
        this.Controls.Add(this.txtFormaPagto);
        this.Controls.Add(this.txtDocumento);
        this.Controls.Add(this.txtNome);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.groupBox1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ReciboAvulsoForm";
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Recibo avulso";
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.nstValor).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
