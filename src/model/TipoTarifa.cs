/*
 * Fare type for a package: a title, an age category, and cash and instalment prices, linked to
 * room types through TarifaQuarto.
 */
namespace JalveNor.model;

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

public class TipoTarifa : CALDEVIAEntity
{
    /// <summary>
    /// Codes for Categoria; CategoriaTexto relies on them being 0, 1 and 2 in this order.
    /// </summary>
    public static class CategoriasType { public const int Adulto = 0, Crianca = 1, Colo = 2; }

    public virtual Pacote Pacote { get; set; }

    public string Titulo { get; set; }
    public int Categoria { get; set; }
    public string CategoriaTexto
    {
        get
        {
            // Indexes the label array by Categoria, so any value outside 0–2 throws
            // IndexOutOfRangeException.
            return new string[] { "Adulto", "Criança", "Colo" }[this.Categoria];
        }
    }
    public decimal ValorVista { get; set; }
    public decimal ValorPrazo { get; set; }
    public string ValorVistaMoeda { get { return Utils.FormatarMoeda(this.ValorVista); } }
    public string ValorPrazoMoeda { get { return Utils.FormatarMoeda(this.ValorPrazo); } }

    public virtual List<TarifaQuarto> TarifasQuartos { get; set; }

    /// <summary>
    /// Not stored in the database; a transient selection flag listed by ExibirTipoQuarto.
    /// </summary>
    [NotMapped]
    public bool Incluir { get; set; }

    public static System.Collections.Generic.List<string> Exibir = new()
    {
        "Titulo:Título",
        "CategoriaTexto:Categoria",
        "ValorVistaMoeda:Valor à vista",
        "ValorPrazoMoeda:Valor à prazo"
    };

    public static System.Collections.Generic.List<string> ExibirTipoQuarto = new()
    {
        "Titulo:Título",
        "Incluir"
    };
}
