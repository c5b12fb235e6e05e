// Placeholder: forms whose files have not joined the build yet. Each issue that joins one deletes its line here.
namespace JalveNor.views
{
    public class ModeloOnibusList : Form { }
    public class ModeloOnibusForm : Form { }
    public class PacoteList : Form { }
    public class PacoteForm : Form { }
    public class PessoaJuridicaList : Form { }
    public class DespesaForm : Form { }
    public class ComissaoList : Form { }
    public class ContaReceberList : Form { }
    public class ComissaoOrganizacaoList : Form { }
    public class ComissaoRepresentadaList : Form { }
    public class RepresentadaList : Form { }
}
