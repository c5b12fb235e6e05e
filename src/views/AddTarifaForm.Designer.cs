namespace JalveNor.views
{
    partial class AddTarifaForm
    {
        private void InitializeComponent()
        {
            label1 = new Label();
            txtTitulo = new TextBox();
            label2 = new Label();
            cmbCategoria = new ComboBox();
            label3 = new Label();
            nstValorVista = new NumericUpDown();
            label4 = new Label();
            nstValorPrazo = new NumericUpDown();
            btnSalvar = new Button();
            ((System.ComponentModel.ISupportInitialize)nstValorVista).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nstValorPrazo).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Text = "Título";
            txtTitulo.Location = new Point(90, 12);
            txtTitulo.Name = "txtTitulo";
            txtTitulo.Size = new Size(230, 23);
            label2.AutoSize = true;
            label2.Location = new Point(12, 44);
            label2.Text = "Categoria";
            cmbCategoria.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCategoria.Items.AddRange(new object[] { "Adulto", "Criança", "Colo" });
            cmbCategoria.Location = new Point(90, 41);
            cmbCategoria.Name = "cmbCategoria";
            cmbCategoria.Size = new Size(120, 23);
            label3.AutoSize = true;
            label3.Location = new Point(12, 73);
            label3.Text = "À vista";
            nstValorVista.DecimalPlaces = 2;
            nstValorVista.Maximum = 1000000;
            nstValorVista.Location = new Point(90, 70);
            nstValorVista.Name = "nstValorVista";
            nstValorVista.Size = new Size(120, 23);
            label4.AutoSize = true;
            label4.Location = new Point(12, 102);
            label4.Text = "À prazo";
            nstValorPrazo.DecimalPlaces = 2;
            nstValorPrazo.Maximum = 1000000;
            nstValorPrazo.Location = new Point(90, 99);
            nstValorPrazo.Name = "nstValorPrazo";
            nstValorPrazo.Size = new Size(120, 23);
            btnSalvar.Image = Properties.Resources.accept;
            btnSalvar.ImageAlign = ContentAlignment.MiddleLeft;
            btnSalvar.Location = new Point(227, 130);
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Size = new Size(93, 23);
            btnSalvar.Text = "      Confirmar";
            btnSalvar.TextAlign = ContentAlignment.MiddleLeft;
            btnSalvar.Click += btnSalvar_Click;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(334, 165);
            Controls.AddRange(new Control[] { label1, txtTitulo, label2, cmbCategoria, label3, nstValorVista, label4, nstValorPrazo, btnSalvar });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "AddTarifaForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Tarifa";
            ((System.ComponentModel.ISupportInitialize)nstValorVista).EndInit();
            ((System.ComponentModel.ISupportInitialize)nstValorPrazo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label1, label2, label3, label4;
        private TextBox txtTitulo;
        private ComboBox cmbCategoria;
        private NumericUpDown nstValorVista, nstValorPrazo;
        private Button btnSalvar;
    }
}
