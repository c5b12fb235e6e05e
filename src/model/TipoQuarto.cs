/*
 * Room type for a lodging, with its bed counts, rooms and fare links.
 */
namespace JalveNor.model
{
    using System.Collections.Generic;

    public class TipoQuarto : CALDEVIAEntity
    {
        public string Titulo { get; set; }
        public virtual Acomodacao Acomodacao { get; set; }

        public virtual List<TarifaQuarto> TarifasQuarto { get; set; }

        public virtual List<Quarto> Quartos { get; set; }

        public int QtdCamasSolteiro { get; set; }
        public int QtdCamasCasal { get; set; }

        public int Capacidade { get
            {
                // Double beds count for two. Example: 1 double and 2 single beds give 1 × 2 + 2 =
                // 4; Quarto shows a capacity of 0 as "N".
                return this.QtdCamasCasal * 2 + this.QtdCamasSolteiro;
            }
        }

        public static System.Collections.Generic.List<string> Exibir = new()
        {
            "Titulo:Título",
            "QtdCamasSolteiro:Solteiro",
            "QtdCamasCasal:Casal",
            "Capacidade"
        };

    }
}
