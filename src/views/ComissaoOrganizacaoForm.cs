/*
 * Lets a user record a commission for an organizer on one package. The constructor fills the
 * organizer list, and each organizer change reloads that user's packages. "Calcular comissão"
 * checks for an existing commission and computes the value and justification text from the
 * package's sales and courtesies. "Salvar" copies the controls into the entity, adds it if new,
 * saves it, and refreshes the optional list. Every close calls Utils.RevertContext.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using JalveNor.model;

namespace JalveNor.views
{
	public class ComissaoOrganizacaoForm : Form
	{
		/// <summary>
		/// Entity edited by this form, filled by MontarEntidade just before saving; an Id of 0
		/// marks it as new.
		/// </summary>
		private ComissaoOrganizacao entidade;

		/// <summary>
		/// Optional list, refreshed only after a successful save.
		/// </summary>
		private ILista lista;

		private IContainer components;

		public ToolStrip toolStrip1;

		private ToolStripButton btnSalvar;

		private Label label2;

		private TextBox txtAnalisar;

		private DateTimePicker dtpData;

		private Label label3;

		private NumericUpDown nstValor;

		private Label label63;

		private ComboBox cmbOrganizador;

		private Label label1;

		private NumericUpDown nstPercentual;

		private Label label4;

		private ComboBox cmbPacote;

		private Label label5;

		private ToolStripButton btnCalcularComissao;

		public ComissaoOrganizacaoForm(ComissaoOrganizacao ent, ILista lst = null)
		{
			InitializeComponent();
			entidade = ent;
			lista = lst;
			cmbOrganizador.DataSource = 
				(from u in Utils.GetContext().Users
				 where u.Perfil == "Operacional" && u.Ativo
				 orderby u.Nome
				 select u).ToList();
			// If no active operational user exists, the package list is never loaded and stays
			// empty.
			if (cmbOrganizador.Items.Count > 0)
			{
				cmbOrganizador.SelectedIndex = 0;
				CarregarPacotes();
			}
			Utils.ApplyToAllTextBoxes(this);
		}

		/// <summary>
		/// Does not check the package; that check happens only during calculation.
		/// </summary>
		private bool Validar()
		{
			if (txtAnalisar.Text.Trim().Length == 0)
			{
				Utils.Alert("Preencha a justificativa para o lançamento da comissão extraordinária.");
				return false;
			}
			if (cmbOrganizador.SelectedIndex < 0)
			{
				Utils.Alert("Selecione o vendedor.");
				return false;
			}
			if (nstValor.Value <= 0m)
			{
				Utils.Alert("Defina o valor da comissão."); 
				return false;
			}
			return true;
		}

		/// <summary>
		/// Status is reset to "Pendente" on every save, whatever it was before.
		/// </summary>
		private void MontarEntidade()
		{
			entidade.Data = dtpData.Value;
			entidade.Status = "Pendente";
			entidade.Pacote = (Pacote)cmbPacote.SelectedItem;
			entidade.Organizador = (User)cmbOrganizador.SelectedItem;
			entidade.Valor = nstValor.Value;
			entidade.Percentual = nstPercentual.Value;
			entidade.Obs = txtAnalisar.Text;
		}

		private void btnSalvar_Click(object sender, EventArgs e)
		{
            // The justification box is disabled and read-only, so only the calculation can fill
            // it; picking another package clears it, which forces a new calculation for that
            // package.
            if (txtAnalisar.TextLength == 0)
            {
				Utils.Alert("Primeiro faça o cálculo da comissão.");
				return;
			}

			if(nstValor.Value <= 0)
            {
                Utils.Alert("Calcule ou informe o valor da comissão.");
				return;
			}

			try
			{
				if (!Validar())
				{
					return;
				}
				MontarEntidade();
				// A new entity is added and saved here, and the following SaveChanges then
				// persists edits to an existing one.
				if (entidade.Id == 0)
				{
					Utils.GetContext().ComissoesOrganizacao.Add(entidade);
					Utils.GetContext().SaveChanges();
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

		private void btnCalcularComissao_Click(object sender, EventArgs e)
		{
			if (nstPercentual.Value == 0m)
			{
				Utils.Alert("Informe o percentual da comissão.");
				return;
			}
			if (cmbOrganizador.SelectedIndex < 0)
			{
				Utils.Alert("Selecione o organizador.");
				return;
			}
			if (cmbPacote.SelectedIndex < 0)
			{
				Utils.Alert("Selecione o pacote.");
				return;
			}
			// Commissions with status "Cancelada" are ignored, so a package can be charged again
			// after its commission is cancelled.
			if(Utils.GetContext().ComissoesOrganizacao.Where(co => co.Pacote.Id == ((Pacote)cmbPacote.SelectedItem).Id && co.Status != "Cancelada").Count() > 0)
            {
				Utils.Alert("A comissão para este pacote já foi lançada anteriormente.");
				return;
			}
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				decimal percent = nstPercentual.Value;
				// Only non-provisional sales count; with no sales, Sum gives 0.
				decimal valorVendas = 
					(                        
							from v in Utils.GetContext().Vendas
							where v.Provisoria == false
								&& v.Pacote.Id == ((Pacote)cmbPacote.SelectedItem).Id
							select v
                        ).ToList().Sum((a) => a.PrecoCobradoReal);

				// Courtesy receivables, and paid ones with nothing received, are subtracted from
				// sales.
				decimal cortesias =
					(
							from cr in Utils.GetContext().ContasReceber
							where cr.Venda.Pacote.Id == ((Pacote)cmbPacote.SelectedItem).Id
								&& (cr.Cortesia || (cr.Paga && cr.ValorRecebido == 0))
							select cr
                        ).ToList().Sum((a) => a.ValorCobrado);

				decimal referencia = valorVendas - cortesias;
				// Example: sales 10000, courtesies 1500 and 5% give a reference of 8500 and a
				// commission of 425.
				decimal valor = referencia * (percent / 100);

				// NumericUpDown throws if the value is below its Minimum (0 by default), so a
				// negative reference ends up in the catch below.
				nstValor.Value = valor;
				txtAnalisar.Text = $"Comissão calculada automaticamente com base no percentual de {percent}% sobre o valor total de vendas do pacote {((Pacote)cmbPacote.SelectedItem).Titulo}." +
					$"\r\nValor total de vendas: {Utils.FormatarMoeda(valorVendas)}." +
					$"\r\nValor de cortesias e pagtos direto ao fornecedor: {Utils.FormatarMoeda(cortesias)}." +
					$"\r\nValor de referência para o cálculo de comissão: {Utils.FormatarMoeda(referencia)}." +
					$"\r\nValor da comissão: {Utils.FormatarMoeda(valor)}.";
			}
			catch (Exception ex)
			{
				Utils.Erro("Falha ao calcular comissões.\r" + ex.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// This and the SelectedIndexChanged handler both reload packages, so one organizer change
		/// can reload them twice.
		/// </summary>
		private void cmbOrganizador_SelectedValueChanged(object sender, EventArgs e)
		{
			CarregarPacotes();
		}

		/// <summary>
		/// Runs on every close, including after a save and after a failed package load.
		/// </summary>
		private void ComissaoOrganizacaoForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Utils.RevertContext();
		}

		private void cmbOrganizador_SelectedIndexChanged(object sender, EventArgs e)
		{
			CarregarPacotes();
		}

		private void cmbPacote_SelectedIndexChanged(object sender, EventArgs e)
		{
			txtAnalisar.Text = "";
		}

		private void CarregarPacotes()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				cmbPacote.DataSource =
					(
						from p in Utils.GetContext().Pacotes
						where p.CriadoPor.Id == ((User)cmbOrganizador.SelectedItem).Id
						orderby p.Titulo
						select p
                    ).ToList();
				Cursor.Current = Cursors.Default;
				// Selecting the first package fires cmbPacote_SelectedIndexChanged, which clears
				// any earlier justification.
				if (cmbPacote.Items.Count > 0)
				{
					cmbPacote.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				Utils.Erro("Falha ao carregar pacotes.\r" + ex.Message);
				// A failed load closes the form, because no package can be chosen.
				Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JalveNor.views.ComissaoOrganizacaoForm));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnSalvar = new System.Windows.Forms.ToolStripButton();
			this.btnCalcularComissao = new System.Windows.Forms.ToolStripButton();
			this.label2 = new System.Windows.Forms.Label();
			this.txtAnalisar = new System.Windows.Forms.TextBox();
			this.dtpData = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.nstValor = new System.Windows.Forms.NumericUpDown();
			this.label63 = new System.Windows.Forms.Label();
			this.cmbOrganizador = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.nstPercentual = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbPacote = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nstValor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nstPercentual)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSalvar,
            this.btnCalcularComissao});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(568, 25);
			this.toolStrip1.TabIndex = 4;
			this.toolStrip1.Text = "toolStrip";
			// 
			// btnSalvar
			// 
			this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
			this.btnSalvar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSalvar.Name = "btnSalvar";
			this.btnSalvar.Size = new System.Drawing.Size(58, 22);
			this.btnSalvar.Text = "Salvar";
			this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
			// 
			// btnCalcularComissao
			// 
			this.btnCalcularComissao.Image = JalveNor.Properties.Resources.calculator;
			this.btnCalcularComissao.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCalcularComissao.Name = "btnCalcularComissao";
			this.btnCalcularComissao.Size = new System.Drawing.Size(123, 22);
			this.btnCalcularComissao.Text = "Calcular comissão";
			this.btnCalcularComissao.Click += new System.EventHandler(this.btnCalcularComissao_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 146);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(68, 15);
			this.label2.TabIndex = 2;
			this.label2.Text = "Justificativa";
			// 
			// txtAnalisar
			// 
			this.txtAnalisar.Enabled = false;
			this.txtAnalisar.Location = new System.Drawing.Point(12, 166);
			this.txtAnalisar.Multiline = true;
			this.txtAnalisar.Name = "txtAnalisar";
			this.txtAnalisar.ReadOnly = true;
			this.txtAnalisar.Size = new System.Drawing.Size(544, 192);
			this.txtAnalisar.TabIndex = 3;
			this.txtAnalisar.TabStop = false;
			// 
			// dtpData
			// 
			this.dtpData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpData.Location = new System.Drawing.Point(12, 58);
			this.dtpData.Name = "dtpData";
			this.dtpData.Size = new System.Drawing.Size(98, 23);
			this.dtpData.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(31, 15);
			this.label3.TabIndex = 4;
			this.label3.Text = "Data";
			// 
			// nstValor
			// 
			this.nstValor.DecimalPlaces = 2;
			this.nstValor.Location = new System.Drawing.Point(454, 364);
			this.nstValor.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
			this.nstValor.Name = "nstValor";
			this.nstValor.Size = new System.Drawing.Size(102, 23);
			this.nstValor.TabIndex = 1;
			// 
			// label63
			// 
			this.label63.AutoSize = true;
			this.label63.Location = new System.Drawing.Point(346, 364);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(102, 15);
			this.label63.TabIndex = 129;
			this.label63.Text = "Valor da comissão";
			// 
			// cmbOrganizador
			// 
			this.cmbOrganizador.DisplayMember = "Nome";
			this.cmbOrganizador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOrganizador.FormattingEnabled = true;
			this.cmbOrganizador.Location = new System.Drawing.Point(116, 60);
			this.cmbOrganizador.Name = "cmbOrganizador";
			this.cmbOrganizador.Size = new System.Drawing.Size(440, 23);
			this.cmbOrganizador.TabIndex = 2;
			this.cmbOrganizador.ValueMember = "Id";
			this.cmbOrganizador.SelectedIndexChanged += new System.EventHandler(this.cmbOrganizador_SelectedIndexChanged);
			this.cmbOrganizador.SelectedValueChanged += new System.EventHandler(this.cmbOrganizador_SelectedValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(116, 39);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 15);
			this.label1.TabIndex = 130;
			this.label1.Text = "Organizador";
			// 
			// nstPercentual
			// 
			this.nstPercentual.DecimalPlaces = 2;
			this.nstPercentual.Location = new System.Drawing.Point(493, 111);
			this.nstPercentual.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
			this.nstPercentual.Name = "nstPercentual";
			this.nstPercentual.Size = new System.Drawing.Size(63, 23);
			this.nstPercentual.TabIndex = 131;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(493, 93);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(63, 15);
			this.label4.TabIndex = 132;
			this.label4.Text = "Percentual";
			// 
			// cmbPacote
			// 
			this.cmbPacote.DisplayMember = "TituloCombo";
			this.cmbPacote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPacote.FormattingEnabled = true;
			this.cmbPacote.Location = new System.Drawing.Point(12, 111);
			this.cmbPacote.Name = "cmbPacote";
			this.cmbPacote.Size = new System.Drawing.Size(475, 23);
			this.cmbPacote.TabIndex = 133;
			this.cmbPacote.ValueMember = "Id";
			this.cmbPacote.SelectedIndexChanged += new System.EventHandler(this.cmbPacote_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 92);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(43, 15);
			this.label5.TabIndex = 134;
			this.label5.Text = "Pacote";
			// 
			// ComissaoOrganizacaoForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(568, 399);
			this.Controls.Add(this.cmbPacote);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.nstPercentual);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cmbOrganizador);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nstValor);
			this.Controls.Add(this.label63);
			this.Controls.Add(this.dtpData);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtAnalisar);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.toolStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "ComissaoOrganizacaoForm";
			this.ShowIcon = false;
			this.Text = "Gerar comissão de organização";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ComissaoOrganizacaoForm_FormClosing);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nstValor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nstPercentual)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
