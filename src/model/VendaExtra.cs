/*
 * Links one Extra to one Venda, exposing the extra's title and formatted price for display, with
 * two lists of "Property:Label" entries.
 */
namespace JalveNor.model
{
    public class VendaExtra : CALDEVIAEntity
    {
        public virtual Venda Venda { get; set; }

        public virtual Extra Extra { get; set; }

        public string TituloExtra => Extra.Titulo;
        public string PrecoMoeda => Extra.PrecoMoeda;
        
        public static List<string> Exibir =
            [
                "TituloExtra:Título",
                "PrecoMoeda:Valor"
                ]; // Constant for visible fields

        public static List<string> ExibirBasico = ["TituloExtra:Título"]; // Constant for visible fields
    }
}
