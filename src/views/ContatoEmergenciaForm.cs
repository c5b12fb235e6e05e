/*
 * Collects an emergency contact name and phone for the Cliente given to the constructor, and
 * writes both onto that same object when OK is pressed with neither field empty.
 */
using JalveNor.model;

namespace JalveNor.views;

public partial class ContatoEmergenciaForm : Form
{
    private Cliente entidade;

    public ContatoEmergenciaForm(Cliente c)
    {
        InitializeComponent();

        entidade = c;
        Utils.ApplyToAllTextBoxes(this);
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        if (txtNome.TextLength == 0)
        {
            Utils.Alert("Preencha o nome");
            return;
        }

        if (txtTelefone.TextLength == 0)
        {
            Utils.Alert("Preencha o telefone");
            return;
        }

        // Reached only after both checks pass, so the Cliente never receives half an entry.
        entidade.ContatoEmergenciaNome = txtNome.Text;
        entidade.ContatoEmergenciaTelefone = txtTelefone.Text;

        Close();
    }
}
