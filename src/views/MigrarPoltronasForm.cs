/*
 * Lets the user move seat entries from one OnibusPacote to another: both combo boxes list the same
 * buses, each list box shows the chosen bus's seats, and the arrow button reassigns the selected
 * seat to a chosen seat number on the destination. Each move edits the OnibusPacote objects in the
 * list passed in, and Confirmar returns that same list to the parent form.
 */
using JalveNor.model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalveNor.Properties;

namespace JalveNor.views
{
    public partial class MigrarPoltronasForm : Form
    {

        PacoteForm parentForm;

        List<OnibusPacote> carros;

        public MigrarPoltronasForm(PacoteForm parent, List<OnibusPacote> onibus)
        {
            parentForm = parent;
            carros = onibus;
            // Must run before the combo boxes are filled, since the controls are created here;
            // with nothing selected yet, AtualizaLista then sets neither list.
            InitializeComponent();
            cmbOnibusAdicionar.Items.AddRange(carros.ToArray());
            cmbOnibusRetirar.Items.AddRange(carros.ToArray());
            AtualizaLista();
            Utils.ApplyToAllTextBoxes(this);
        }

        public void AtualizaLista()
        {
            // A side with no bus selected casts to null and keeps its current list. ToArray binds
            // a snapshot, so the lists only show later changes when this method runs again.
            OnibusPacote cr = (OnibusPacote)cmbOnibusRetirar.SelectedItem;
            OnibusPacote ca = (OnibusPacote)cmbOnibusAdicionar.SelectedItem;
            if (cr != null)
            {
                lstRetirar.DataSource = cr.PoltronasOnibusPacote.ToArray();
            }
            if (ca != null)
            {
                lstAdicionar.DataSource = ca.PoltronasOnibusPacote.ToArray();
            }
        }

        private void cmbOnibusRetirar_SelectedIndexChanged(object sender, EventArgs e)
        {
            AtualizaLista();
        }

        private void cmbOnibusAdicionar_SelectedIndexChanged(object sender, EventArgs e)
        {
            AtualizaLista();
        }

        private void btnTransfere_Click(object sender, EventArgs e)
        {
            // Both combo boxes hold the same buses in the same order, so equal indexes mean the
            // same bus.
            if (cmbOnibusRetirar.SelectedIndex < 0 || cmbOnibusAdicionar.SelectedIndex < 0 || cmbOnibusRetirar.SelectedIndex == cmbOnibusAdicionar.SelectedIndex)
            {
                Utils.Alert("Selecione ônibus diferentes");
                return;
            }
            if (lstRetirar.SelectedItem == null)
            {
                return;
            }

            PoltronaOnibusPacote poltrona = (PoltronaOnibusPacote)lstRetirar.SelectedItem;
            OnibusPacote onibusOrigem = (OnibusPacote)cmbOnibusRetirar.SelectedItem;
            OnibusPacote onibusDestino = (OnibusPacote)cmbOnibusAdicionar.SelectedItem;

            string strNovoNumero = Telas.ShowInputDialog("Informe o número da nova poltrona");
            if (!Utils.IsInteger(strNovoNumero))
            {
                Utils.Alert("Digite um número válido");
                return;
            }
            // IsInteger is checked first, so this conversion only runs on text it accepted.
            int novoNumero = Convert.ToInt32(strNovoNumero);

            // The number is matched against the destination's model seats, so typing 12 picks the
            // PoltronaModelo whose Numero is 12.
            PoltronaModelo novaPoltronaModelo = onibusDestino
                                                .ModeloOnibus
                                                .PoltronasModelo
                                                .Where(pm => pm.Numero == novoNumero)
                                                .FirstOrDefault();
            if (novaPoltronaModelo == null)
            {
                Utils.Alert("O ônibus destino não possui a poltrona número " + novoNumero);
                return;
            }
            if(onibusDestino.PoltronasOnibusPacote == null)
            {
                onibusDestino.PoltronasOnibusPacote = new List<PoltronaOnibusPacote>();
            }

            // Only an occupied entry for that seat blocks the move.
            if (onibusDestino.PoltronasOnibusPacote.Where(pop => pop.PoltronaModelo == novaPoltronaModelo && pop.Ocupada).Count() > 0)
            {
                Utils.Alert("A poltrona " + novoNumero + " está ocupada no ônibus destino");
                return;
            }

            // Free entries for the same seat model are dropped first, so the destination keeps a
            // single entry per seat model.
            onibusDestino.PoltronasOnibusPacote.RemoveAll(pop => pop.PoltronaModelo == novaPoltronaModelo);
            // The same object is moved rather than a new one built, so its other data goes with
            // it.
            poltrona.PoltronaModelo = novaPoltronaModelo;

            onibusDestino.PoltronasOnibusPacote.Add(poltrona);
            onibusOrigem.PoltronasOnibusPacote.Remove(poltrona);
            AtualizaLista();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // Hands back the list received in the constructor, now holding every move made here.
            parentForm.MigrarPoltronas(carros);
            Close();
        }
    }
}
