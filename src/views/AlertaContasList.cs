/*
 * Shows the unpaid, non-courtesy, non-cancelled receivables that fall due within three days of
 * today, along with all overdue ones, newest due date first. Refresh copies each one into a
 * DataTable row with a status label. dgv_RowPrePaint then colors each row by that label.
 */
using JalveNor.model;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalveNor.views
{
    public partial class AlertaContasList : Form
    {
        public AlertaContasList()
        {
            InitializeComponent();
            Utils.ApplyToAllTextBoxes(this);

        }

        public void Refresh()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // DateTime.Today is midnight, so dtFinal is midnight three days ahead. Only dates
                // are compared against it.
                var dtInicio = DateTime.Today;
                var dtFinal = dtInicio.AddDays(3);
                // There is no lower bound on the due date, which is why overdue accounts appear
                // alongside upcoming ones.
                var contasReceber = Utils.GetContext().ContasReceber
                    .Where(cr => cr.DataVencimento.Date <= dtFinal.Date &&
                        cr.Paga == false && cr.Cortesia == false && cr.Cancelada == false)
                    .OrderByDescending(cr => cr.DataVencimento)
                    .ToList();

                // Columns added by name only are string-typed, so values such as Valor are stored
                // as text and sort as text in the grid.
                DataTable dt = new DataTable();
                dt.Columns.Add("Cliente");
                dt.Columns.Add("Telefone");
                dt.Columns.Add("Valor");
                dt.Columns.Add("Vencimento");
                dt.Columns.Add("Forma de pagamento");
                dt.Columns.Add("Pacote");
                dt.Columns.Add("Status");
                foreach (ContaReceber item in contasReceber)
                {
                    DataRow row = dt.NewRow();
                    row["Cliente"] = item.Venda.NomeCliente;
                    row["Telefone"] = item.Venda.TelefoneCliente;
                    row["Valor"] = item.ValorCobradoDinheiro;
                    row["Vencimento"] = item.DataVencimento.ToString("dd/MM/yyyy");
                    row["Forma de pagamento"] = item.FormaPagamento;
                    row["Pacote"] = item.Venda.TituloPacote;
                    var status = "";
                    // Example with today the 10th: a due date from the 11th to the 13th gives
                    // "Vence em breve", the 10th gives "Vence hoje", the 5th to the 9th (1 to 5
                    // days late) give "Vencida", and the 4th or earlier gives "Muito vencida".
                    if (item.DataVencimento >= dtInicio.Date.AddDays(1) && item.DataVencimento.Date <= dtFinal.Date)
                        status = "Vence em breve";
                    else if (item.DataVencimento.Date == dtInicio)
                        status = "Vence hoje";
                    else if ((dtInicio - item.DataVencimento.Date).Days <= 5)
                        status = "Vencida";
                    else
                        status = "Muito vencida";

                    row["Status"] = status;
                    dt.Rows.Add(row);
                }
                dgv.DataSource = dt;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao carregar.\r" + ex.Message);
            }
        }

        private void MasterList_Load(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// The status strings must match those set in Refresh exactly. A row with any other value
        /// keeps its current back color.
        /// </summary>
        private void dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            string status = dataGridView.Rows[e.RowIndex].Cells["Status"].Value?.ToString();
            if (status == "Vence em breve")
                dataGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGreen;
            else if (status == "Vence hoje")
                dataGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightBlue;
            else if (status == "Vencida")
                dataGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Yellow;
            else if (status == "Muito vencida")
                dataGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Salmon;
        }
    }
}
