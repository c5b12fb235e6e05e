namespace JalveNor.views
{
    partial class OnibusPacoteForm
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
            label1 = new Label();
            btnModeloOnibus = new Button();
            txtModeloOnibus = new TextBox();
            btnConfirmar = new Button();
            txtIdentificacao = new TextBox();
            label4 = new Label();
            groupBox1 = new GroupBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(9, 20);
            label1.Name = "label1";
            label1.Size = new Size(103, 15);
            label1.TabIndex = 1;
            label1.Text = "Modelo de ônibus";
            // 
            // btnModeloOnibus
            // 
            btnModeloOnibus.Image = Properties.Resources.folder_magnify;
            btnModeloOnibus.ImageAlign = ContentAlignment.MiddleLeft;
            btnModeloOnibus.Location = new Point(369, 38);
            btnModeloOnibus.Name = "btnModeloOnibus";
            btnModeloOnibus.Size = new Size(89, 24);
            btnModeloOnibus.TabIndex = 1;
            btnModeloOnibus.Text = "Selecionar";
            btnModeloOnibus.TextAlign = ContentAlignment.MiddleRight;
            btnModeloOnibus.UseVisualStyleBackColor = true;
            btnModeloOnibus.Click += btnModeloOnibus_Click;
            // 
            // txtModeloOnibus
            // 
            txtModeloOnibus.Enabled = false;
            txtModeloOnibus.Location = new Point(9, 38);
            txtModeloOnibus.Name = "txtModeloOnibus";
            txtModeloOnibus.ReadOnly = true;
            txtModeloOnibus.Size = new Size(354, 23);
            txtModeloOnibus.TabIndex = 0;
            // 
            // btnConfirmar
            // 
            btnConfirmar.Image = Properties.Resources.accept;
            btnConfirmar.ImageAlign = ContentAlignment.MiddleLeft;
            btnConfirmar.Location = new Point(382, 152);
            btnConfirmar.Name = "btnConfirmar";
            btnConfirmar.Size = new Size(94, 24);
            btnConfirmar.TabIndex = 6;
            btnConfirmar.Text = "       Confirmar";
            btnConfirmar.TextAlign = ContentAlignment.MiddleLeft;
            btnConfirmar.UseVisualStyleBackColor = true;
            btnConfirmar.Click += btnSalvar_Click;
            // 
            // txtIdentificacao
            // 
            txtIdentificacao.Location = new Point(9, 89);
            txtIdentificacao.Name = "txtIdentificacao";
            txtIdentificacao.Size = new Size(100, 23);
            txtIdentificacao.TabIndex = 4;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(9, 71);
            label4.Name = "label4";
            label4.Size = new Size(75, 15);
            label4.TabIndex = 11;
            label4.Text = "Identificação";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txtModeloOnibus);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(txtIdentificacao);
            groupBox1.Controls.Add(btnModeloOnibus);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(464, 131);
            groupBox1.TabIndex = 12;
            groupBox1.TabStop = false;
            // 
            // OnibusPacoteForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(492, 191);
            Controls.Add(groupBox1);
            Controls.Add(btnConfirmar);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "OnibusPacoteForm";
            ShowIcon = false;
            Text = "Ônibus do pacote";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        private Label label1;
        private Button btnModeloOnibus;
        private TextBox txtModeloOnibus;
        private Button btnConfirmar;
        private TextBox txtIdentificacao;
        private Label label4;
        private GroupBox groupBox1;
    }
}
