/*
 * Lets the user pick one extra from the sale's package and hands it back to the calling sale form.
 * The constructor fills the combo from the package's extras, and picking an item shows its price
 * and description in read-only boxes. On confirm, the chosen Extra is stored in the single
 * VendaExtra made in the constructor and passed to the parent's AdicionarExtraPax before the form
 * closes.
 */
using JalveNor.model;

namespace JalveNor.views
{
    public partial class AddExtraPaxForm : Form
    {
        Venda venda;
        NovaVendaForm parent;
        VendaExtra entidade;

        public AddExtraPaxForm(Venda vend, NovaVendaForm parentForm)
        {
            InitializeComponent();
            venda = vend;
            parent = parentForm;
            entidade = new VendaExtra();
            CarregarCombos();
            Utils.ApplyToAllTextBoxes(this);
        }

        void CarregarCombos()
        {
            // Extras with Vagas 0 are always listed; others need VagasRestantes above 0, e.g.
            // Vagas 10 with 0 remaining is hidden.
            cmbPasseios.DataSource = venda.Pacote.Extras.Where(e => e.Vagas == 0 || e.VagasRestantes > 0).ToList();
        }

        bool Validar()
        {
            // Empty Text means nothing is selected, as when no extra passed the filter.
            if (cmbPasseios.Text.Length == 0)
            {
                Utils.Alert("Selecione o Extra.");
                return false;
            }

            return true;
        }

        void MontarEntidade()
        {
            entidade.Extra = (Extra)cmbPasseios.SelectedItem;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Validar())
                {
                    return;
                }

                MontarEntidade();
                // The parent gets this form's only VendaExtra. Close runs only if this call
                // succeeds; an exception keeps the form open and shows the error.
                parent.AdicionarExtraPax(entidade);
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void cmbExtras_SelectedIndexChanged(object sender, EventArgs e)
        {
            AtualizaDetalhes();
        }

        private void AtualizaDetalhes()
        {
            // Skips the cast below when nothing is selected, since SelectedItem would be null.
            if (cmbPasseios.Text.Length == 0)
            {
                return;
            }

            Extra pass = (Extra)cmbPasseios.SelectedItem;

            txtPreco.Text = pass.PrecoMoeda;
            txtDescricao.Text = pass.Descricao;
        }

        private void cmbPassagens_SelectedIndexChanged(object sender, EventArgs e)
        {
            AtualizaDetalhes();
        }
    }
}
