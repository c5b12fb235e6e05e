namespace JalveNor.views
{
    partial class ContaReceberForm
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
            btnSalvar = new System.Windows.Forms.ToolStripButton();
            label1 = new System.Windows.Forms.Label();
            txtVenda = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            nstValor = new System.Windows.Forms.NumericUpDown();
            label3 = new System.Windows.Forms.Label();
            dtpVencimento = new System.Windows.Forms.DateTimePicker();
            label4 = new System.Windows.Forms.Label();
            cmbFormaPagto = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            txtReferencia = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            txtObs = new System.Windows.Forms.TextBox();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nstValor).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnSalvar });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(424, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip";
            // 
            // btnSalvar
            // 
            btnSalvar.Image = Properties.Resources.disk;
            btnSalvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Size = new System.Drawing.Size(58, 22);
            btnSalvar.Text = "Salvar";
            btnSalvar.Click += new System.EventHandler(btnSalvar_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 34);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(97, 15);
            label1.Text = "Código da venda";
            // 
            // txtVenda
            // 
            txtVenda.Location = new System.Drawing.Point(12, 52);
            txtVenda.Name = "txtVenda";
            txtVenda.Size = new System.Drawing.Size(130, 23);
            txtVenda.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(148, 34);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(33, 15);
            label2.Text = "Valor";
            // 
            // nstValor
            // 
            nstValor.DecimalPlaces = 2;
            nstValor.Location = new System.Drawing.Point(148, 52);
            nstValor.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            nstValor.Name = "nstValor";
            nstValor.Size = new System.Drawing.Size(120, 23);
            nstValor.TabIndex = 2;
            nstValor.ThousandsSeparator = true;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(274, 34);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(68, 15);
            label3.Text = "Vencimento";
            // 
            // dtpVencimento
            // 
            dtpVencimento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpVencimento.Location = new System.Drawing.Point(274, 52);
            dtpVencimento.Name = "dtpVencimento";
            dtpVencimento.Size = new System.Drawing.Size(138, 23);
            dtpVencimento.TabIndex = 3;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 84);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(119, 15);
            label4.Text = "Forma de pagamento";
            // 
            // cmbFormaPagto
            // 
            cmbFormaPagto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbFormaPagto.Location = new System.Drawing.Point(12, 102);
            cmbFormaPagto.Name = "cmbFormaPagto";
            cmbFormaPagto.Size = new System.Drawing.Size(190, 23);
            cmbFormaPagto.TabIndex = 4;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(208, 84);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(65, 15);
            label5.Text = "Referência";
            // 
            // txtReferencia
            // 
            txtReferencia.Location = new System.Drawing.Point(208, 102);
            txtReferencia.MaxLength = 255;
            txtReferencia.Name = "txtReferencia";
            txtReferencia.Size = new System.Drawing.Size(204, 23);
            txtReferencia.TabIndex = 5;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(12, 134);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(74, 15);
            label6.Text = "Observações";
            // 
            // txtObs
            // 
            txtObs.Location = new System.Drawing.Point(12, 152);
            txtObs.Multiline = true;
            txtObs.Name = "txtObs";
            txtObs.Size = new System.Drawing.Size(400, 70);
            txtObs.TabIndex = 6;
            // 
            // ContaReceberForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(424, 234);
            Controls.Add(txtObs);
            Controls.Add(label6);
            Controls.Add(txtReferencia);
            Controls.Add(label5);
            Controls.Add(cmbFormaPagto);
            Controls.Add(label4);
            Controls.Add(dtpVencimento);
            Controls.Add(label3);
            Controls.Add(nstValor);
            Controls.Add(label2);
            Controls.Add(txtVenda);
            Controls.Add(label1);
            Controls.Add(toolStrip1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "ContaReceberForm";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Conta a receber";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(ContaReceberForm_FormClosing);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nstValor).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSalvar;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.TextBox txtVenda;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nstValor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpVencimento;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbFormaPagto;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtReferencia;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtObs;
    }
}
