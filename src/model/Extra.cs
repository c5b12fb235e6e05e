/*
 * Describes an add-on sold with a package, with its price, description and a place limit that is
 * counted against its VendaExtra sales.
 */
using System.Collections.Generic;

namespace JalveNor.model
{
    public class Extra : CALDEVIAEntity
    {
        public string Titulo { get; set; }
        public decimal Preco { get; set; }
        public string Descricao { get; set; }
        public string PrecoMoeda => Utils.FormatarMoeda(this.Preco);
        public virtual Pacote Pacote { get; set; }
        public int Vagas { get; set; }
        public string NroVagas { get 
            {
                // Zero places means no limit and shows as Ilimitado.
                if (this.Vagas == 0) { return "Ilimitado"; }
                return this.Vagas.ToString(); } }
        public int VagasRestantes
        {
            get
            {
                // Zero places returns 999 as the remaining count.
                if (Vagas == 0) { return 999; }
                // Otherwise each VendaExtra uses one place, so 10 places with 4 sales leave 6. A
                // null sales list counts as no sales.
                if (VendasExtra != null)
                {
                    return this.Vagas - this.VendasExtra.Count;
                }
                return this.Vagas;
            }
        }
        public virtual List<VendaExtra> VendasExtra { get; set; }

        public Extra()
        { }

        public static List<string> Exibir =
            new List<string>() { "Titulo:Título", "PrecoMoeda:Preço", "NroVagas:Vagas", "VagasRestantes:Restante" };

    }
}
