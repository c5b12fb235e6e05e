/*
 * A list that reloads itself; ListaCadastro passes itself to the forms it opens.
 */
namespace JalveNor.views
{
    public interface ILista
    {
        void Refresh();
    }
}
