/*
 * Places a passenger, through their ticket, in a room, either in a normal bed or an extra bed.
 */
namespace JalveNor.model;

public class QuartoPax : CALDEVIAEntity
{
    public virtual Quarto Quarto { get; set; }
    public virtual Passagem? Passagem { get; set; }
    public bool IsCamaExtra { get; set; }

    public bool Ativo
    {
        get
        {
            // Active only with a ticket whose sale is active; the ticket's Venda must be loaded,
            // and NomeHospede likewise needs the Passageiro.
            return Passagem != null && Passagem.Venda.Ativo;
        }
    }
    public string NomeHospede
    {
        get
        {
            return this.Passagem?.Passageiro.Nome;
        }
    }

    public string Tipo
    {
        get
        {
            return (this.IsCamaExtra) ? "Cama extra" : "Normal";
        }
    }

    public static System.Collections.Generic.List<string> Exibir = new()
    {
        "NomeHospede:Hóspede",
        "Tipo",
    };
}
