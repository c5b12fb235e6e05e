namespace JalveNor.views
{
    partial class AddExtraPaxForm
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
            label18 = new Label();
            cmbPasseios = new ComboBox();
            txtPreco = new TextBox();
            label3 = new Label();
            groupBox1 = new GroupBox();
            label1 = new Label();
            txtDescricao = new TextBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // btnConfirmar
            // 
            btnConfirmar.Image = Properties.Resources.accept;
            btnConfirmar.ImageAlign = ContentAlignment.MiddleLeft;
            btnConfirmar.Location = new Point(210, 186);
            btnConfirmar.Name = "btnConfirmar";
            btnConfirmar.Size = new Size(91, 23);
            btnConfirmar.TabIndex = 3;
            btnConfirmar.Text = "      Confirmar";
            btnConfirmar.TextAlign = ContentAlignment.MiddleLeft;
            btnConfirmar.UseVisualStyleBackColor = true;
            btnConfirmar.Click += btnSalvar_Click;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new Point(31, 25);
            label18.Name = "label18";
            label18.Size = new Size(33, 15);
            label18.TabIndex = 126;
            label18.Text = "Extra";
            // 
            // cmbPasseios
            // 
            cmbPasseios.DisplayMember = "Titulo";
            cmbPasseios.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPasseios.FormattingEnabled = true;
            cmbPasseios.Location = new Point(70, 22);
            cmbPasseios.Name = "cmbPasseios";
            cmbPasseios.Size = new Size(213, 23);
            cmbPasseios.TabIndex = 0;
            cmbPasseios.SelectedIndexChanged += cmbExtras_SelectedIndexChanged;
            // 
            // txtPreco
            // 
            txtPreco.Enabled = false;
            txtPreco.Location = new Point(70, 141);
            txtPreco.Name = "txtPreco";
            txtPreco.ReadOnly = true;
            txtPreco.Size = new Size(102, 23);
            txtPreco.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(27, 144);
            label3.Name = "label3";
            label3.Size = new Size(37, 15);
            label3.TabIndex = 133;
            label3.Text = "Preço";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(txtDescricao);
            groupBox1.Controls.Add(cmbPasseios);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label18);
            groupBox1.Controls.Add(txtPreco);
            groupBox1.Location = new Point(12, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(289, 177);
            groupBox1.TabIndex = 134;
            groupBox1.TabStop = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(6, 54);
            label1.Name = "label1";
            label1.Size = new Size(58, 15);
            label1.TabIndex = 135;
            label1.Text = "Descrição";
            // 
            // txtDescricao
            // 
            txtDescricao.Enabled = false;
            txtDescricao.Location = new Point(70, 51);
            txtDescricao.Multiline = true;
            txtDescricao.Name = "txtDescricao";
            txtDescricao.ReadOnly = true;
            txtDescricao.ScrollBars = ScrollBars.Vertical;
            txtDescricao.Size = new Size(213, 84);
            txtDescricao.TabIndex = 134;
            // 
            // AddExtraPaxForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(313, 217);
            Controls.Add(groupBox1);
            Controls.Add(btnConfirmar);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "AddExtraPaxForm";
            ShowIcon = false;
            Text = "Extras";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        private Button btnConfirmar;
        private DateTimePicker dtpSaida;
        private Label label18;
        private TextBox txtDiarias;
        private ComboBox cmbPasseios;
        private TextBox txtPreco;
        private Label label3;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox txtDescricao;
    }
}
