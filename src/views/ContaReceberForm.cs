/*
 * Binds a ContaReceber to the form's controls and, on save, validates the input, copies it back
 * and persists it through the shared context from Utils.GetContext. The path is the constructor
 * filling the controls, then btnSalvar_Click running Validar, MontarEntidade, an Add only for a
 * new record, and SaveChanges. Every close, including the one after a successful save, calls
 * Utils.RevertContext.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // A receivable of a sale: new (added to the sale typed by its code) or, through ContaReceberEditarForm, edited in place.
    public partial class ContaReceberForm : Form
    {
        protected ContaReceber entidade;
        private ILista lista;

        public ContaReceberForm(ContaReceber ent, ILista lst = null)
        {
            InitializeComponent();
            entidade = ent;
            lista = lst;
            // The payment options come from the FORMAS_PAGTO_NORMAL setting, split at ';', so a
            // setting of "A;B" gives two items.
            cmbFormaPagto.Items.AddRange(Utils.StringToLista(Utils.GetConfig("FORMAS_PAGTO_NORMAL"), ';').ToArray());
            // A stored form of payment that is no longer in the setting is appended, so the record
            // can still show it and save it unchanged.
            if (entidade.FormaPagamento != null && !cmbFormaPagto.Items.Contains(entidade.FormaPagamento))
                cmbFormaPagto.Items.Add(entidade.FormaPagamento);
            cmbFormaPagto.SelectedItem = entidade.FormaPagamento;
            // A null or unmatched FormaPagamento leaves no selection, so a new receivable starts
            // on the first configured option.
            if (cmbFormaPagto.SelectedIndex < 0)
                cmbFormaPagto.SelectedIndex = 0;
            txtVenda.Text = entidade.Venda?.Cod;
            nstValor.Value = entidade.ValorCobrado;
            // DateTime.MinValue marks a due date never set; it is skipped because it lies below
            // the picker's MinDate and the assignment would throw.
            if (entidade.DataVencimento != DateTime.MinValue)
                dtpVencimento.Value = entidade.DataVencimento;
            txtReferencia.Text = entidade.Referencia;
            txtObs.Text = entidade.Obs;
            Utils.ApplyToAllTextBoxes(this);
        }

        private bool Validar()
        {
            // The sale is looked up only for an unsaved receivable; an edited one keeps its Venda.
            if (entidade.Id == 0)
            {
                var cod = txtVenda.Text.Trim();
                // All active sales are loaded and the code is compared in memory; with duplicate
                // codes the first match wins.
                entidade.Venda = Utils.GetContext().Vendas.Where(v => v.Ativo).ToList().FirstOrDefault(v => v.Cod == cod);
                if (entidade.Venda == null)
                {
                    Utils.Alert("Venda não encontrada.");
                    return false;
                }
            }
            // The control's minimum is zero, so this blocks the untouched default of 0.00.
            if (nstValor.Value <= 0)
            {
                Utils.Alert("Preencha o valor.");
                return false;
            }
            return true;
        }

        private void MontarEntidade()
        {
            entidade.ValorCobrado = nstValor.Value;
            // Only the date part is stored, so a picker value carrying a time of day saves as
            // midnight.
            entidade.DataVencimento = dtpVencimento.Value.Date;
            entidade.FormaPagamento = cmbFormaPagto.Text;
            entidade.Referencia = txtReferencia.Text;
            entidade.Obs = txtObs.Text;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Validar()) return;
                MontarEntidade();

                Cursor.Current = Cursors.WaitCursor;
                bool nova = entidade.Id == 0;
                if (nova)
                {
                    // Guid and DataLancamento are set only on the first save, so edits keep their
                    // original values.
                    entidade.Guid = Guid.NewGuid();
                    entidade.DataLancamento = DateTime.Now;
                    Utils.GetContext().ContasReceber.Add(entidade);
                }
                Utils.GetContext().SaveChanges();
                Cursor.Current = Cursors.Default;

                Utils.Info("Salvo com sucesso!");
                if (lista != null)
                    lista.Refresh();
                Close();
            }
            catch (Exception ex)
            {
                // The form stays open after a failure, so the user can correct the input and save
                // again.
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void ContaReceberForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Utils.RevertContext();
        }
    }
}
