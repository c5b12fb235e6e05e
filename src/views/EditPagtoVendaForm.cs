/*
 * Writes the choices straight into the given ContaReceber and closes. Nothing is saved to the
 * database here, so the caller must persist the change; closing with the window's X leaves the
 * payment as it was.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // Edits a planned payment of a reservation in place: form of payment, value and due date.
    public class EditPagtoVendaForm : Form
    {
        private ContaReceber entidade;
        private ComboBox cmbFormaPagto;
        private NumericUpDown nstValor;
        private DateTimePicker dtpVencimento;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button btnSalvar;

        public EditPagtoVendaForm(ContaReceber cr)
        {
            InitializeComponent();
            entidade = cr;
            string formas = Utils.GetConfig(cr.Venda.Cliente.RestricaoCredito ? "FORMAS_PAGTO_NEGATIVADO" : "FORMAS_PAGTO_NORMAL", false);
            cmbFormaPagto.Items.AddRange(Utils.StringToLista(formas, ';').ToArray());
            // A stored form of payment that is not in the configured list leaves nothing selected,
            // so Salvar asks for a choice.
            cmbFormaPagto.SelectedItem = cr.FormaPagamento;
            // A ValorCobrado above 10,000,000 or below zero throws here, because nstValor's range
            // is set in InitializeComponent.
            nstValor.Value = cr.ValorCobrado;
            dtpVencimento.Value = cr.DataVencimento;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (cmbFormaPagto.SelectedIndex < 0)
            {
                Utils.Alert("Selecione uma forma de pagamento.");
                return;
            }
            entidade.FormaPagamento = cmbFormaPagto.Text;
            entidade.ValorCobrado = nstValor.Value;
            entidade.DataVencimento = dtpVencimento.Value.Date;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbFormaPagto = new System.Windows.Forms.ComboBox();
            this.nstValor = new System.Windows.Forms.NumericUpDown();
            this.dtpVencimento = new System.Windows.Forms.DateTimePicker();
            this.btnSalvar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nstValor)).BeginInit();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Text = "Forma de pagamento";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 59);
            this.label2.Text = "Valor";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(140, 59);
            this.label3.Text = "Vencimento";
            // 
            // cmbFormaPagto
            // 
            this.cmbFormaPagto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormaPagto.Location = new System.Drawing.Point(12, 27);
            this.cmbFormaPagto.Name = "cmbFormaPagto";
            this.cmbFormaPagto.Size = new System.Drawing.Size(250, 23);
            // 
            // nstValor
            // 
            this.nstValor.DecimalPlaces = 2;
            this.nstValor.Location = new System.Drawing.Point(12, 77);
            this.nstValor.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.nstValor.Name = "nstValor";
            this.nstValor.Size = new System.Drawing.Size(120, 23);
            // 
            // dtpVencimento
            // 
            this.dtpVencimento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVencimento.Location = new System.Drawing.Point(140, 77);
            this.dtpVencimento.Name = "dtpVencimento";
            this.dtpVencimento.Size = new System.Drawing.Size(122, 23);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = global::JalveNor.Properties.Resources.accept;
            this.btnSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvar.Location = new System.Drawing.Point(162, 112);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(100, 25);
            this.btnSalvar.Text = "      Salvar";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // EditPagtoVendaForm
            // 
            this.ClientSize = new System.Drawing.Size(274, 149);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.cmbFormaPagto, this.label2, this.nstValor, this.label3, this.dtpVencimento, this.btnSalvar });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EditPagtoVendaForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Editar pagamento";
            ((System.ComponentModel.ISupportInitialize)(this.nstValor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
