/*
 * Holds ticket prices per passenger category (adult, child, senior), each with a string form
 * formatted by Utils.FormatarMoeda; PlanilhaCusto adds these per category across all tickets.
 */
namespace JalveNor.model
{
    public class DespesaIngresso : DespesaSuper
    {
        public decimal CustoAdulto { get; set; }
        public string CustoAdultoMoeda { get { return Utils.FormatarMoeda( this.CustoAdulto ); } }
        public decimal CustoCrianca { get; set; }
        public string CustoCriancaMoeda { get { return Utils.FormatarMoeda(this.CustoCrianca); } }
        public decimal CustoMelhorIdade { get; set; }
        public string CustoMelhorIdadeMoeda { get { return Utils.FormatarMoeda(this.CustoMelhorIdade); } }

        /// <summary>
        /// Property-name:label pairs listing the title and the three formatted prices.
        /// </summary>
        public static System.Collections.Generic.List<string> Exibir = new()
        {
            "Titulo:Título",
            "CustoAdultoMoeda:Adulto",
            "CustoCriancaMoeda:Criança",
            "CustoMelhorIdadeMoeda:Melhor idade",
        };
    }
}
