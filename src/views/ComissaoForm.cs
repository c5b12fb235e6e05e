/*
 * Edits one manual Comissao in a dialog whose controls are built in code by InitializeComponent.
 * The constructor fills the seller and sale lists from the shared context and loads the entity's
 * values only when it already has an Id. Salvar validates, copies the controls back, adds a new
 * commission to the context, saves, refreshes the optional list and closes. Closing always calls
 * Utils.RevertContext.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // A manual (extraordinary) commission: seller, optional sale, internal or external, date, value and a required justification.
    public partial class ComissaoForm : Form
    {
        private Comissao entidade;
        private ILista lista;

        private ToolStrip toolStrip1;
        private ToolStripButton btnSalvar;
        private Label label1;
        private ComboBox cmbVendedor;
        private Label label2;
        private ComboBox cmbVenda;
        private Label label3;
        private ComboBox cmbTipo;
        private Label label4;
        private DateTimePicker dtpData;
        private Label label5;
        private NumericUpDown nstValor;
        private Label label6;
        private TextBox txtJustificativa;

        public ComissaoForm(Comissao ent, ILista lst = null)
        {
            InitializeComponent();
            entidade = ent;
            lista = lst;
            // Since && binds tighter than ||, this lists active users whose Perfil contains
            // "Vendas", plus the commission's current seller even if it would otherwise be
            // excluded.
            cmbVendedor.DataSource = Utils.GetContext().Users.Where(u => u.Ativo && u.Perfil.Contains("Vendas") || u == entidade.Vendedor).OrderBy(u => u.Nome).ToList();
            cmbVenda.Items.Add("Nenhuma");
            // Same pattern for sales: active, non-provisional sales plus the one already linked,
            // newest first, after the "Nenhuma" entry.
            cmbVenda.Items.AddRange(Utils.GetContext().Vendas.Where(v => v.Ativo && !v.Provisoria || v == entidade.Venda).OrderByDescending(v => v.DataVenda).ToArray());
            cmbVenda.SelectedIndex = 0;
            // Index 0 is "Interna", the default type for a new commission.
            cmbTipo.SelectedIndex = 0;
            if (entidade.Id != 0)
            {
                cmbVendedor.SelectedItem = entidade.Vendedor;
                // The cast to object lets ?? fall back to the "Nenhuma" string when no sale is
                // linked.
                cmbVenda.SelectedItem = (object)entidade.Venda ?? "Nenhuma";
                cmbTipo.SelectedItem = entidade.Externa ? "Externa" : "Interna";
                dtpData.Value = entidade.Data;
                nstValor.Value = entidade.Valor;
                txtJustificativa.Text = entidade.Obs;
            }
            Utils.ApplyToAllTextBoxes(this);
        }

        private bool Validar()
        {
            if (txtJustificativa.Text.Trim().Length == 0)
            {
                Utils.Alert("Preencha a justificativa para o lançamento da comissão extraordinária.");
                return false;
            }
            // SelectedIndex is -1 when the seller list is empty, for example when no user matches
            // the filter.
            if (cmbVendedor.SelectedIndex < 0)
            {
                Utils.Alert("Selecione o vendedor.");
                return false;
            }
            // Zero is rejected, so a commission is always above 0 and at most 1000000, with two
            // decimal places.
            if (nstValor.Value <= 0m)
            {
                Utils.Alert("Defina o valor da comissão.");
                return false;
            }
            return true;
        }

        private void MontarEntidade()
        {
            entidade.Data = dtpData.Value;
            // New commissions start as "Pendente"; existing ones keep their status.
            entidade.Status = entidade.Id == 0 ? "Pendente" : entidade.Status;
            entidade.Vendedor = (User)cmbVendedor.SelectedItem;
            // Choosing "Nenhuma" stores null, because the string is not a Venda.
            entidade.Venda = cmbVenda.SelectedItem as Venda;
            entidade.Externa = cmbTipo.Text == "Externa";
            // Meta is forced to false for a new commission and left unchanged for an existing one.
            entidade.Meta = entidade.Id != 0 && entidade.Meta;
            entidade.Valor = nstValor.Value;
            entidade.Obs = txtJustificativa.Text;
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
                if (entidade.Id == 0)
                {
                    Utils.GetContext().Comissoes.Add(entidade);
                }
                Utils.GetContext().SaveChanges();
                Utils.Info("Salvo com sucesso!");
                if (lista != null)
                {
                    lista.Refresh();
                }
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void cmbVenda_Format(object sender, ListControlConvertEventArgs e)
        {
            // Only Venda items are reformatted, as "Cod - TituloPacote NomeCliente"; the "Nenhuma"
            // string shows as it is.
            if (e.ListItem is Venda v)
            {
                e.Value = v.Cod + " - " + v.TituloPacote + " " + v.NomeCliente;
            }
        }

        private void ComissaoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Utils.RevertContext();
        }

        /// <summary>
        /// Besides the layout, this wires the save button, the sale formatter and the FormClosing
        /// handler, so the constructor must call it before using any control.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            btnSalvar = new ToolStripButton();
            label1 = new Label();
            cmbVendedor = new ComboBox();
            label2 = new Label();
            cmbVenda = new ComboBox();
            label3 = new Label();
            cmbTipo = new ComboBox();
            label4 = new Label();
            dtpData = new DateTimePicker();
            label5 = new Label();
            nstValor = new NumericUpDown();
            label6 = new Label();
            txtJustificativa = new TextBox();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nstValor).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnSalvar });
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Text = "toolStrip";
            // 
            // btnSalvar
            // 
            btnSalvar.Image = JalveNor.Properties.Resources.disk;
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Text = "Salvar";
            btnSalvar.Click += btnSalvar_Click;
            // 
            // label1 / cmbVendedor
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 35);
            label1.Text = "Vendedor";
            cmbVendedor.DisplayMember = "Nome";
            cmbVendedor.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbVendedor.Location = new Point(12, 53);
            cmbVendedor.Name = "cmbVendedor";
            cmbVendedor.Size = new Size(544, 23);
            cmbVendedor.TabIndex = 0;
            // 
            // label2 / cmbVenda
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 82);
            label2.Text = "Venda";
            cmbVenda.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbVenda.Location = new Point(12, 100);
            cmbVenda.Name = "cmbVenda";
            cmbVenda.Size = new Size(544, 23);
            cmbVenda.TabIndex = 1;
            cmbVenda.Format += cmbVenda_Format;
            // 
            // label3 / cmbTipo
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 129);
            label3.Text = "Tipo";
            cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTipo.Items.AddRange(new object[] { "Interna", "Externa" });
            cmbTipo.Location = new Point(12, 147);
            cmbTipo.Name = "cmbTipo";
            cmbTipo.Size = new Size(122, 23);
            cmbTipo.TabIndex = 2;
            // 
            // label4 / dtpData
            // 
            label4.AutoSize = true;
            label4.Location = new Point(140, 129);
            label4.Text = "Data";
            dtpData.Format = DateTimePickerFormat.Short;
            dtpData.Location = new Point(140, 147);
            dtpData.Name = "dtpData";
            dtpData.Size = new Size(98, 23);
            dtpData.TabIndex = 3;
            // 
            // label5 / nstValor
            // 
            label5.AutoSize = true;
            label5.Location = new Point(244, 129);
            label5.Text = "Valor";
            nstValor.DecimalPlaces = 2;
            nstValor.Maximum = 1000000m;
            nstValor.Location = new Point(244, 147);
            nstValor.Name = "nstValor";
            nstValor.Size = new Size(120, 23);
            nstValor.TabIndex = 4;
            // 
            // label6 / txtJustificativa
            // 
            label6.AutoSize = true;
            label6.Location = new Point(12, 176);
            label6.Text = "Justificativa";
            txtJustificativa.Location = new Point(12, 194);
            txtJustificativa.Multiline = true;
            txtJustificativa.Name = "txtJustificativa";
            txtJustificativa.Size = new Size(544, 120);
            txtJustificativa.TabIndex = 5;
            // 
            // ComissaoForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(568, 326);
            Controls.AddRange(new Control[] { txtJustificativa, label6, nstValor, label5, dtpData, label4, cmbTipo, label3, cmbVenda, label2, cmbVendedor, label1, toolStrip1 });
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "ComissaoForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Comissão extraordinária";
            FormClosing += ComissaoForm_FormClosing;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nstValor).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
