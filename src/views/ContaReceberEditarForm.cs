using JalveNor.model;

namespace JalveNor.views
{
    // Edits a receivable in place: value, due date, form of payment, reference and notes; its sale stays.
    public class ContaReceberEditarForm : ContaReceberForm
    {
        public ContaReceberEditarForm(ContaReceber ent) : base(ent)
        {
            // Runs after base(ent), so these settings override any the base constructor made.
            txtVenda.ReadOnly = true;
            Text = "Editar conta a receber";
        }
    }
}
