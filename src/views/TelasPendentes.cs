// Placeholder: forms whose files have not joined the build yet. Each issue that joins one deletes its line here.
namespace JalveNor.views
{
    public class ClienteList : Form { }
    public class ClienteForm : Form { }
    public class WebcamPhotoForm : Form { }
    public class NovaVendaForm : Form { }
    public class VendaList : Form { }
    public class ValeList : Form { }
    public class AssinaturaList : Form { }
    public class ContaReceberList : Form { }
    public class CortesiaList : Form { }
    public class PacoteCatalogoList : Form { }
    public class ReservaList : Form { }
    public class PlanilhaCustoList : Form { }
}
