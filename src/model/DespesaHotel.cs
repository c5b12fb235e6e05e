/*
 * Models a hotel expense whose stay cost for each room occupancy (single, double, triple,
 * quadruple, child) is the nightly rate times the number of nights, raised by the ISS percentage.
 * Each cost property has a string twin formatted through Utils.FormatarMoeda, and PlanilhaCusto
 * sums these stay costs across its hotels.
 */
namespace JalveNor.model
{
    public class DespesaHotel : DespesaSuper
    {
        public int QuantidadeDiarias { get; set; }
        /// <summary>
        /// A percentage, not a fraction: 5 means 5%, applied as the factor 1 + 5/100 in every stay
        /// cost below.
        /// </summary>
        public decimal PecentualIss { get; set; }
        public decimal CustoDiariaPaxIndividual { get; set; }
        /// <summary>
        /// Recomputed on each read. Example: 3 nights at 100 with ISS 5 gives 3 × 100 × 1.05 = 315,
        /// and zero nights gives 0. The other four occupancy costs use the same formula with their
        /// own nightly rate.
        /// </summary>
        public decimal CustoEstadiaPaxIndividual
        {
            get
            {
                return
                    QuantidadeDiarias * this.CustoDiariaPaxIndividual
                    * (1 + (PecentualIss / 100));
            }
        }
        public decimal CustoDiariaPaxDuplo { get; set; }
        public decimal CustoEstadiaPaxDuplo
        {
            get
            {
                return
                    QuantidadeDiarias * this.CustoDiariaPaxDuplo
                    * (1 + (PecentualIss / 100));
            }
        }
        public decimal CustoDiariaPaxTriplo { get; set; }
        public decimal CustoEstadiaPaxTriplo
        {
            get
            {
                return
                    QuantidadeDiarias * this.CustoDiariaPaxTriplo
                    * (1 + (PecentualIss / 100));
            }
        }
        public decimal CustoDiariaPaxQuadruplo { get; set; }
        public decimal CustoEstadiaPaxQuadruplo
        {
            get
            {
                return
                    QuantidadeDiarias * this.CustoDiariaPaxQuadruplo
                    * (1 + (PecentualIss / 100));
            }
        }
        public decimal CustoDiariaPaxCrianca { get; set; }
        public decimal CustoEstadiaPaxCrianca
        {
            get
            {
                return
                    QuantidadeDiarias * this.CustoDiariaPaxCrianca
                    * (1 + (this.PecentualIss / 100));
            }
        }
        public string CustoEstadiaPaxIndividualMoeda
        {
            get { return Utils.FormatarMoeda(this.CustoEstadiaPaxIndividual); }
        }
        public string CustoEstadiaPaxDuploMoeda
        {
            get { return Utils.FormatarMoeda(this.CustoEstadiaPaxDuplo); }
        }
        public string CustoEstadiaPaxTriploMoeda
        {
            get { return Utils.FormatarMoeda(this.CustoEstadiaPaxTriplo); }
        }
        public string CustoEstadiaPaxQuadruploMoeda
        {
            get { return Utils.FormatarMoeda(this.CustoEstadiaPaxQuadruplo); }
        }
        public string CustoEstadiaPaxCriancaMoeda
        {
            get { return Utils.FormatarMoeda(this.CustoEstadiaPaxCrianca); }
        }
        /// <summary>
        /// Each entry is a property name, a colon, then the label for it; the stay costs appear
        /// through their formatted Moeda twins rather than the raw decimals.
        /// </summary>
        public static System.Collections.Generic.List<string> Exibir = new()
        {
            "Titulo:Título",
            "QuantidadeDiarias:Diárias",
            "CustoEstadiaPaxIndividualMoeda:Individual",
            "CustoEstadiaPaxDuploMoeda:Duplo",
            "CustoEstadiaPaxTriploMoeda:Triplo",
            "CustoEstadiaPaxQuadruploMoeda:Quádruplo",
            "CustoEstadiaPaxCriancaMoeda:Criança"
        };
    }
}
