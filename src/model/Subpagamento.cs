/*
 * A single partial payment towards a ContaReceber, with date, amount and note.
 */
namespace JalveNor.model
{
    using System;
    public class Subpagamento : CALDEVIAEntity
    {
        /// <summary>
        /// Defaults to the local time at which the object is constructed.
        /// </summary>
        public DateTime DataPagamento { get; set; } = DateTime.Now;
        public decimal Valor { get; set; }
        public string ValorDinheiro { get { return Utils.FormatarMoeda(this.Valor); } }
        public string? Obs { get; set; }

        public virtual ContaReceber ContaReceber { get; set; }

        /// <summary>
        /// These three entries name properties only, with no colon-separated label.
        /// </summary>
        public static System.Collections.Generic.List<string> Exibir = new()
        {
            "DataPagamento",
            "ValorDinheiro",

            "Obs"
        };
    }
}
