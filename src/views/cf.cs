namespace JalveNor.views
{
    // A seller and the total of their new goal commissions (GerarComissaoMetaForm's confirmation).
    public class cf<TA, TB>
    {
        public TA Vendedor { get; }
        public TB ValorTotal { get; }

        public cf(TA vendedor, TB valorTotal)
        {
            Vendedor = vendedor;
            ValorTotal = valorTotal;
        }
    }
}
