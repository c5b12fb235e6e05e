/*
 * Builds one PoltronaModelo from the dialog's inputs and hands it to the parent ModeloOnibusForm
 * through AddPoltrona. Before that, it checks the parent's entidade.PoltronasModelo for an entry
 * with the same Numero.
 */
using System;
using System.Linq;
using JalveNor.model;

namespace JalveNor.views
{
    // One seat (or stair, toilet, fridge) of a bus model's layout; a number already in the layout is refused.
    public partial class AddPoltronaForm : Form
    {
        ModeloOnibusForm parentModeloOnibusForm;

        public AddPoltronaForm(ModeloOnibusForm parent)
        {
            InitializeComponent();
            parentModeloOnibusForm = parent;
            // Preselecting index 0 in each combo keeps its Text non-empty, so the Substring calls
            // in btnSalvar_Click never run on an empty string.
            cbxLado.SelectedIndex = 0;
            cbxPosicao.SelectedIndex = 0;
            cbxTipo.SelectedIndex = 0;
            Utils.ApplyToAllTextBoxes(this);
        }

        bool Validar()
        {
            // Only Numero is compared; Fileira, Lado and Posicao may repeat freely.
            if (parentModeloOnibusForm.entidade.PoltronasModelo.Any(p => p.Numero == (int)nstNumero.Value))
            {
                Utils.Alert("Já existe uma poltrona com este número.");
                return false;
            }

            return true;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Validar())
                    return;

                // The codes come from the leading characters of the item text: "LC - Leito-cama"
                // gives Tipo "LC", and "D - Direito" gives Lado "D".
                parentModeloOnibusForm.AddPoltrona(new PoltronaModelo
                {
                    Numero = (int)nstNumero.Value,
                    Fileira = (int)nstFileira.Value,
                    Lado = cbxLado.Text.Substring(0, 1),
                    Posicao = cbxPosicao.Text.Substring(0, 1),
                    Tipo = cbxTipo.Text.Substring(0, 2)
                });

                // The form closes only after AddPoltrona returns without an exception; on a
                // failure it stays open and shows the message.
                this.Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }
    }
}
