/*
 * Gives the ListaCadastro base a title, a loader of active operators ordered by name, an
 * OperadoraForm factory and Operadora.Exibir.
 */
using JalveNor.model;
using System.Linq;

namespace JalveNor.views
{
    public class OperadorasList : ListaCadastro<Operadora>
    {
        public OperadorasList() : base("Operadoras",
            () => Utils.GetContext().Operadoras.Where(o => o.Ativo).OrderBy(o => o.Nome).ToList(),
            (o, lista) => new OperadoraForm(o, lista), Operadora.Exibir) { }
    }
}
