/*
 * Holds a payment method's description and active flag, plus a decimal multiplier and a fixed
 * per-unit discount.
 */
namespace JalveNor.model
{
    public class FormaPagto : CALDEVIAEntity
    {

        public string Descricao { get; set; }
        public decimal Multiplicador { get; set; }
        public decimal DescontoFixoUnidade { get; set; }
        public bool Ativo { get; set; }

        public FormaPagto()
        { }
    }
}
