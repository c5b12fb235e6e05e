/*
 * Shows the given Extra's fields and writes them back only on Salvar with a non-blank title. It
 * then passes the same object to PacoteForm.AddExtra and closes; a blank title only raises an
 * alert and leaves the Extra unchanged.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // An extra of the package (tour, ticket...): price and places (0 = unlimited).
    public partial class AddExtraPacoteForm : Form
    {
        Extra entidade;
        PacoteForm parentPacoteForm;

        public AddExtraPacoteForm(Extra ent, PacoteForm parent)
        {
            InitializeComponent();
            entidade = ent;
            parentPacoteForm = parent;
            txtTitulo.Text = entidade.Titulo;
            txtDescricao.Text = entidade.Descricao;
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum and
            // Maximum, so a stored price or places count beyond the designer's range stops the
            // form from opening.
            nstPreco.Value = entidade.Preco;
            nstVagas.Value = entidade.Vagas;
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
                entidade.Descricao = txtDescricao.Text;
                entidade.Preco = nstPreco.Value;
                entidade.Vagas = Convert.ToInt32(nstVagas.Value);
                parentPacoteForm.AddExtra(entidade);
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }
    }
}
