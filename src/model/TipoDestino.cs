/*
 * Destination category with a title and active flag; Ativo has no initializer, so new records
 * start false and show "Não".
 */
namespace JalveNor.model;

public class TipoDestino : CALDEVIAEntity
{
    public string Titulo { get; set; }
    public bool Ativo { get; set; }
    public string AtivoSimNao
    {
        get
        {
            return (Ativo == false) ? "Não" : "Sim";
        }
    }
    public static System.Collections.Generic.List<string> Exibir = new()
    {
        "Titulo:Título",
        "AtivoSimNao:Ativo"
    };
}
