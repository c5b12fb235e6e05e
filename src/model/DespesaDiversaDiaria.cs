/*
 * A DespesaSuper kind priced as a quantity times a unit cost, with the unit and total amounts
 * formatted for listing.
 */
using System.Collections.Generic;

namespace JalveNor.model
{
    public class DespesaDiversaDiaria : DespesaSuper
    {
        public int Quantidade { get; set; }
        public decimal CustoUnitario { get; set; }
        public string CustoUnitarioMoeda => Utils.FormatarMoeda(this.CustoUnitario);
        /// <summary>
        /// Recomputed on every read and never stored. For example, 3 units at 50.00 give 150.00.
        /// </summary>
        public decimal CustoTotal => this.CustoUnitario* Quantidade;
        public string CustoTotalMoeda => Utils.FormatarMoeda(this.CustoTotal);

        public static List<string> Exibir =
            new List<string>() { "Titulo:Nome", "CustoUnitarioMoeda:Custo un.", "Quantidade", "CustoTotalMoeda:Custo total" };
    }
}
