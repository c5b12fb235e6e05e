/*
 * Something that can be handed a chosen item, typed only as object.
 */
namespace JalveNor.views
{
    public interface ISelector
    {
        void Selecionar(object item);
    }
}
