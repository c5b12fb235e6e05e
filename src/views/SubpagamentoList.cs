/*
 * Shows a receivable's partial payments in a read-only grid. Adding or removing one changes the
 * receivable's list, then Salvar recomputes the received total and the flags, saves the context
 * and reloads the grid and summary through Carregar. Once the receivable is paid the toolbar is
 * disabled, so no more payments can be added or removed.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // The partial payments of a receivable: added and removed until they reach the charged value,
    // which makes it paid; a paid one is shown only.
    public partial class SubpagamentoList : Form
    {
        private ContaReceber conta;

        public SubpagamentoList(ContaReceber cr)
        {
            InitializeComponent();
            conta = cr;
            if (conta.Subpagamentos == null)
                conta.Subpagamentos = new List<Subpagamento>();
            // A receivable already paid opens with adding and removing disabled.
            toolStrip1.Enabled = !conta.Paga;
            Utils.ApplyToAllTextBoxes(this);
            Carregar();
        }

        private void Carregar()
        {
            // The grid gets a new list, so it does not follow later changes to Subpagamentos;
            // Carregar is called again after each change.
            dgv.Bind(conta.Subpagamentos.ToList());
            Telas.OrganizarColunas(dgv, Subpagamento.Exibir);
            lblResumo.Text = $"Cobrado: {conta.ValorCobradoDinheiro}   Recebido: {Utils.FormatarMoeda(conta.Subpagamentos.Sum(s => s.Valor))}   Situação: {conta.Situacao}";
        }

        // The receivable follows its partial payments: received so far, and paid once they reach the charged value.
        private void Salvar()
        {
            // Example: charged 300, payments 100 and 250 give 350, which is at least 300, so the
            // receivable becomes paid.
            conta.ValorRecebido = conta.Subpagamentos.Sum(s => s.Valor);
            // True while at least one partial payment exists.
            conta.Parcializada = conta.Subpagamentos.Count > 0;
            if (conta.ValorRecebido >= conta.ValorCobrado)
            {
                // Paga is only ever set here, never cleared.
                conta.Paga = true;
                conta.DataPagamento = DateTime.Now;
                toolStrip1.Enabled = false;
            }
            Utils.GetContext().SaveChanges();
            Carregar();
        }

        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            try
            {
                if (nstValor.Value <= 0)
                {
                    Utils.Alert("Preencha o valor.");
                    return;
                }
                // Each payment gets its own new Guid and points back to the receivable.
                var sub = new Subpagamento { Valor = nstValor.Value, Obs = txtObs.Text, ContaReceber = conta, Guid = Guid.NewGuid() };
                conta.Subpagamentos.Add(sub);
                Salvar();
                // The inputs are cleared only after the save succeeded; on failure they keep what
                // was typed.
                nstValor.Value = 0;
                txtObs.Text = "";
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.CurrentRow == null)
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                if (!Utils.Confirm("Confirma a remoção desse pagamento parcial?"))
                    return;
                // The bound item is the same object held in Subpagamentos, so it can be removed
                // from the list and deleted in the context.
                var sub = (Subpagamento)dgv.CurrentRow.DataBoundItem;
                conta.Subpagamentos.Remove(sub);
                Utils.GetContext().Remove(sub);
                Salvar();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }
    }
}
