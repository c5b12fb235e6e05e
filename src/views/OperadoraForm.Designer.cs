namespace JalveNor.views
{
    partial class OperadoraForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperadoraForm));
            toolStrip1 = new ToolStrip();
            btnSalvar = new ToolStripButton();
            txtNome = new TextBox();
            groupBox1 = new GroupBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            nstInterno = new NumericUpDown();
            label4 = new Label();
            label5 = new Label();
            nstExterno = new NumericUpDown();
            toolStrip1.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nstInterno).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nstExterno).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnSalvar });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(361, 25);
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
            // txtNome
            // 
            txtNome.Location = new Point(13, 39);
            txtNome.Name = "txtNome";
            txtNome.Size = new Size(311, 23);
            txtNome.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(nstExterno);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(nstInterno);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(txtNome);
            groupBox1.Location = new Point(12, 28);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(337, 135);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(13, 21);
            label1.Name = "label1";
            label1.Size = new Size(40, 15);
            label1.TabIndex = 4;
            label1.Text = "Nome";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(13, 74);
            label2.Name = "label2";
            label2.Size = new Size(132, 15);
            label2.TabIndex = 5;
            label2.Text = "Comissão vend. interno";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(190, 74);
            label3.Name = "label3";
            label3.Size = new Size(134, 15);
            label3.TabIndex = 6;
            label3.Text = "Comissão vend. externo";
            // 
            // nstInterno
            // 
            nstInterno.DecimalPlaces = 1;
            nstInterno.Location = new Point(13, 92);
            nstInterno.Name = "nstInterno";
            nstInterno.Size = new Size(109, 23);
            nstInterno.TabIndex = 1;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(128, 94);
            label4.Name = "label4";
            label4.Size = new Size(17, 15);
            label4.TabIndex = 9;
            label4.Text = "%";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(305, 94);
            label5.Name = "label5";
            label5.Size = new Size(17, 15);
            label5.TabIndex = 11;
            label5.Text = "%";
            // 
            // nstExterno
            // 
            nstExterno.DecimalPlaces = 1;
            nstExterno.Location = new Point(190, 92);
            nstExterno.Name = "nstExterno";
            nstExterno.Size = new Size(109, 23);
            nstExterno.TabIndex = 2;
            // 
            // OperadoraForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(361, 175);
            Controls.Add(groupBox1);
            Controls.Add(toolStrip1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "OperadoraForm";
            ShowIcon = false;
            Text = "Operadora (vendas representadas)";
            FormClosing += OperadoraForm_FormClosing;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nstInterno).EndInit();
            ((System.ComponentModel.ISupportInitialize)nstExterno).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        public ToolStrip toolStrip1;
        private ToolStripButton btnSalvar;
        private TextBox txtNome;
        private GroupBox groupBox1;
        private NumericUpDown numericUpDown2;
        private NumericUpDown nstInterno;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label label5;
        private NumericUpDown nstExterno;
        private Label label4;
    }
}
