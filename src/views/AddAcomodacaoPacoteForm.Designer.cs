namespace JalveNor.views
{
    partial class AddAcomodacaoPacoteForm
    {
        private void InitializeComponent()
        {
            label1 = new Label();
            txtTitulo = new TextBox();
            label2 = new Label();
            dtpEntrada = new DateTimePicker();
            label3 = new Label();
            dtpSaida = new DateTimePicker();
            label4 = new Label();
            nstDiarias = new NumericUpDown();
            btnSalvar = new Button();
            ((System.ComponentModel.ISupportInitialize)nstDiarias).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Text = "Hotel/pousada";
            txtTitulo.Location = new Point(100, 12);
            txtTitulo.Name = "txtTitulo";
            txtTitulo.Size = new Size(250, 23);
            label2.AutoSize = true;
            label2.Location = new Point(12, 44);
            label2.Text = "Check-in";
            dtpEntrada.CustomFormat = "dd/MM/yyyy HH:mm";
            dtpEntrada.Format = DateTimePickerFormat.Custom;
            dtpEntrada.Location = new Point(100, 41);
            dtpEntrada.Name = "dtpEntrada";
            dtpEntrada.Size = new Size(128, 23);
            dtpEntrada.ValueChanged += dtp_ValueChanged;
            label3.AutoSize = true;
            label3.Location = new Point(12, 73);
            label3.Text = "Check-out";
            dtpSaida.CustomFormat = "dd/MM/yyyy HH:mm";
            dtpSaida.Format = DateTimePickerFormat.Custom;
            dtpSaida.Location = new Point(100, 70);
            dtpSaida.Name = "dtpSaida";
            dtpSaida.Size = new Size(128, 23);
            dtpSaida.ValueChanged += dtp_ValueChanged;
            label4.AutoSize = true;
            label4.Location = new Point(12, 102);
            label4.Text = "Diárias";
            nstDiarias.Location = new Point(100, 99);
            nstDiarias.Name = "nstDiarias";
            nstDiarias.Size = new Size(60, 23);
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
            Controls.AddRange(new Control[] { label1, txtTitulo, label2, dtpEntrada, label3, dtpSaida, label4, nstDiarias, btnSalvar });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "AddAcomodacaoPacoteForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Hotel/pousada";
            ((System.ComponentModel.ISupportInitialize)nstDiarias).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label1, label2, label3, label4;
        private TextBox txtTitulo;
        private DateTimePicker dtpEntrada, dtpSaida;
        private NumericUpDown nstDiarias;
        private Button btnSalvar;
    }
}
