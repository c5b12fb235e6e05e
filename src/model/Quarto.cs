/*
 * Represents a hotel room of a given TipoQuarto, whose guests are QuartoPax entries; QuartoDesc
 * summarises occupancy against the room type's capacity.
 */
namespace JalveNor.model;

using System.Collections.Generic;
using System.Linq;

public class Quarto : CALDEVIAEntity
{
    public virtual TipoQuarto TipoQuarto { get; set; }
    public string Tipo { get { return this.TipoQuarto.Titulo; } }
    public string Numero { get; set; }
    public virtual Acomodacao? Acomodacao { get; set; }
    public virtual List<QuartoPax>? Hospedes { get; set; }
    public int QuantidadeMaxima { get
        {
            return this.TipoQuarto.Capacidade;
        }
    }
    public string QuartoDesc
    {
        get
        {
            // Counts only active guests. Example: number 101 with two active guests and capacity 3
            // gives "101 (2/3)", and capacity 0 gives "101 (2/N)". TipoQuarto must be loaded,
            // since QuantidadeMaxima reads it.
            var quantidadeAtual = this.Hospedes != null ? this.Hospedes.Where(h => h.Ativo).Count() : 0;
            var quantidadeMaxima = this.QuantidadeMaxima > 0 ? this.QuantidadeMaxima.ToString() : "N";
            return this.Numero + " (" + quantidadeAtual + "/" + quantidadeMaxima + ")";
        }

    }

    public static System.Collections.Generic.List<string> Exibir = new()
    {
        "Tipo",
        "Numero:Número"
    };
}
