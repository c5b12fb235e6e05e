/*
 * Creates or edits an Operadora in a dialog through the shared context from Utils.GetContext. The
 * constructor loads the name and the two commission percentages; Salvar validates, copies the
 * fields back, adds the entity when its Id is 0, saves, refreshes the optional list and closes.
 * Every close, saved or not, runs Utils.RevertContext.
 */
using JalveNor.model;
using System;
using System.Windows.Forms;

namespace JalveNor.views
{
    public partial class OperadoraForm : Form
    {
        private Operadora entidade;
        private ILista lista;

        public OperadoraForm(Operadora ent, ILista lst = null)
        {
            InitializeComponent();
            entidade = ent;
            txtNome.Text = entidade.Nome;
            // NumericUpDown throws if a stored commission lies outside its range, which the
            // designer leaves at the default 0 to 100.
            nstInterno.Value = entidade.ComissaoVendedorInterno;
            nstExterno.Value = entidade.ComissaoVendedorExterno;
            lista = lst;
            Utils.ApplyToAllTextBoxes(this);
        }

        private bool Validar()
        {
            if (txtNome.Text.Trim().Length == 0)
            {
                Utils.Alert("Preencha o nome");
                return false;
            }
            return true;
        }

        private void MontarEntidade()
        {
            entidade.Nome = txtNome.Text;
            entidade.ComissaoVendedorExterno = nstExterno.Value;
            entidade.ComissaoVendedorInterno = nstInterno.Value;
            // Saving always marks the operator active, even one that was inactive before.
            entidade.Ativo = true;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Validar())
                {
                    return;
                }
                MontarEntidade();

                Cursor.Current = Cursors.WaitCursor;
                // An Id of 0 means the entity is not yet stored, so only then is it added to the
                // context before saving.
                if (entidade.Id == 0)
                {
                    Utils.GetContext().Operadoras.Add(entidade);
                    Utils.GetContext().SaveChanges();
                }
                Utils.GetContext().SaveChanges();
                Cursor.Current = Cursors.Default;

                Utils.Info("Salvo com sucesso!");

                if (lista != null)
                {
                    lista.Refresh();
                }
                Close();
            }
            catch (Exception ex)
            {
                // The wait cursor set before saving is reset here as well, since a failed save
                // skips the reset above.
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void OperadoraForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Utils.RevertContext();
        }
    }
}
