namespace JalveNor.views
{
    partial class SubpagamentoList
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
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            btnAdicionar = new System.Windows.Forms.ToolStripButton();
            btnRemover = new System.Windows.Forms.ToolStripButton();
            label1 = new System.Windows.Forms.Label();
            nstValor = new System.Windows.Forms.NumericUpDown();
            label2 = new System.Windows.Forms.Label();
            txtObs = new System.Windows.Forms.TextBox();
            dgv = new System.Windows.Forms.DataGridView();
            lblResumo = new System.Windows.Forms.Label();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nstValor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnAdicionar, btnRemover });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(484, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip";
            // 
            // btnAdicionar
            // 
            btnAdicionar.Image = Properties.Resources.add;
            btnAdicionar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnAdicionar.Name = "btnAdicionar";
            btnAdicionar.Size = new System.Drawing.Size(78, 22);
            btnAdicionar.Text = "Adicionar";
            btnAdicionar.Click += new System.EventHandler(btnAdicionar_Click);
            // 
            // btnRemover
            // 
            btnRemover.Image = Properties.Resources.delete;
            btnRemover.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnRemover.Name = "btnRemover";
            btnRemover.Size = new System.Drawing.Size(74, 22);
            btnRemover.Text = "Remover";
            btnRemover.Click += new System.EventHandler(btnRemover_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 34);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(33, 15);
            label1.Text = "Valor";
            // 
            // nstValor
            // 
            nstValor.DecimalPlaces = 2;
            nstValor.Location = new System.Drawing.Point(12, 52);
            nstValor.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            nstValor.Name = "nstValor";
            nstValor.Size = new System.Drawing.Size(120, 23);
            nstValor.TabIndex = 1;
            nstValor.ThousandsSeparator = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(138, 34);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(74, 15);
            label2.Text = "Observações";
            // 
            // txtObs
            // 
            txtObs.Location = new System.Drawing.Point(138, 52);
            txtObs.MaxLength = 255;
            txtObs.Name = "txtObs";
            txtObs.Size = new System.Drawing.Size(334, 23);
            txtObs.TabIndex = 2;
            // 
            // dgv
            // 
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgv.Location = new System.Drawing.Point(12, 84);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new System.Drawing.Size(460, 180);
            dgv.TabIndex = 3;
            // 
            // lblResumo
            // 
            lblResumo.AutoSize = true;
            lblResumo.Location = new System.Drawing.Point(12, 272);
            lblResumo.Name = "lblResumo";
            lblResumo.Size = new System.Drawing.Size(0, 15);
            // 
            // SubpagamentoList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(484, 296);
            Controls.Add(lblResumo);
            Controls.Add(dgv);
            Controls.Add(txtObs);
            Controls.Add(label2);
            Controls.Add(nstValor);
            Controls.Add(label1);
            Controls.Add(toolStrip1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "SubpagamentoList";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Pagamentos parciais";
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nstValor).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdicionar;
        private System.Windows.Forms.ToolStripButton btnRemover;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nstValor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtObs;
        public System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Label lblResumo;
    }
}
