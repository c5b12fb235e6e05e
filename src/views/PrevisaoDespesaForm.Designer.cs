namespace JalveNor.views
{
    partial class PrevisaoDespesaForm
    {
        private void InitializeComponent()
        {
            label1 = new Label();
            txtDescricao = new TextBox();
            label2 = new Label();
            nstValor = new NumericUpDown();
            label3 = new Label();
            dtpVencimento = new DateTimePicker();
            label4 = new Label();
            cmbFornecedor = new ComboBox();
            btnSalvar = new Button();
            ((System.ComponentModel.ISupportInitialize)nstValor).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Text = "Descrição";
            txtDescricao.Location = new Point(100, 12);
            txtDescricao.Name = "txtDescricao";
            txtDescricao.Size = new Size(250, 23);
            label2.AutoSize = true;
            label2.Location = new Point(12, 44);
            label2.Text = "Valor";
            nstValor.DecimalPlaces = 2;
            nstValor.Maximum = 10000000;
            nstValor.Location = new Point(100, 41);
            nstValor.Name = "nstValor";
            nstValor.Size = new Size(120, 23);
            label3.AutoSize = true;
            label3.Location = new Point(12, 73);
            label3.Text = "Vencimento";
            dtpVencimento.Format = DateTimePickerFormat.Short;
            dtpVencimento.Location = new Point(100, 70);
            dtpVencimento.Name = "dtpVencimento";
            dtpVencimento.Size = new Size(120, 23);
            label4.AutoSize = true;
            label4.Location = new Point(12, 102);
            label4.Text = "Fornecedor";
            cmbFornecedor.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFornecedor.Location = new Point(100, 99);
            cmbFornecedor.Name = "cmbFornecedor";
            cmbFornecedor.Size = new Size(250, 23);
            btnSalvar.Image = Properties.Resources.accept;
            btnSalvar.ImageAlign = ContentAlignment.MiddleLeft;
            btnSalvar.Location = new Point(257, 130);
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Size = new Size(93, 23);
            btnSalvar.Text = "      Confirmar";
            btnSalvar.TextAlign = ContentAlignment.MiddleLeft;
            btnSalvar.Click += btnSalvar_Click;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(364, 165);
            Controls.AddRange(new Control[] { label1, txtDescricao, label2, nstValor, label3, dtpVencimento, label4, cmbFornecedor, btnSalvar });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "PrevisaoDespesaForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Previsão de despesa";
            FormClosing += PrevisaoDespesaForm_FormClosing;
            ((System.ComponentModel.ISupportInitialize)nstValor).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label1, label2, label3, label4;
        private TextBox txtDescricao;
        private NumericUpDown nstValor;
        private DateTimePicker dtpVencimento;
        private ComboBox cmbFornecedor;
        private Button btnSalvar;
    }
}
