namespace JalveNor.views;

partial class ValeForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValeForm));
        toolStrip1 = new ToolStrip();
        btnSalvar = new ToolStripButton();
        groupBox1 = new GroupBox();
        label1 = new Label();
        txtCliente = new TextBox();
        btnCliente = new Button();
        label2 = new Label();
        nstValor = new NumericUpDown();
        cbxReembolsavel = new CheckBox();
        label3 = new Label();
        txtObs = new TextBox();
        toolStrip1.SuspendLayout();
        groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)nstValor).BeginInit();
        SuspendLayout();
        // 
        // toolStrip1
        // 
        toolStrip1.Items.AddRange(new ToolStripItem[] { btnSalvar });
        toolStrip1.Location = new Point(0, 0);
        toolStrip1.Name = "toolStrip1";
        toolStrip1.Size = new Size(473, 25);
        toolStrip1.TabIndex = 0;
        toolStrip1.Text = "toolStrip";
        // 
        // btnSalvar
        // 
        btnSalvar.Image = (Image)resources.GetObject("btnSalvar.Image");
        btnSalvar.ImageTransparentColor = Color.Magenta;
        btnSalvar.Name = "btnSalvar";
        btnSalvar.Size = new Size(58, 22);
        btnSalvar.Text = "Salvar";
        btnSalvar.Click += btnSalvar_Click;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(6, 19);
        label1.Name = "label1";
        label1.Text = "Cliente";
        // 
        // txtCliente
        // 
        txtCliente.Location = new Point(6, 37);
        txtCliente.Name = "txtCliente";
        txtCliente.ReadOnly = true;
        txtCliente.Size = new Size(336, 23);
        txtCliente.TabIndex = 0;
        // 
        // btnCliente
        // 
        btnCliente.Image = Properties.Resources.user;
        btnCliente.ImageAlign = ContentAlignment.MiddleLeft;
        btnCliente.Location = new Point(348, 37);
        btnCliente.Name = "btnCliente";
        btnCliente.Padding = new Padding(3, 0, 3, 0);
        btnCliente.Size = new Size(96, 23);
        btnCliente.TabIndex = 1;
        btnCliente.Text = "Selecionar";
        btnCliente.TextAlign = ContentAlignment.MiddleRight;
        btnCliente.Click += btnCliente_Click;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(6, 69);
        label2.Name = "label2";
        label2.Text = "Valor";
        // 
        // nstValor
        // 
        nstValor.DecimalPlaces = 2;
        nstValor.Location = new Point(6, 87);
        nstValor.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        nstValor.Name = "nstValor";
        nstValor.Size = new Size(120, 23);
        nstValor.TabIndex = 2;
        nstValor.ThousandsSeparator = true;
        // 
        // cbxReembolsavel
        // 
        cbxReembolsavel.AutoSize = true;
        cbxReembolsavel.Location = new Point(145, 89);
        cbxReembolsavel.Name = "cbxReembolsavel";
        cbxReembolsavel.TabIndex = 3;
        cbxReembolsavel.Text = "Reembolsável";
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new Point(6, 119);
        label3.Name = "label3";
        label3.Text = "Observações";
        // 
        // txtObs
        // 
        txtObs.Location = new Point(6, 137);
        txtObs.Multiline = true;
        txtObs.Name = "txtObs";
        txtObs.Size = new Size(438, 60);
        txtObs.TabIndex = 4;
        // 
        // groupBox1
        // 
        groupBox1.Controls.Add(label1);
        groupBox1.Controls.Add(txtCliente);
        groupBox1.Controls.Add(btnCliente);
        groupBox1.Controls.Add(label2);
        groupBox1.Controls.Add(nstValor);
        groupBox1.Controls.Add(cbxReembolsavel);
        groupBox1.Controls.Add(label3);
        groupBox1.Controls.Add(txtObs);
        groupBox1.Location = new Point(12, 28);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new Size(450, 208);
        groupBox1.TabIndex = 1;
        groupBox1.TabStop = false;
        // 
        // ValeForm
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(473, 246);
        Controls.Add(groupBox1);
        Controls.Add(toolStrip1);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        Name = "ValeForm";
        ShowIcon = false;
        Text = "Vale";
        FormClosing += ValeForm_FormClosing;
        toolStrip1.ResumeLayout(false);
        toolStrip1.PerformLayout();
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)nstValor).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private ToolStrip toolStrip1;
    private ToolStripButton btnSalvar;
    private GroupBox groupBox1;
    private Label label1;
    private TextBox txtCliente;
    private Button btnCliente;
    private Label label2;
    private NumericUpDown nstValor;
    private CheckBox cbxReembolsavel;
    private Label label3;
    private TextBox txtObs;
}
