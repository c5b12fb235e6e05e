/*
 * Lists the active users whose Perfil is "Vendas", ordered by Nome. On confirm, it passes the
 * chosen User to the parent GerenciarReservaForm's AddVendedorComissao and closes.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // Picks an active sales user to share the commission of the reservation being confirmed.
    public class AddVendedorReserva : Form
    {
        private GerenciarReservaForm parent;
        private ComboBox cmbVendedor;
        private Button btnConfirmar;

        public AddVendedorReserva(GerenciarReservaForm parentForm)
        {
            InitializeComponent();
            parent = parentForm;
            // ToList fills the list once, when the form is built, so users changed later appear
            // only when the dialog is reopened.
            cmbVendedor.DataSource = Utils.GetContext().Users.Where(u => u.Ativo && u.Perfil == "Vendas").OrderBy(u => u.Nome).ToList();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when no active sales user exists.
            if (cmbVendedor.SelectedItem == null)
            {
                Utils.Alert("Selecione o vendedor.");
                return;
            }
            parent.AddVendedorComissao((User)cmbVendedor.SelectedItem);
            Close();
        }

        private void InitializeComponent()
        {
            this.cmbVendedor = new System.Windows.Forms.ComboBox();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbVendedor
            // 
            this.cmbVendedor.DisplayMember = "Nome";
            this.cmbVendedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVendedor.Location = new System.Drawing.Point(12, 12);
            this.cmbVendedor.Name = "cmbVendedor";
            this.cmbVendedor.Size = new System.Drawing.Size(250, 23);
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Image = global::JalveNor.Properties.Resources.accept;
            this.btnConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmar.Location = new System.Drawing.Point(162, 45);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(100, 25);
            this.btnConfirmar.Text = "      Confirmar";
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // AddVendedorReserva
            // 
            this.ClientSize = new System.Drawing.Size(274, 82);
            this.Controls.Add(this.cmbVendedor);
            this.Controls.Add(this.btnConfirmar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AddVendedorReserva";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adicionar vendedor";
            this.ResumeLayout(false);
        }
    }
}
