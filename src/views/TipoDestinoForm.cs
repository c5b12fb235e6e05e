/*
 * Edits the title of a TipoDestino and saves it through the shared context from Utils.GetContext.
 * A blank title blocks the save. A new entity with Id 0 is added to the context before saving, and
 * the optional list is refreshed after a save. Every close calls Utils.RevertContext.
 */
using JalveNor.model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalveNor.views
{
    public partial class TipoDestinoForm : Form
    {
        TipoDestino entidade;
        ILista lista;
        List<User> vendedores;

        /// <summary>
        /// ent must not be null, because its Titulo is read right away to fill the text box.
        /// </summary>
        public TipoDestinoForm(TipoDestino ent, ILista lst = null)
        {
            InitializeComponent();
            entidade = ent;
            txtTitulo.Text = entidade.Titulo;
            lista = lst;
            Utils.ApplyToAllTextBoxes(this);
        }

        bool Validar()
        {
            // Titles that are empty or only spaces are rejected, but MontarEntidade stores the
            // untrimmed text.
            if (txtTitulo.Text.Trim().Length == 0)
            {
                Utils.Alert("Preencha o título");
                return false;
            }
            return true;
        }

        void MontarEntidade()
        {
            entidade.Titulo = txtTitulo.Text;
            // Every save marks the type as active.
            entidade.Ativo = true;
            
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Validar())
                    return;

                MontarEntidade();

                if (entidade.Id == 0)
                {
                    Utils.GetContext().TipoDestinos.Add(entidade);
                    Cursor.Current = Cursors.WaitCursor;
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
        /// Runs on every close, including the Close() after a successful save.
        /// </summary>
        private void TipoDestinoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Utils.RevertContext();
        }
    }

    
}
