/*
 * Edits one Vale in a dialog. The constructor copies the entity into the controls. The client is
 * picked through ClienteList in selection mode, which receives this form as its ISelector, and the
 * chosen item arrives in Selecionar. Salvar validates, copies the controls back, adds a new Vale
 * to the shared context, saves, refreshes the optional list and closes. Every close, saved or not,
 * ends in Utils.RevertContext.
 */
using JalveNor.model;

namespace JalveNor.views;

public partial class ValeForm : Form, ISelector
{
    private Vale entidade;
    private ILista lista;

    public ValeForm(Vale ent, ILista lst = null)
    {
        InitializeComponent();
        entidade = ent;
        lista = lst;
        if (entidade.Cliente != null)
            txtCliente.Text = entidade.NomeCliente;
        // The NumericUpDown setter throws ArgumentOutOfRangeException outside Minimum 0 to Maximum
        // 1000000, so a stored value beyond that range fails here.
        nstValor.Value = entidade.Valor;
        cbxReembolsavel.Checked = entidade.Reembolsavel;
        txtObs.Text = entidade.Obs;
        Utils.ApplyToAllTextBoxes(this);
    }

    private bool Validar()
    {
        // The check uses the entity rather than the read-only text box, because only Selecionar
        // sets the client.
        if (entidade.Cliente == null)
        {
            Utils.Alert("Selecione o cliente do vale.");
            return false;
        }
        if (nstValor.Value <= 0)
        {
            Utils.Alert("Informe o valor do vale.");
            return false;
        }
        return true;
    }

    private void MontarEntidade()
    {
        entidade.Valor = nstValor.Value;
        entidade.Reembolsavel = cbxReembolsavel.Checked;
        entidade.Obs = txtObs.Text;
        // An Id of 0 marks a Vale not yet saved, so the creation date, generating user and Ativo
        // are set once and edits keep them.
        if (entidade.Id == 0)
        {
            entidade.Data = DateTime.Now;
            entidade.UserGerador = Utils.UsuarioLogado;
            entidade.Ativo = true;
        }
    }

    private void btnSalvar_Click(object sender, EventArgs e)
    {
        try
        {
            if (!Validar()) return;
            MontarEntidade();

            Cursor.Current = Cursors.WaitCursor;
            // A new Vale is added to the context first; for an existing one only the SaveChanges
            // below runs.
            if (entidade.Id == 0)
            {
                Utils.GetContext().Vales.Add(entidade);
                Utils.GetContext().SaveChanges();
            }
            Utils.GetContext().SaveChanges();
            Cursor.Current = Cursors.Default;

            Utils.Info("Salvo com sucesso!");
            // lista is null when the form was opened without a list.
            lista?.Refresh();
            Close();
        }
        catch (Exception ex)
        {
            // The wait cursor is reset here because the exception skipped the reset in the try
            // block.
            Cursor.Current = Cursors.Default;
            Utils.Erro("Falha ao executar operação.\r" + ex.Message);
        }
    }

    private void btnCliente_Click(object sender, EventArgs e)
    {
        Telas.clienteList = new ClienteList();
        Telas.clienteList.SelectionMode = true;
        Telas.clienteList.ReturnFunction = this;
        Telas.clienteList.ShowDialog();
    }

    public void Selecionar(object item)
    {
        // An item that is not a Cliente becomes null, which Validar then rejects.
        entidade.Cliente = item as Cliente;
        txtCliente.Text = entidade.NomeCliente;
    }

    private void ValeForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        Utils.RevertContext();
    }
}
