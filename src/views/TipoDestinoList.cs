/*
 * Lists the active destination types by title; the third argument builds a TipoDestinoForm for an
 * item and stores it in Telas.tipoDestinoForm.
 */
using JalveNor.model;
using System.Linq;

namespace JalveNor.views
{
    public class TipoDestinoList : ListaCadastro<TipoDestino>
    {
        public TipoDestinoList() : base("Tipos de destino",
            () => Utils.GetContext().TipoDestinos.Where(t => t.Ativo).OrderBy(t => t.Titulo).ToList(),
            (t, lista) => Telas.tipoDestinoForm = new TipoDestinoForm(t, lista), TipoDestino.Exibir) { }
    }
}
