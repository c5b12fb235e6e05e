/*
 * A DespesaSuper kind for food costs priced per pax, with a note. Exibir lists Titulo, Obs and the
 * formatted per-pax cost.
 */
using System.Collections.Generic;

namespace JalveNor.model
{
    public class DespesaAlimentacao : DespesaSuper
    {
        public decimal CustoPax { get; set; }
        public string CustoPaxMoeda => Utils.FormatarMoeda(this.CustoPax);

        public string Obs { get; set; }
        public static List<string> Exibir =
            new List<string>() { "Titulo:Título", "Obs", "CustoPaxMoeda:Custo p/ pax" };

    }
}
