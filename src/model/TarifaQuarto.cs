/*
 * Join between a fare type and a room type it applies to.
 */
namespace JalveNor.model
{
    public class TarifaQuarto : CALDEVIAEntity
    {
        public virtual TipoTarifa TipoTarifa { get; set; }
        public virtual TipoQuarto TipoQuarto { get; set; }
    }
}
