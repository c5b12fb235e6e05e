/*
 * Common base for expense types, adding a contact phone and title.
 */
namespace JalveNor.model;

public class DespesaSuper : CALDEVIAEntity
{
    public string TelefoneContato { get; set; }
    public string Titulo { get; set; } 

}
