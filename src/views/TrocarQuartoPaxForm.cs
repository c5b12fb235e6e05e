/*
 * Lets the user move a passenger to another room in the same lodging. The room combo lists only
 * the rooms of the current room's lodging whose room type has a tariff for the passage's tariff
 * type. The current room is preselected and its details are shown. Confirming with the same room
 * just closes. Otherwise the choice is checked against capacity, stored in entidade.Quarto and
 * handed to the parent form that was given.
 */
using JalveNor;
using JalveNor.model;
using System;
using System.Linq;
using System.Windows.Forms;

namespace JalveNor.views
{
    public class TrocarQuartoPaxForm : Form
    {
        /// <summary>
        /// The passenger's room assignment. Its Quarto is replaced only after validation passes.
        /// </summary>
        private QuartoPax entidade;

        /// <summary>
        /// btnSalvar_Click uses this form when it is non-null and otherwise gerenciarReservaParent,
        /// so one of the two must be set.
        /// </summary>
        private GerenciarVendaForm parent;
        private GerenciarReservaForm gerenciarReservaParent;

        private System.ComponentModel.IContainer components = null;
        private Button btnConfirmar;
        private DateTimePicker dtpSaida;
        private TextBox txtDiarias;
        private GroupBox groupBox1;
        private TextBox txtAcomodacao;
        private Label label1;
        private Label label2;
        private TextBox txtDetalhesQuarto;
        private Label label18;
        private ComboBox cmbQuarto;

