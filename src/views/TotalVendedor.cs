namespace JalveNor.views
{
    // A seller and the total of their new goal commissions (GerarComissaoMetaForm's confirmation).
    public class TotalVendedor<TVendedor, TValor>
    {
        /// <summary>
        /// Both values are set only by the constructor.
        /// </summary>
        public TVendedor Vendedor { get; }
        public TValor ValorTotal { get; }

        public TotalVendedor(TVendedor vendedor, TValor valorTotal)
        {
            Vendedor = vendedor;
            ValorTotal = valorTotal;
        }
    }
}
