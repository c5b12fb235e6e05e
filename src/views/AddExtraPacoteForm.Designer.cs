namespace JalveNor.views
{
    partial class AddExtraPacoteForm
    {
        private void InitializeComponent()
        {
            label1 = new Label();
            txtTitulo = new TextBox();
            label2 = new Label();
            txtDescricao = new TextBox();
            label3 = new Label();
            nstPreco = new NumericUpDown();
            label4 = new Label();
            nstVagas = new NumericUpDown();
            btnSalvar = new Button();
            ((System.ComponentModel.ISupportInitialize)nstPreco).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nstVagas).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Text = "Título";
            txtTitulo.Location = new Point(90, 12);
            txtTitulo.Name = "txtTitulo";
            txtTitulo.Size = new Size(260, 23);
            label2.AutoSize = true;
            label2.Location = new Point(12, 44);
            label2.Text = "Descrição";
            txtDescricao.Location = new Point(90, 41);
            txtDescricao.Multiline = true;
            txtDescricao.Name = "txtDescricao";
            txtDescricao.Size = new Size(260, 60);
            label3.AutoSize = true;
            label3.Location = new Point(12, 110);
            label3.Text = "Preço";
            nstPreco.DecimalPlaces = 2;
            nstPreco.Maximum = 1000000;
            nstPreco.Location = new Point(90, 107);
            nstPreco.Name = "nstPreco";
            nstPreco.Size = new Size(120, 23);
            label4.AutoSize = true;
            label4.Location = new Point(12, 139);
            label4.Text = "Vagas (0 = ilimitado)";
            nstVagas.Maximum = 10000;
            nstVagas.Location = new Point(140, 136);
            nstVagas.Name = "nstVagas";
            nstVagas.Size = new Size(70, 23);
            btnSalvar.Image = Properties.Resources.accept;
            btnSalvar.ImageAlign = ContentAlignment.MiddleLeft;
            btnSalvar.Location = new Point(257, 168);
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Size = new Size(93, 23);
            btnSalvar.Text = "      Confirmar";
            btnSalvar.TextAlign = ContentAlignment.MiddleLeft;
            btnSalvar.Click += btnSalvar_Click;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(364, 203);
            Controls.AddRange(new Control[] { label1, txtTitulo, label2, txtDescricao, label3, nstPreco, label4, nstVagas, btnSalvar });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "AddExtraPacoteForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Extra";
            ((System.ComponentModel.ISupportInitialize)nstPreco).EndInit();
            ((System.ComponentModel.ISupportInitialize)nstVagas).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label1, label2, label3, label4;
        private TextBox txtTitulo, txtDescricao;
        private NumericUpDown nstPreco, nstVagas;
        private Button btnSalvar;
    }
}
