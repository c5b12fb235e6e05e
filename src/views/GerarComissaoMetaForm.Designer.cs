namespace JalveNor.views
{
    partial class GerarComissaoMetaForm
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
            btnSelecionarPacote = new Button();
            txtPacote = new TextBox();
            label2 = new Label();
            toolStrip1 = new ToolStrip();
            btnSimular = new ToolStripButton();
            btnGerar = new ToolStripButton();
            txtDados = new TextBox();
            label1 = new Label();
            nstPorcentagemComissao = new NumericUpDown();
            lblPorcentagemComissao = new Label();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nstPorcentagemComissao).BeginInit();
            SuspendLayout();
            // 
            // btnSelecionarPacote
            // 
            btnSelecionarPacote.Image = Properties.Resources.folder;
            btnSelecionarPacote.ImageAlign = ContentAlignment.MiddleLeft;
            btnSelecionarPacote.Location = new Point(381, 51);
            btnSelecionarPacote.Name = "btnSelecionarPacote";
            btnSelecionarPacote.Padding = new Padding(3, 0, 3, 0);
            btnSelecionarPacote.Size = new Size(90, 23);
            btnSelecionarPacote.TabIndex = 13;
            btnSelecionarPacote.Text = "Selecionar";
            btnSelecionarPacote.TextAlign = ContentAlignment.MiddleRight;
            btnSelecionarPacote.UseVisualStyleBackColor = true;
            btnSelecionarPacote.Click += btnSelecionarPacote_Click;
            // 
            // txtPacote
            // 
            txtPacote.Enabled = false;
            txtPacote.Location = new Point(12, 51);
            txtPacote.Name = "txtPacote";
            txtPacote.ReadOnly = true;
            txtPacote.Size = new Size(363, 23);
            txtPacote.TabIndex = 12;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 33);
            label2.Name = "label2";
            label2.Size = new Size(43, 15);
            label2.TabIndex = 11;
            label2.Text = "Pacote";
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnSimular, btnGerar });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(486, 25);
            toolStrip1.TabIndex = 15;
            toolStrip1.Text = "toolStrip1";
            // 
            // btnSimular
            // 
            btnSimular.Image = Properties.Resources.lab_beaker_icon;
            btnSimular.ImageTransparentColor = Color.Magenta;
            btnSimular.Name = "btnSimular";
            btnSimular.Size = new Size(120, 22);
            btnSimular.Text = "Analisar e simular";
            btnSimular.Click += btnSimular_Click;
            // 
            // btnGerar
            // 
            btnGerar.Enabled = false;
            btnGerar.Image = Properties.Resources.money_dollar;
            btnGerar.ImageTransparentColor = Color.Magenta;
            btnGerar.Name = "btnGerar";
            btnGerar.Size = new Size(161, 22);
            btnGerar.Text = "Gerar Comissões de meta";
            btnGerar.Click += btnGerar_Click;
            // 
            // txtDados
            // 
            txtDados.Location = new Point(12, 100);
            txtDados.Multiline = true;
            txtDados.Name = "txtDados";
            txtDados.ReadOnly = true;
            txtDados.Size = new Size(459, 191);
            txtDados.TabIndex = 16;
            txtDados.TabStop = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 82);
            label1.Name = "label1";
            label1.Size = new Size(45, 15);
            label1.TabIndex = 17;
            label1.Text = "Análise";
            // 
            // nstPorcentagemComissao
            // 
            nstPorcentagemComissao.DecimalPlaces = 2;
            nstPorcentagemComissao.Enabled = false;
            nstPorcentagemComissao.Location = new Point(411, 297);
            nstPorcentagemComissao.Name = "nstPorcentagemComissao";
            nstPorcentagemComissao.Size = new Size(60, 23);
            nstPorcentagemComissao.TabIndex = 18;
            // 
            // lblPorcentagemComissao
            // 
            lblPorcentagemComissao.AutoSize = true;
            lblPorcentagemComissao.Location = new Point(145, 301);
            lblPorcentagemComissao.Name = "lblPorcentagemComissao";
            lblPorcentagemComissao.Size = new Size(260, 15);
            lblPorcentagemComissao.TabIndex = 19;
            lblPorcentagemComissao.Text = "Porcentagem da comissão por alcance de meta:";
            // 
            // GerarComissaoMetaForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(486, 330);
            Controls.Add(lblPorcentagemComissao);
            Controls.Add(nstPorcentagemComissao);
            Controls.Add(label1);
            Controls.Add(txtDados);
            Controls.Add(toolStrip1);
            Controls.Add(btnSelecionarPacote);
            Controls.Add(txtPacote);
            Controls.Add(label2);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "GerarComissaoMetaForm";
            ShowIcon = false;
            Text = "Gerar comissão por alcance de meta";
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nstPorcentagemComissao).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Button btnSelecionarPacote;
        private TextBox txtPacote;
        private Label label2;
        private ToolStrip toolStrip1;
        private ToolStripButton btnSimular;
        private ToolStripButton btnGerar;
        private TextBox txtDados;
        private Label label1;
        private NumericUpDown nstPorcentagemComissao;
        private Label lblPorcentagemComissao;
    }
}
