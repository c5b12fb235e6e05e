/*
 * Edits a Despesa: the constructor loads the active categories, natures, cost centres, accounts
 * and creditors into combo boxes and shows the expense. Rateios are added and removed in memory
 * only, and the grid is rebound after each change. On save the fields are copied back; with a
 * parent PacoteForm the expense is passed to its AddDespesa, otherwise it is added if new and
 * SaveChanges is called on the shared context.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // An expense with its split (rateio) over cost centres and accounts. With a PacoteForm it goes to the package
    // (saved with it); else it is saved here.
    public partial class DespesaForm : Form
    {
        Despesa entidade;
        ILista lista;
        PacoteForm parentPacoteForm;

        public DespesaForm(Despesa ent, ILista lst, PacoteForm parent)
        {
            InitializeComponent();
            entidade = ent;
            lista = lst;
            parentPacoteForm = parent;
            var db = Utils.GetContext();
            cmbCategoria.DataSource = db.Categorias.Where(c => c.Ativo).OrderBy(c => c.Nome).ToList();
            cmbNatureza.DataSource = db.Naturezas.Where(n => n.Ativo).OrderBy(n => n.Nome).ToList();
            cmbCentroDeCusto.DataSource = db.CentrosDeCusto.Where(c => c.Ativo).OrderBy(c => c.Nome).ToList();
            cmbConta.DataSource = db.Contas.Where(c => c.Ativo).OrderBy(c => c.Nome).ToList();
            // Only a brand-new expense, with no Id and no launch date, is switched to active;
            // stored expenses keep their flag.
            if (entidade.Id == 0 && entidade.DataLancamento == DateTime.MinValue) entidade.Ativo = true;
            // Rateio add and remove need a list to work on, even for an expense loaded without
            // one.
            if (entidade.Rateios == null) entidade.Rateios = new List<Rateio>();
            // A date below the picker's MinDate, such as DateTime.MinValue on a new expense, would
            // throw, so today is shown instead.
            dtpData.Value = entidade.Data < dtpData.MinDate ? DateTime.Today : entidade.Data;
            cmbCategoria.SelectedItem = entidade.Categoria;
            cmbNatureza.SelectedItem = entidade.Natureza;
            rbPF.Checked = entidade.IsCredorPF;
            rbPJ.Checked = !entidade.IsCredorPF;
            // Setting the radios fires rbPF_CheckedChanged only when rbPF actually changes, so
            // this call makes sure the creditor list matches in either case.
            CarregarCredores();
            nstValor.Value = entidade.ValorTotal;
            cbxAtivo.Checked = entidade.Ativo;
            MostrarRateios();
            Utils.ApplyToAllTextBoxes(this);
        }

        /// <summary>
        /// Rebinds the creditor list to the kind chosen by rbPF: active Clientes for PF,
        /// PessoasJuridicas whose Ativo is not false for PJ. It then preselects the stored creditor
        /// of that kind, so switching kinds does not keep the previous selection.
        /// </summary>
        private void CarregarCredores()
        {
            if (rbPF.Checked)
            {
                cmbCredor.DisplayMember = "Nome";
                cmbCredor.DataSource = Utils.GetContext().Clientes.Where(c => c.Ativo).OrderBy(c => c.Nome).ToList();
                cmbCredor.SelectedItem = entidade.CredorPF;
            }
            else
            {
                cmbCredor.DisplayMember = "Nome";
                cmbCredor.DataSource = Utils.GetContext().PessoasJuridicas.Where(pj => pj.Ativo != false).OrderBy(pj => pj.Nome).ToList();
                cmbCredor.SelectedItem = entidade.CredorPJ;
            }
        }

        private void rbPF_CheckedChanged(object sender, EventArgs e) => CarregarCredores();

        private void MostrarRateios()
        {
            // A new list copy is bound each time, so the grid shows entidade.Rateios after every
            // change; the copy holds the same Rateio objects.
            dgvRateios.Bind(entidade.Rateios.ToList());
            Telas.OrganizarColunas(dgvRateios, Rateio.Exibir);
        }

        private void btnAddRateio_Click(object sender, EventArgs e)
        {
            if (cmbCentroDeCusto.SelectedItem == null || cmbConta.SelectedItem == null)
            {
                Utils.Alert("Selecione o centro de custo e a conta.");
                return;
            }
            // The new slice points back to this expense and is stored together with it, whether
            // through the package or SaveChanges here.
            entidade.Rateios.Add(new Rateio { Despesa = entidade, CentroDeCusto = (CentroDeCusto)cmbCentroDeCusto.SelectedItem, Conta = (Conta)cmbConta.SelectedItem, ValorFatia = nstFatia.Value });
            MostrarRateios();
        }

        private void btnRmvRateio_Click(object sender, EventArgs e)
        {
            if (dgvRateios.CurrentRow == null)
            {
                Utils.Alert("Selecione um item.");
                return;
            }
            // DataBoundItem is the very Rateio held in entidade.Rateios, because the bound copy
            // holds the same objects, so this removes it from the expense.
            entidade.Rateios.Remove((Rateio)dgvRateios.CurrentRow.DataBoundItem);
            MostrarRateios();
        }

        /// <summary>
        /// Category, nature and creditor are required; the first one missing stops the save with
        /// its own message.
        /// </summary>
        private bool Validar()
        {
            if (cmbCategoria.SelectedItem == null)
            {
                Utils.Alert("Selecione a categoria.");
                return false;
            }
            if (cmbNatureza.SelectedItem == null)
            {
                Utils.Alert("Selecione a natureza.");
                return false;
            }
            if (cmbCredor.SelectedItem == null)
            {
                Utils.Alert("Selecione o credor.");
                return false;
            }
            return true;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Validar())
                    return;
                entidade.Data = dtpData.Value.Date;
                entidade.Categoria = (Categoria)cmbCategoria.SelectedItem;
                entidade.Natureza = (Natureza)cmbNatureza.SelectedItem;
                entidade.IsCredorPF = rbPF.Checked;
                // Exactly one creditor is kept: the one of the chosen kind, while the other
                // reference is set to null.
                entidade.CredorPF = rbPF.Checked ? (Cliente)cmbCredor.SelectedItem : null;
                entidade.CredorPJ = rbPF.Checked ? null : (PessoaJuridica)cmbCredor.SelectedItem;
                entidade.ValorTotal = nstValor.Value;
                entidade.Ativo = cbxAtivo.Checked;
                // Launch date and author are filled only when empty, so re-saving an expense keeps
                // them.
                if (entidade.DataLancamento == DateTime.MinValue) entidade.DataLancamento = DateTime.Now;
                if (entidade.User == null) entidade.User = Utils.UsuarioLogado;

                // Within a package the expense is handed over and the form closes, without
                // SaveChanges, a success message or a list refresh.
                if (parentPacoteForm != null)
                {
                    parentPacoteForm.AddDespesa(entidade);
                    Close();
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                // An unsaved expense is added to the context; a stored one is saved with its
                // current values.
                if (entidade.Id == 0)
                    Utils.GetContext().Despesas.Add(entidade);
                Utils.GetContext().SaveChanges();
                Cursor.Current = Cursors.Default;
                Utils.Info("Salvo com sucesso!");
                if (lista != null)
                    lista.Refresh();
                Close();
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }
    }
}
