namespace JalveNor.views
{
    partial class AddTipoQuartoForm
    {
        private void InitializeComponent()
        {
            label1 = new Label();
            txtTitulo = new TextBox();
            label2 = new Label();
            nstSolteiro = new NumericUpDown();
            label3 = new Label();
            nstCasal = new NumericUpDown();
            dgvTarifas = new DataGridView();
            colTitulo = new DataGridViewTextBoxColumn();
            colIncluir = new DataGridViewCheckBoxColumn();
            btnSalvar = new Button();
            ((System.ComponentModel.ISupportInitialize)nstSolteiro).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nstCasal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvTarifas).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Text = "Título";
            txtTitulo.Location = new Point(110, 12);
            txtTitulo.Name = "txtTitulo";
            txtTitulo.Size = new Size(210, 23);
            label2.AutoSize = true;
            label2.Location = new Point(12, 44);
            label2.Text = "Camas solteiro";
            nstSolteiro.Location = new Point(110, 41);
            nstSolteiro.Name = "nstSolteiro";
            nstSolteiro.Size = new Size(60, 23);
            label3.AutoSize = true;
            label3.Location = new Point(12, 73);
            label3.Text = "Camas casal";
            nstCasal.Location = new Point(110, 70);
            nstCasal.Name = "nstCasal";
            nstCasal.Size = new Size(60, 23);
            colTitulo.DataPropertyName = "Titulo";
            colTitulo.HeaderText = "Tarifa";
            colTitulo.Name = "Titulo";
            colTitulo.ReadOnly = true;
            colTitulo.Width = 200;
            colIncluir.DataPropertyName = "Incluir";
            colIncluir.HeaderText = "Incluir";
            colIncluir.Name = "Incluir";
            colIncluir.Width = 60;
            dgvTarifas.AllowUserToAddRows = false;
            dgvTarifas.AllowUserToDeleteRows = false;
            dgvTarifas.AutoGenerateColumns = false;
            dgvTarifas.Columns.AddRange(new DataGridViewColumn[] { colTitulo, colIncluir });
            dgvTarifas.Location = new Point(12, 101);
            dgvTarifas.Name = "dgvTarifas";
            dgvTarifas.RowHeadersVisible = false;
            dgvTarifas.Size = new Size(308, 130);
            btnSalvar.Image = Properties.Resources.accept;
            btnSalvar.ImageAlign = ContentAlignment.MiddleLeft;
            btnSalvar.Location = new Point(227, 239);
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Size = new Size(93, 23);
            btnSalvar.Text = "      Confirmar";
            btnSalvar.TextAlign = ContentAlignment.MiddleLeft;
            btnSalvar.Click += btnSalvar_Click;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(334, 274);
            Controls.AddRange(new Control[] { label1, txtTitulo, label2, nstSolteiro, label3, nstCasal, dgvTarifas, btnSalvar });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "AddTipoQuartoForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Tipo de quarto";
            ((System.ComponentModel.ISupportInitialize)nstSolteiro).EndInit();
            ((System.ComponentModel.ISupportInitialize)nstCasal).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvTarifas).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label1, label2, label3;
        private TextBox txtTitulo;
        private NumericUpDown nstSolteiro, nstCasal;
        private DataGridView dgvTarifas;
        private DataGridViewTextBoxColumn colTitulo;
        private DataGridViewCheckBoxColumn colIncluir;
        private Button btnSalvar;
    }
}
