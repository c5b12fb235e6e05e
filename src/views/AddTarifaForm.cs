/*
 * Fields come from the given TipoTarifa and are written back on Salvar when the title is
 * non-blank; the object is then handed to PacoteForm.AddTarifa.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // A fare of the package (PacoteForm's fares tab): title, category, cash and term prices.
    public partial class AddTarifaForm : Form
    {
        TipoTarifa entidade;
        PacoteForm parentPacoteForm;

        public AddTarifaForm(TipoTarifa ent, PacoteForm parent)
        {
            InitializeComponent();
            entidade = ent;
            parentPacoteForm = parent;
            txtTitulo.Text = entidade.Titulo;
            // Categoria is used as the combo's index, so the item order in cmbCategoria must
            // follow the category numbers; a number past the last item throws
            // ArgumentOutOfRangeException.
            cmbCategoria.SelectedIndex = entidade.Categoria;
            nstValorVista.Value = entidade.ValorVista;
            nstValorPrazo.Value = entidade.ValorPrazo;
            Utils.ApplyToAllTextBoxes(this);
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtTitulo.Text.Trim().Length == 0)
                {
                    Utils.Alert("Preencha o título.");
                    return;
                }
                entidade.Titulo = txtTitulo.Text;
                // With no category chosen, SelectedIndex is -1, and that is what gets stored.
                entidade.Categoria = cmbCategoria.SelectedIndex;
                entidade.ValorVista = nstValorVista.Value;
                entidade.ValorPrazo = nstValorPrazo.Value;
                parentPacoteForm.AddTarifa(entidade);
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }
    }
}
