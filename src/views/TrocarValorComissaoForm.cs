/*
 * Shows the commission's current value; saving needs a justification, writes a record of the old
 * and new value, time and user, sets the new value and saves the context. Closing reverts whatever
 * the context still holds pending, so leaving without saving drops the change.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // Changes a pending commission's value; the justification is appended to its Obs.
    public partial class TrocarValorComissaoForm : Form
    {
        private Comissao entidade;

        private ToolStrip toolStrip1;
        private ToolStripButton btnSalvar;
        private Label label1;
        private NumericUpDown nstValor;
        private Label label2;
        private TextBox txtJustificativa;

        public TrocarValorComissaoForm(Comissao ent)
        {
            InitializeComponent();
            entidade = ent;
            // The field's Maximum is 1,000,000; a larger commission value is rejected by the
            // control.
            nstValor.Value = entidade.Valor;
            Utils.ApplyToAllTextBoxes(this);
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (txtJustificativa.Text.Trim().Length == 0)
            {
                Utils.Alert("Preencha a justificativa.");
                return;
            }
            try
            {
                // Built before Valor changes so that it records the old value.
                string evento = "Valor alterado de " + Utils.FormatarMoeda(entidade.Valor) + " para " + Utils.FormatarMoeda(nstValor.Value) + " em " + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + " por " + Utils.UsuarioLogado.Nome + " Justificativa: " + txtJustificativa.Text;
                // A comma separates it from earlier text only when Obs is not empty; a null Obs
                // yields the record alone.
                entidade.Obs = entidade.Obs + (entidade.Obs?.Length > 0 ? ", " : "") + evento;
                entidade.Valor = nstValor.Value;
                Utils.GetContext().SaveChanges();
                Utils.Info("Salvo com sucesso!");
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void TrocarValorComissaoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs after a save too, when nothing should be left pending.
            Utils.RevertContext();
        }

        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            btnSalvar = new ToolStripButton();
            label1 = new Label();
            nstValor = new NumericUpDown();
            label2 = new Label();
            txtJustificativa = new TextBox();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nstValor).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnSalvar });
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Text = "toolStrip";
            // 
            // btnSalvar
            // 
            btnSalvar.Image = JalveNor.Properties.Resources.disk;
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Text = "Salvar";
            btnSalvar.Click += btnSalvar_Click;
            // 
            // label1 / nstValor
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 35);
            label1.Text = "Novo valor";
            nstValor.DecimalPlaces = 2;
            nstValor.Maximum = 1000000m;
            nstValor.Location = new Point(12, 53);
            nstValor.Name = "nstValor";
            nstValor.Size = new Size(120, 23);
            nstValor.TabIndex = 0;
            // 
            // label2 / txtJustificativa
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 82);
            label2.Text = "Justificativa";
            txtJustificativa.Location = new Point(12, 100);
            txtJustificativa.Multiline = true;
            txtJustificativa.Name = "txtJustificativa";
            txtJustificativa.Size = new Size(360, 90);
            txtJustificativa.TabIndex = 1;
            // 
            // TrocarValorComissaoForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 202);
            Controls.AddRange(new Control[] { txtJustificativa, label2, nstValor, label1, toolStrip1 });
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "TrocarValorComissaoForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Alterar valor da comissão";
            FormClosing += TrocarValorComissaoForm_FormClosing;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nstValor).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