        public TrocarQuartoPaxForm(QuartoPax atual, GerenciarVendaForm parentForm, GerenciarReservaForm reservaForm = null)
        {
            InitializeComponent();
            entidade = atual;
            parent = parentForm;
            gerenciarReservaParent = reservaForm;
            Text += " " + atual.Passagem.NomePassageiro;
            CarregarCombos();
            DesmontarEntidade();
            Utils.ApplyToAllTextBoxes(this);
        }
        private void CarregarCombos()
        {
            TipoTarifa tar = entidade.Passagem.TipoTarifa;
            // For example, if the passage's tariff type is T, a room qualifies only when some
            // tariff of its TipoQuarto has TipoTarifa T.
            var query = entidade.Quarto.Acomodacao.Quartos.Where(q =>
                                q.TipoQuarto.TarifasQuarto.Exists(tq =>
                                    tq.TipoTarifa == tar));
            cmbQuarto.DataSource = query.ToList();
        }
        private void DesmontarEntidade()
        {
            txtAcomodacao.Text = entidade.Quarto.Acomodacao.Titulo;
            cmbQuarto.SelectedItem = entidade.Quarto;
            CarregarDetalhesQuarto();
        }
        private bool Validar() {
            // Empty combo text means nothing is selected, for example when no room passed the
            // tariff filter.
            if (cmbQuarto.Text.Length == 0) {
                Utils.Alert("Selecione o quarto.");
                return false;
            }
            Quarto q = (Quarto)cmbQuarto.SelectedItem;
            // Passages in the Colo category skip the capacity check. Otherwise the count is the
            // room's active guests plus this passenger. With QuantidadeMaxima 3 and 3 active
            // guests, 4 > 3, so the user must confirm overbooking.
            if (entidade.Passagem.TipoTarifa.Categoria != TipoTarifa.CategoriasType.Colo && ((q.Hospedes.Count(h => h.Ativo) + 1) > q.QuantidadeMaxima)) {
                if (!Utils.Confirm("O quarto está lotado.\r\nDeseja adicionar assim mesmo?")) {
                    return false;
                }
            }
            return true;
        }
        private void MontarEntidade()
        {
            entidade.Quarto = (Quarto)cmbQuarto.SelectedItem;
        }
        
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // Choosing the current room again closes the dialog without notifying any parent.
                if (cmbQuarto.SelectedItem as Quarto == entidade.Quarto)
                {
                    this.Close();
                    return;
                }
                if (!Validar())
                {
                    return;
                }
                MontarEntidade();
                if (parent != null)
                {
                    parent.AlteraQuarto(entidade);
                }
                else
                {
                    gerenciarReservaParent.AlteraQuarto(entidade);
                }
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }
        /// <summary>
        /// The guest list omits inactive guests and those whose sale is provisional. The capacity
        /// count in Validar does include provisional ones.
        /// </summary>
        private void CarregarDetalhesQuarto()
        {
            if (cmbQuarto.Text.Length == 0)
            {
                return;
            }
            Quarto q = (Quarto)cmbQuarto.SelectedItem;
            txtDetalhesQuarto.Text = "Tipo: " + q.TipoQuarto.Titulo + "\r\n";
            txtDetalhesQuarto.Text += "Quantidade de camas de casal: " + q.TipoQuarto.QtdCamasCasal + "\r\n";
            txtDetalhesQuarto.Text += "Quantidade de camas de solteiro: " + q.TipoQuarto.QtdCamasSolteiro + "\r\n";
            txtDetalhesQuarto.Text += "Hóspedes: " + string.Join(", ", q.Hospedes.Where(h => h.Ativo && !h.Passagem.Venda.Provisoria).Select(h => h.NomeHospede));
        }
        private void cmbQuarto_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregarDetalhesQuarto();
        }
        /// <summary>
        /// Only the designer components are released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtAcomodacao = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDetalhesQuarto = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbQuarto = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Image = global::JalveNor.Properties.Resources.accept;
            this.btnConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmar.Location = new System.Drawing.Point(234, 290);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(92, 23);
            this.btnConfirmar.TabIndex = 4;
            this.btnConfirmar.Text = "      Confirmar";
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtAcomodacao);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtDetalhesQuarto);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.cmbQuarto);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(314, 272);
            this.groupBox1.TabIndex = 131;
            this.groupBox1.TabStop = false;
            // 
            // txtAcomodacao
            // 
            this.txtAcomodacao.Enabled = false;
            this.txtAcomodacao.Location = new System.Drawing.Point(12, 36);
            this.txtAcomodacao.Name = "txtAcomodacao";
            this.txtAcomodacao.ReadOnly = true;
            this.txtAcomodacao.Size = new System.Drawing.Size(290, 23);
            this.txtAcomodacao.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 15);
            this.label1.TabIndex = 129;
            this.label1.Text = "Detalhes";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Hotel/pousada";
            // 
            // txtDetalhesQuarto
            // 
            this.txtDetalhesQuarto.Enabled = false;
            this.txtDetalhesQuarto.Location = new System.Drawing.Point(12, 142);
            this.txtDetalhesQuarto.Multiline = true;
            this.txtDetalhesQuarto.Name = "txtDetalhesQuarto";
            this.txtDetalhesQuarto.ReadOnly = true;
            this.txtDetalhesQuarto.Size = new System.Drawing.Size(290, 117);
            this.txtDetalhesQuarto.TabIndex = 128;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 71);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(44, 15);
            this.label18.TabIndex = 126;
            this.label18.Text = "Quarto";
            // 
            // cmbQuarto
            // 
            this.cmbQuarto.DisplayMember = "QuartoDesc";
            this.cmbQuarto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuarto.FormattingEnabled = true;
            this.cmbQuarto.Location = new System.Drawing.Point(12, 89);
            this.cmbQuarto.Name = "cmbQuarto";
            this.cmbQuarto.Size = new System.Drawing.Size(290, 23);
            this.cmbQuarto.TabIndex = 127;
            this.cmbQuarto.SelectedIndexChanged += new System.EventHandler(this.cmbQuarto_SelectedIndexChanged);
            // 
            // TrocarQuartoPaxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 326);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnConfirmar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TrocarQuartoPaxForm";
            this.ShowIcon = false;
            this.Text = "Alterar quarto do passageiro";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
