namespace JalveNor.views
{
    partial class AddLocalEmbarqueForm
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
            label2 = new Label();
            label18 = new Label();
            txtLocal = new TextBox();
            groupBox1 = new GroupBox();
            dtpDataHora = new DateTimePicker();
            cbxDataHoraIndefinido = new CheckBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // btnConfirmar
            // 
            btnConfirmar.Image = Properties.Resources.accept;
            btnConfirmar.ImageAlign = ContentAlignment.MiddleLeft;
            btnConfirmar.Location = new Point(279, 97);
            btnConfirmar.Name = "btnConfirmar";
            btnConfirmar.Size = new Size(93, 23);
            btnConfirmar.TabIndex = 2;
            btnConfirmar.Text = "      Confirmar";
            btnConfirmar.TextAlign = ContentAlignment.MiddleLeft;
            btnConfirmar.UseVisualStyleBackColor = true;
            btnConfirmar.Click += btnSalvar_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(24, 25);
            label2.Name = "label2";
            label2.Size = new Size(35, 15);
            label2.TabIndex = 4;
            label2.Text = "Local";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new Point(12, 57);
            label18.Name = "label18";
            label18.Size = new Size(47, 15);
            label18.TabIndex = 126;
            label18.Text = "Horário";
            // 
            // txtLocal
            // 
            txtLocal.Location = new Point(65, 22);
            txtLocal.Name = "txtLocal";
            txtLocal.Size = new Size(279, 23);
            txtLocal.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cbxDataHoraIndefinido);
            groupBox1.Controls.Add(dtpDataHora);
            groupBox1.Controls.Add(txtLocal);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label18);
            groupBox1.Location = new Point(12, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(360, 89);
            groupBox1.TabIndex = 127;
            groupBox1.TabStop = false;
            // 
            // dtpDataHora
            // 
            dtpDataHora.CustomFormat = "dd/MM/yyyy HH:mm";
            dtpDataHora.Format = DateTimePickerFormat.Custom;
            dtpDataHora.Location = new Point(65, 51);
            dtpDataHora.Name = "dtpDataHora";
            dtpDataHora.Size = new Size(128, 23);
            dtpDataHora.TabIndex = 127;
            // 
            // cbxDataHoraIndefinido
            // 
            cbxDataHoraIndefinido.AutoSize = true;
            cbxDataHoraIndefinido.Location = new Point(199, 53);
            cbxDataHoraIndefinido.Name = "cbxDataHoraIndefinido";
            cbxDataHoraIndefinido.Size = new Size(104, 19);
            cbxDataHoraIndefinido.TabIndex = 128;
            cbxDataHoraIndefinido.Text = "Indeterminado";
            cbxDataHoraIndefinido.UseVisualStyleBackColor = true;
            cbxDataHoraIndefinido.CheckedChanged += cbxDataHoraIndefinido_CheckedChanged;
            // 
            // AddLocalEmbarqueForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 128);
            Controls.Add(groupBox1);
            Controls.Add(btnConfirmar);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "AddLocalEmbarqueForm";
            ShowIcon = false;
            Text = "Local de Embarque";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        private Button btnConfirmar;
        private Label label2;
        private DateTimePicker dtpSaida;
        private Label label18;
        private TextBox txtDiarias;
        private TextBox txtLocal;
        private MaskedTextBox txtHorario;
        private GroupBox groupBox1;
        private DateTimePicker dtpDataHora;
        private CheckBox cbxDataHoraIndefinido;
    }
}
