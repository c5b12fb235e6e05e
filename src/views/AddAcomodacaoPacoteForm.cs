/*
 * Works on the Acomodacao it is given and changes it only in Salvar. With a non-blank title, the
 * fields are written back, the object goes to PacoteForm.AddAcomodacao and the form closes; a
 * blank title only raises an alert.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // A hotel/pousada of the package: check-in, check-out and nights (from the departure date for a new one).
    public partial class AddAcomodacaoPacoteForm : Form
    {
        Acomodacao entidade;
        PacoteForm parentPacoteForm;

        public AddAcomodacaoPacoteForm(Acomodacao ent, PacoteForm parent, DateTime partida)
        {
            InitializeComponent();
            entidade = ent;
            parentPacoteForm = parent;
            txtTitulo.Text = entidade.Titulo;
            // A null title marks a new stay: a departure on day 10 gives check-in on day 10 and
            // check-out on day 11.
            bool nova = entidade.Titulo == null;
            dtpEntrada.Value = nova ? partida : entidade.DataEntrada;
            dtpSaida.Value = nova ? partida.AddDays(1) : entidade.DataSaida;
            if (!nova) nstDiarias.Value = entidade.Diarias;
            Utils.ApplyToAllTextBoxes(this);
        }

        private void dtp_ValueChanged(object sender, EventArgs e)
        {
            // Counts calendar days and ignores times: in on day 10 and out on day 13 gives 3
            // nights; a check-out before check-in gives 0, not a negative count.
            nstDiarias.Value = Math.Max(0, (dtpSaida.Value.Date - dtpEntrada.Value.Date).Days);
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtTitulo.Text.Trim().Length == 0)
                {
                    Utils.Alert("Preencha o hotel/pousada.");
                    return;
                }
                entidade.Titulo = txtTitulo.Text;
                entidade.DataEntrada = dtpEntrada.Value;
                entidade.DataSaida = dtpSaida.Value;
                entidade.Diarias = Convert.ToInt32(nstDiarias.Value);
                parentPacoteForm.AddAcomodacao(entidade);
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }
    }
}
