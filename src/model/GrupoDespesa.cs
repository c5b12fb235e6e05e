/*
 * Named expense group that starts active; a Despesa without one shows Nenhum.
 */
namespace JalveNor.model
{
    public class GrupoDespesa : CALDEVIAEntity
    {
        public string Nome { get; set; }
        public bool Ativo { get; set; } = true;

        public GrupoDespesa()
        {

        }

    }
}
