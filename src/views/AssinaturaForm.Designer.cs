namespace JalveNor.views
{
    partial class AssinaturaForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssinaturaForm));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            btnSalvar = new System.Windows.Forms.ToolStripButton();
            dtpDataSolicitacao = new System.Windows.Forms.DateTimePicker();
            label3 = new System.Windows.Forms.Label();
            dtpExpira = new System.Windows.Forms.DateTimePicker();
            cbxExpira = new System.Windows.Forms.CheckBox();
            btnClientePF = new System.Windows.Forms.Button();
            txtCliente = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            btnSelecionarArquivo = new System.Windows.Forms.Button();
            txtArquivo = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            cbxEmail = new System.Windows.Forms.CheckBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            toolStrip1.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnSalvar });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(473, 25);
            toolStrip1.TabIndex = 4;
            toolStrip1.Text = "toolStrip";
            // 
            // btnSalvar
            // 
            btnSalvar.Image = (System.Drawing.Image)resources.GetObject("btnSalvar.Image");
            btnSalvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Size = new System.Drawing.Size(58, 22);
            btnSalvar.Text = "Salvar";
            btnSalvar.Click += btnSalvar_Click;
            // 
            // dtpDataSolicitacao
            // 
            dtpDataSolicitacao.Enabled = false;
            dtpDataSolicitacao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpDataSolicitacao.Location = new System.Drawing.Point(6, 34);
            dtpDataSolicitacao.Name = "dtpDataSolicitacao";
            dtpDataSolicitacao.Size = new System.Drawing.Size(106, 23);
            dtpDataSolicitacao.TabIndex = 0;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(6, 16);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(106, 15);
            label3.TabIndex = 4;
            label3.Text = "Data da solicitação";
            // 
            // dtpExpira
            // 
            dtpExpira.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpExpira.Location = new System.Drawing.Point(131, 34);
            dtpExpira.Name = "dtpExpira";
            dtpExpira.Size = new System.Drawing.Size(106, 23);
            dtpExpira.TabIndex = 131;
            // 
            // cbxExpira
            // 
            cbxExpira.AutoSize = true;
            cbxExpira.Checked = true;
            cbxExpira.CheckState = System.Windows.Forms.CheckState.Checked;
            cbxExpira.Location = new System.Drawing.Point(131, 15);
            cbxExpira.Name = "cbxExpira";
            cbxExpira.Size = new System.Drawing.Size(83, 19);
            cbxExpira.TabIndex = 133;
            cbxExpira.Text = "Data limite";
            cbxExpira.UseVisualStyleBackColor = true;
            cbxExpira.CheckedChanged += cbxExpira_CheckedChanged;
            // 
            // btnClientePF
            // 
            btnClientePF.Image = JalveNor.Properties.Resources.user;
            btnClientePF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnClientePF.Location = new System.Drawing.Point(348, 94);
            btnClientePF.Name = "btnClientePF";
            btnClientePF.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            btnClientePF.Size = new System.Drawing.Size(96, 23);
            btnClientePF.TabIndex = 136;
            btnClientePF.Text = "Selecionar";
            btnClientePF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnClientePF.UseVisualStyleBackColor = true;
            btnClientePF.Click += btnClientePF_Click;
            // 
            // txtCliente
            // 
            txtCliente.Enabled = false;
            txtCliente.Location = new System.Drawing.Point(6, 94);
            txtCliente.Name = "txtCliente";
            txtCliente.ReadOnly = true;
            txtCliente.Size = new System.Drawing.Size(336, 23);
            txtCliente.TabIndex = 135;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 76);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(106, 15);
            label1.TabIndex = 134;
            label1.Text = "Cliente (solicitado)";
            // 
            // btnSelecionarArquivo
            // 
            btnSelecionarArquivo.Image = JalveNor.Properties.Resources.folder;
            btnSelecionarArquivo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSelecionarArquivo.Location = new System.Drawing.Point(348, 148);
            btnSelecionarArquivo.Name = "btnSelecionarArquivo";
            btnSelecionarArquivo.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            btnSelecionarArquivo.Size = new System.Drawing.Size(96, 23);
            btnSelecionarArquivo.TabIndex = 139;
            btnSelecionarArquivo.Text = "Selecionar";
            btnSelecionarArquivo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSelecionarArquivo.UseVisualStyleBackColor = true;
            btnSelecionarArquivo.Click += button1_Click;
            // 
            // txtArquivo
            // 
            txtArquivo.Enabled = false;
            txtArquivo.Location = new System.Drawing.Point(6, 148);
            txtArquivo.Name = "txtArquivo";
            txtArquivo.ReadOnly = true;
            txtArquivo.Size = new System.Drawing.Size(336, 23);
            txtArquivo.TabIndex = 138;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 130);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(146, 15);
            label2.TabIndex = 137;
            label2.Text = "Arquivo (documento PDF)";
            // 
            // cbxEmail
            // 
            cbxEmail.AutoSize = true;
            cbxEmail.Location = new System.Drawing.Point(255, 37);
            cbxEmail.Name = "cbxEmail";
            cbxEmail.Size = new System.Drawing.Size(189, 19);
            cbxEmail.TabIndex = 140;
            cbxEmail.Text = "Notificar solicitação por e-mail";
            cbxEmail.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(dtpDataSolicitacao);
            groupBox1.Controls.Add(cbxEmail);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(btnSelecionarArquivo);
            groupBox1.Controls.Add(dtpExpira);
            groupBox1.Controls.Add(txtArquivo);
            groupBox1.Controls.Add(cbxExpira);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(btnClientePF);
            groupBox1.Controls.Add(txtCliente);
            groupBox1.Location = new System.Drawing.Point(12, 28);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(450, 179);
            groupBox1.TabIndex = 141;
            groupBox1.TabStop = false;
            // 
            // AssinaturaForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(473, 217);
            Controls.Add(groupBox1);
            Controls.Add(toolStrip1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "AssinaturaForm";
            ShowIcon = false;
            Text = "Solicitar assinatura digital";
            FormClosing += AssinaturaForm_FormClosing;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSalvar;
        private System.Windows.Forms.DateTimePicker dtpDataSolicitacao;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpExpira;
        private System.Windows.Forms.CheckBox cbxExpira;
        private System.Windows.Forms.Button btnClientePF;
        private System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSelecionarArquivo;
        private System.Windows.Forms.TextBox txtArquivo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbxEmail;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
