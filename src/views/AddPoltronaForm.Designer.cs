namespace JalveNor.views
{
    partial class AddPoltronaForm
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
            btnConfirmar = new Button();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            nstNumero = new NumericUpDown();
            nstFileira = new NumericUpDown();
            cbxLado = new ComboBox();
            cbxPosicao = new ComboBox();
            cbxTipo = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)nstNumero).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nstFileira).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Text = "Número";
            // 
            // nstNumero
            // 
            nstNumero.Location = new Point(80, 12);
            nstNumero.Maximum = 999;
            nstNumero.Minimum = 1;
            nstNumero.Name = "nstNumero";
            nstNumero.Size = new Size(69, 23);
            nstNumero.TabIndex = 0;
            nstNumero.Value = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 44);
            label2.Name = "label2";
            label2.Text = "Fileira";
            // 
            // nstFileira
            // 
            nstFileira.Location = new Point(80, 41);
            nstFileira.Maximum = 15;
            nstFileira.Minimum = 1;
            nstFileira.Name = "nstFileira";
            nstFileira.Size = new Size(69, 23);
            nstFileira.TabIndex = 1;
            nstFileira.Value = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 73);
            label3.Name = "label3";
            label3.Text = "Lado";
            // 
            // cbxLado
            // 
            cbxLado.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxLado.Items.AddRange(new object[] { "E - Esquerdo", "D - Direito" });
            cbxLado.Location = new Point(80, 70);
            cbxLado.Name = "cbxLado";
            cbxLado.Size = new Size(160, 23);
            cbxLado.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(12, 102);
            label4.Name = "label4";
            label4.Text = "Posição";
            // 
            // cbxPosicao
            // 
            cbxPosicao.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxPosicao.Items.AddRange(new object[] { "J - Janela", "C - Corredor" });
            cbxPosicao.Location = new Point(80, 99);
            cbxPosicao.Name = "cbxPosicao";
            cbxPosicao.Size = new Size(160, 23);
            cbxPosicao.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(12, 131);
            label5.Name = "label5";
            label5.Text = "Tipo";
            // 
            // cbxTipo
            // 
            cbxTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxTipo.Items.AddRange(new object[] { "CO - Convencional", "SL - Semi-leito", "LE - Leito", "LC - Leito-cama", "ES - Escada", "WC - Banheiro", "GE - Geladeira" });
            cbxTipo.Location = new Point(80, 128);
            cbxTipo.Name = "cbxTipo";
            cbxTipo.Size = new Size(160, 23);
            cbxTipo.TabIndex = 4;
            // 
            // btnConfirmar
            // 
            btnConfirmar.Image = Properties.Resources.accept;
            btnConfirmar.ImageAlign = ContentAlignment.MiddleLeft;
            btnConfirmar.Location = new Point(147, 165);
            btnConfirmar.Name = "btnConfirmar";
            btnConfirmar.Size = new Size(93, 23);
            btnConfirmar.TabIndex = 5;
            btnConfirmar.Text = "      Confirmar";
            btnConfirmar.TextAlign = ContentAlignment.MiddleLeft;
            btnConfirmar.UseVisualStyleBackColor = true;
            btnConfirmar.Click += btnSalvar_Click;
            // 
            // AddPoltronaForm
            // 
            AcceptButton = btnConfirmar;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(252, 200);
            Controls.AddRange(new Control[] { label1, nstNumero, label2, nstFileira, label3, cbxLado, label4, cbxPosicao, label5, cbxTipo, btnConfirmar });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "AddPoltronaForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Poltrona";
            ((System.ComponentModel.ISupportInitialize)nstNumero).EndInit();
            ((System.ComponentModel.ISupportInitialize)nstFileira).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Button btnConfirmar;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private NumericUpDown nstNumero;
        private NumericUpDown nstFileira;
        private ComboBox cbxLado;
        private ComboBox cbxPosicao;
        private ComboBox cbxTipo;
    }
}
