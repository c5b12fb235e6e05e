namespace JalveNor.views
{
    partial class MigrarPoltronasForm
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
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            cmbOnibusRetirar = new System.Windows.Forms.ComboBox();
            cmbOnibusAdicionar = new System.Windows.Forms.ComboBox();
            lstRetirar = new System.Windows.Forms.ListBox();
            lstAdicionar = new System.Windows.Forms.ListBox();
            btnTransfere = new System.Windows.Forms.Button();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            btnConfirmar = new System.Windows.Forms.ToolStripButton();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 32);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(112, 15);
            label1.TabIndex = 0;
            label1.Text = "Ônibus onde retirar:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(343, 32);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(130, 15);
            label2.TabIndex = 1;
            label2.Text = "Ônibus onde adicionar:";
            // 
            // cmbOnibusRetirar
            // 
            cmbOnibusRetirar.DisplayMember = "MostraResumo";
            cmbOnibusRetirar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbOnibusRetirar.FormattingEnabled = true;
            cmbOnibusRetirar.Location = new System.Drawing.Point(12, 50);
            cmbOnibusRetirar.Name = "cmbOnibusRetirar";
            cmbOnibusRetirar.Size = new System.Drawing.Size(290, 23);
            cmbOnibusRetirar.TabIndex = 0;
            cmbOnibusRetirar.SelectedIndexChanged += new System.EventHandler(cmbOnibusRetirar_SelectedIndexChanged);
            // 
            // cmbOnibusAdicionar
            // 
            cmbOnibusAdicionar.DisplayMember = "MostraResumo";
            cmbOnibusAdicionar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbOnibusAdicionar.FormattingEnabled = true;
            cmbOnibusAdicionar.Location = new System.Drawing.Point(343, 50);
            cmbOnibusAdicionar.Name = "cmbOnibusAdicionar";
            cmbOnibusAdicionar.Size = new System.Drawing.Size(290, 23);
            cmbOnibusAdicionar.TabIndex = 1;
            cmbOnibusAdicionar.SelectedIndexChanged += new System.EventHandler(cmbOnibusAdicionar_SelectedIndexChanged);
            // 
            // lstRetirar
            // 
            lstRetirar.DisplayMember = "DadosExibir";
            lstRetirar.FormattingEnabled = true;
            lstRetirar.ItemHeight = 15;
            lstRetirar.Location = new System.Drawing.Point(12, 79);
            lstRetirar.Name = "lstRetirar";
            lstRetirar.Size = new System.Drawing.Size(290, 334);
            lstRetirar.TabIndex = 2;
            // 
            // lstAdicionar
            // 
            lstAdicionar.DisplayMember = "DadosExibir";
            lstAdicionar.FormattingEnabled = true;
            lstAdicionar.ItemHeight = 15;
            lstAdicionar.Location = new System.Drawing.Point(343, 79);
            lstAdicionar.Name = "lstAdicionar";
            lstAdicionar.Size = new System.Drawing.Size(290, 334);
            lstAdicionar.TabIndex = 3;
            // 
            // btnTransfere
            // 
            btnTransfere.Image = JalveNor.Properties.Resources.arrow_right;
            btnTransfere.Location = new System.Drawing.Point(308, 218);
            btnTransfere.Name = "btnTransfere";
            btnTransfere.Size = new System.Drawing.Size(29, 23);
            btnTransfere.TabIndex = 4;
            btnTransfere.UseVisualStyleBackColor = true;
            btnTransfere.Click += new System.EventHandler(btnTransfere_Click);
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnConfirmar });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(647, 25);
            toolStrip1.TabIndex = 8;
            toolStrip1.Text = "toolStrip1";
            // 
            // btnConfirmar
            // 
            btnConfirmar.Image = JalveNor.Properties.Resources.accept;
            btnConfirmar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnConfirmar.Name = "btnConfirmar";
            btnConfirmar.Size = new System.Drawing.Size(81, 22);
            btnConfirmar.Text = "Confirmar";
            btnConfirmar.Click += new System.EventHandler(btnConfirmar_Click);
            // 
            // MigrarPoltronasForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(647, 429);
            Controls.Add(toolStrip1);
            Controls.Add(btnTransfere);
            Controls.Add(lstAdicionar);
            Controls.Add(lstRetirar);
            Controls.Add(cmbOnibusAdicionar);
            Controls.Add(cmbOnibusRetirar);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "MigrarPoltronasForm";
            Text = "Ferramenta de Migração de Poltronas";
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbOnibusRetirar;
        private System.Windows.Forms.ComboBox cmbOnibusAdicionar;
        private System.Windows.Forms.ListBox lstRetirar;
        private System.Windows.Forms.ListBox lstAdicionar;
        private System.Windows.Forms.Button btnTransfere;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnConfirmar;
    }
}
