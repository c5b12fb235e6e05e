/*
 * Edits a LocalEmbarque, holding a place and an optional date and time, and returns it to a
 * PacoteForm. DesmontarEntidade copies the entity into the controls. For a new entity (Id 0) with
 * no DataHora, a given minDateTime then fills the picker. The "Indeterminado" box enables or
 * disables the picker, and MontarEntidade writes the picker value or null back into the same
 * object before it goes to AddLocalEmbarque.
 */
using System;
using JalveNor.model;
using JalveNor.Properties;

namespace JalveNor.views
{
    public partial class AddLocalEmbarqueForm : Form
    {
        LocalEmbarque entidade;
        PacoteForm parentPacoteForm;

        public AddLocalEmbarqueForm(LocalEmbarque ent, PacoteForm parent, DateTime? minDateTime)
        {
            InitializeComponent();
            entidade = ent;
            parentPacoteForm = parent;
            CarregarCombos();
            DesmontarEntidade();

            if (ent.Id == 0)
            {
                if (ent.DataHora == null && minDateTime != null)
                {
                    dtpDataHora.Value = (DateTime)minDateTime;
                    // DesmontarEntidade has just checked the box and disabled the picker;
                    // unchecking raises CheckedChanged, which enables it again.
                    cbxDataHoraIndefinido.Checked = false;
                }
            }

            Utils.ApplyToAllTextBoxes(this);
        }

        void CarregarCombos()
        {
        }

        void DesmontarEntidade()
        {
            txtLocal.Text = entidade.Local;

            if (entidade.DataHora != null)
            {
                dtpDataHora.Value = (DateTime)entidade.DataHora;
                cbxDataHoraIndefinido.Checked = false;
            }
            else
            {
                cbxDataHoraIndefinido.Checked = true;
                dtpDataHora.Enabled = false;
            }
        }

        bool Validar()
        {
            // Only empty text fails; spaces alone count as filled.
            if (txtLocal.TextLength == 0)
            {
                Utils.Alert("Preencha o local.");
                return false;
            }

            return true;
        }

        void MontarEntidade()
        {
            entidade.Local = txtLocal.Text;

            if (!cbxDataHoraIndefinido.Checked)
            {
                entidade.DataHora = dtpDataHora.Value;
            }
            else
            {
                // Null is how a checked "Indeterminado" is stored, and DesmontarEntidade reads it
                // back as checked.
                entidade.DataHora = null;
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Validar())
                    return;

                MontarEntidade();
                // The parent receives the same object passed to the constructor, now changed in
                // place; the form closes only if this call succeeds.
                parentPacoteForm.AddLocalEmbarque(entidade);

                this.Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void cbxDataHoraIndefinido_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means no set time, so the picker is disabled; unchecked enables it.
            dtpDataHora.Enabled = cbxDataHoraIndefinido.Checked == false;
        }
    }
}
