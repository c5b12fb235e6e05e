/*
 * A DespesaSuper kind with one fixed total instead of unit pricing. It is listed with Titulo and
 * the formatted total.
 */
using System.Collections.Generic;

namespace JalveNor.model
{
    public class DespesaDiversaFixa : DespesaSuper
    {
        public decimal CustoTotal { get; set; }
        public string CustoTotalMoeda => Utils.FormatarMoeda(this.CustoTotal);

        public static List<string> Exibir =
            new List<string>() { "Titulo:Título", "CustoTotalMoeda:Custo total" };
        
    }
}
