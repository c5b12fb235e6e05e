/*
 * Fills the supplier list with the active companies behind a blank first entry and shows the
 * forecast's values. Confirmar copies them back into the entity without saving and closes;
 * FormClosing then removes a forecast that still has no description from its package's list.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // Edits a package's expense forecast in place (PacoteForm saves it with the package); a new one starts "Pendente".
    public partial class PrevisaoDespesaForm : Form
    {
        PrevisaoDespesa entidade;

        public PrevisaoDespesaForm(PrevisaoDespesa ent)
        {
            InitializeComponent();
            entidade = ent;
            // The blank entry has Id 0, which confirming turns back into "no supplier".
            var fornecedores = new List<PessoaJuridica> { new PessoaJuridica { Nome = "" } };
            // Keeps every company whose Ativo is not false, sorted by name.
            fornecedores.AddRange(Utils.GetContext().PessoasJuridicas.Where(pj => pj.Ativo != false).OrderBy(pj => pj.Nome).ToList());
            cmbFornecedor.DataSource = fornecedores;
            cmbFornecedor.DisplayMember = "Nome";
            txtDescricao.Text = entidade.Descricao;
            nstValor.Value = entidade.Valor;
            // A date below the picker's MinDate, such as a new forecast's default date, would be
            // rejected by the picker, so today is shown instead.
            dtpVencimento.Value = entidade.DataVencimento < dtpVencimento.MinDate ? DateTime.Today : entidade.DataVencimento;
            if (entidade.Fornecedor != null) cmbFornecedor.SelectedItem = entidade.Fornecedor;
            Utils.ApplyToAllTextBoxes(this);
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtDescricao.Text.Trim().Length == 0)
                {
                    Utils.Alert("Preencha a descrição.");
                    return;
                }
                entidade.Descricao = txtDescricao.Text;
                entidade.Valor = nstValor.Value;
                // Only the date part is kept.
                entidade.DataVencimento = dtpVencimento.Value.Date;
                var fornecedor = (PessoaJuridica)cmbFornecedor.SelectedItem;
                entidade.Fornecedor = fornecedor.Id == 0 ? null : fornecedor;
                // Only a forecast with no status yet is set as pending; an existing status is
                // kept.
                if (entidade.Status == null) entidade.Status = "Pendente";
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        // A new forecast closed without its description is left out of the package.
        private void PrevisaoDespesaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Confirming always sets a non-blank description, so only a forecast closed before any
            // confirm can be removed here.
            if (entidade.Descricao == null) entidade.Pacote.PrevisaoDespesas.Remove(entidade);
        }
    }
}
