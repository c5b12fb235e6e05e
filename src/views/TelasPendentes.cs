// Placeholder: forms whose files have not joined the build yet. Each issue that joins one deletes its line here.
namespace JalveNor.views
{
    public class NovaVendaForm : Form { }
    public class VendaList : Form { }
    public class ReservaList : Form { }
}
