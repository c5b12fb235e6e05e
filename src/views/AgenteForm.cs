/*
 * Edits the name of one Agente in a small dialog and saves it through the shared context returned
 * by Utils.GetContext(). On save, the form checks that the trimmed name is not blank, copies the
 * text into the entity, marks it active, adds it to the context's Agentes set when its Id is 0,
 * and saves. It then asks the optional list to reload and closes; every close, saved or not, ends
 * in Utils.RevertContext().
 */
using JalveNor.model;
using System;
using System.Windows.Forms;

namespace JalveNor.views
{
    public partial class AgenteForm : Form
    {
        private Agente entidade;
        private ILista lista;
        /// <summary>
        /// lst may be null; when it is given, its Refresh is called after a successful save so the
        /// grid shows the change.
        /// </summary>
        public AgenteForm(Agente ent, ILista lst = null)
        {
            InitializeComponent();
            entidade = ent;
            txtTitulo.Text = entidade.Nome;
            lista = lst;
            Utils.ApplyToAllTextBoxes(this);
        }

        private bool Validar()
        {
            if (txtTitulo.Text.Trim().Length == 0)
            {
                Utils.Alert("Preencha o nome");
                return false;
            }
            return true;
        }

        private void MontarEntidade()
        {
            entidade.Nome = txtTitulo.Text;
            entidade.Ativo = true;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Validar()) return;
                MontarEntidade();

                Cursor.Current = Cursors.WaitCursor;
                // Id 0 marks an entity that is not yet in the context, so it is added first; an
                // existing agent comes from the list's query on the same context, so SaveChanges
                // alone writes its edits.
                if (entidade.Id == 0)
                {
                    Utils.GetContext().Agentes.Add(entidade);
                    Utils.GetContext().SaveChanges();
                }
                Utils.GetContext().SaveChanges();
                Cursor.Current = Cursors.Default;

                Utils.Info("Salvo com sucesso!");
                if (lista != null)
                    lista.Refresh();
                Close();
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }
        /// <summary>
        /// FormClosing also fires on the Close() after a successful save, so RevertContext runs
        /// after saved and cancelled edits alike.
        /// </summary>
        private void AgenteForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Utils.RevertContext();
        }
    }
}
