namespace JalveNor.views
{
    partial class AgenteForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgenteForm));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            btnSalvar = new System.Windows.Forms.ToolStripButton();
            txtTitulo = new System.Windows.Forms.TextBox();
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
            toolStrip1.Size = new System.Drawing.Size(347, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip";
            // 
            // btnSalvar
            // 
            btnSalvar.Image = (System.Drawing.Image)resources.GetObject("btnSalvar.Image");
            btnSalvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Size = new System.Drawing.Size(58, 22);
            btnSalvar.Text = "Salvar";
            btnSalvar.Click += new System.EventHandler(btnSalvar_Click);
            // 
            // txtTitulo
            // 
            txtTitulo.Location = new System.Drawing.Point(11, 22);
            txtTitulo.Name = "txtTitulo";
            txtTitulo.Size = new System.Drawing.Size(290, 23);
            txtTitulo.TabIndex = 3;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txtTitulo);
            groupBox1.Location = new System.Drawing.Point(12, 28);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(314, 60);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "Nome";
            // 
            // AgenteForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(347, 101);
            Controls.Add(groupBox1);
            Controls.Add(toolStrip1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "AgenteForm";
            ShowIcon = false;
            Text = "Agente parceiro";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(AgenteForm_FormClosing);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSalvar;
        private System.Windows.Forms.TextBox txtTitulo;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
