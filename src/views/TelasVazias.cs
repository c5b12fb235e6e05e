// Forms that Telas names but the program does not have: declared with no members.
namespace JalveNor.views
{
    /// <summary>
    /// Each of these is a bare Form with no controls, so opening one shows an empty window.
    /// </summary>
    public class AniversariantesList : Form { }
    public class UserList : Form { }
    public class UserForm : Form { }
    public class TrocaSenhaForm : Form { }
    public class PessoaJuridicaForm : Form { }
    // OnibusPacoteForm.btnEmpresa_Click sets these two, but no control starts that handler.
    public class PessoaJuridicaList : Form { public bool SelectionMode { get; set; } public ISelector ReturnFunction; }
    public class EsperaList : Form { }
    public class EsperaForm : Form { }
    public class CategoriaList : Form { }
    public class CategoriaForm : Form { }
    public class NaturezaList : Form { }
    public class NaturezaForm : Form { }
    public class CentroDeCustoList : Form { }
    public class CentroDeCustoForm : Form { }
    public class ContaList : Form { }
    public class ContaForm : Form { }
    public class DespesaList : Form { }
    public class AutorizacaoList : Form { }
    public class AutorizacaoForm : Form { }
    public class ClienteDormenteList : Form { }
    public class GrupoDespesaList : Form { }
}
