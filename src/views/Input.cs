/*
 * Collects one string from the user; the caller builds it with a prompt and a default, shows it,
 * then reads InputString.
 */
using System;

namespace JalveNor.views
{
    // Asks for one value: shows the prompt with the default in a text box; InputString holds what was confirmed.
    public partial class Input : Form
    {
        /// <summary>
        /// Set only by OK, so it stays null when the window is closed any other way.
        /// </summary>
        public string InputString;

        private Label lblPrompt;
        private TextBox txtValor;
        private Button btnOk;

        public Input(string prompt, string valorPadrao)
        {
            InitializeComponent();
            lblPrompt.Text = prompt;
            txtValor.Text = valorPadrao;
            Utils.ApplyToAllTextBoxes(this);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            InputString = txtValor.Text;
            Close();
        }

        private void InitializeComponent()
        {
            lblPrompt = new Label();
            txtValor = new TextBox();
            btnOk = new Button();
            SuspendLayout();
            // 
            // lblPrompt
            // 
            lblPrompt.AutoSize = true;
            lblPrompt.Location = new Point(12, 9);
            lblPrompt.Name = "lblPrompt";
            // 
            // txtValor
            // 
            txtValor.Location = new Point(12, 30);
            txtValor.Name = "txtValor";
            txtValor.Size = new Size(200, 23);
            txtValor.TabIndex = 0;
            // 
            // btnOk
            // 
            btnOk.Location = new Point(132, 62);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(80, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // Input
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(224, 97);
            Controls.Add(lblPrompt);
            Controls.Add(txtValor);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Input";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
