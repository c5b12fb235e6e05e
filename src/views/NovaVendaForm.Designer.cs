namespace JalveNor.views
{
    partial class NovaVendaForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.btnCliente = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPacote = new System.Windows.Forms.TextBox();
            this.btnPacote = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbEmbarque = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpExpiracao = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPassageiro = new System.Windows.Forms.TextBox();
            this.btnPassageiro = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTarifa = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbOnibus = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbPoltrona = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbQuarto = new System.Windows.Forms.ComboBox();
            this.btnAddPassageiro = new System.Windows.Forms.Button();
            this.dgvPassagens = new System.Windows.Forms.DataGridView();
            this.label10 = new System.Windows.Forms.Label();
            this.dgvExtras = new System.Windows.Forms.DataGridView();
            this.btnAddExtra = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.btnSalvar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPassagens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtras)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Text = "Contratante";
            // 
            // txtCliente
            // 
            this.txtCliente.Location = new System.Drawing.Point(12, 27);
            this.txtCliente.Size = new System.Drawing.Size(300, 23);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.ReadOnly = true;
            // 
            // btnCliente
            // 
            this.btnCliente.Location = new System.Drawing.Point(316, 26);
            this.btnCliente.Size = new System.Drawing.Size(30, 25);
            this.btnCliente.Name = "btnCliente";
            this.btnCliente.Text = "...";
            this.btnCliente.Click += new System.EventHandler(this.btnCliente_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(360, 9);
            this.label2.Text = "Pacote";
            // 
            // txtPacote
            // 
            this.txtPacote.Location = new System.Drawing.Point(360, 27);
            this.txtPacote.Size = new System.Drawing.Size(300, 23);
            this.txtPacote.Name = "txtPacote";
            this.txtPacote.ReadOnly = true;
            // 
            // btnPacote
            // 
            this.btnPacote.Location = new System.Drawing.Point(664, 26);
            this.btnPacote.Size = new System.Drawing.Size(30, 25);
            this.btnPacote.Name = "btnPacote";
            this.btnPacote.Text = "...";
            this.btnPacote.Click += new System.EventHandler(this.btnPacote_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 59);
            this.label3.Text = "Local de embarque";
            // 
            // cmbEmbarque
            // 
            this.cmbEmbarque.Location = new System.Drawing.Point(12, 77);
            this.cmbEmbarque.Size = new System.Drawing.Size(334, 23);
            this.cmbEmbarque.Name = "cmbEmbarque";
            this.cmbEmbarque.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmbarque.DisplayMember = "Detalhes";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(360, 59);
            this.label4.Text = "Expiração da reserva";
            // 
            // dtpExpiracao
            // 
            this.dtpExpiracao.Location = new System.Drawing.Point(360, 77);
            this.dtpExpiracao.Size = new System.Drawing.Size(120, 23);
            this.dtpExpiracao.Name = "dtpExpiracao";
            this.dtpExpiracao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 115);
            this.label5.Text = "Passageiro";
            // 
            // txtPassageiro
            // 
            this.txtPassageiro.Location = new System.Drawing.Point(12, 133);
            this.txtPassageiro.Size = new System.Drawing.Size(300, 23);
            this.txtPassageiro.Name = "txtPassageiro";
            this.txtPassageiro.ReadOnly = true;
            // 
            // btnPassageiro
            // 
            this.btnPassageiro.Location = new System.Drawing.Point(316, 132);
            this.btnPassageiro.Size = new System.Drawing.Size(30, 25);
            this.btnPassageiro.Name = "btnPassageiro";
            this.btnPassageiro.Text = "...";
            this.btnPassageiro.Click += new System.EventHandler(this.btnPassageiro_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(360, 115);
            this.label6.Text = "Tarifa";
            // 
            // cmbTarifa
            // 
            this.cmbTarifa.Location = new System.Drawing.Point(360, 133);
            this.cmbTarifa.Size = new System.Drawing.Size(200, 23);
            this.cmbTarifa.Name = "cmbTarifa";
            this.cmbTarifa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTarifa.DisplayMember = "Titulo";
            this.cmbTarifa.SelectedIndexChanged += new System.EventHandler(this.cmbTarifa_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 165);
            this.label7.Text = "Ônibus";
            // 
            // cmbOnibus
            // 
            this.cmbOnibus.Location = new System.Drawing.Point(12, 183);
            this.cmbOnibus.Size = new System.Drawing.Size(200, 23);
            this.cmbOnibus.Name = "cmbOnibus";
            this.cmbOnibus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnibus.DisplayMember = "MostraResumo";
            this.cmbOnibus.SelectedIndexChanged += new System.EventHandler(this.cmbOnibus_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(218, 165);
            this.label8.Text = "Poltrona";
            // 
            // cmbPoltrona
            // 
            this.cmbPoltrona.Location = new System.Drawing.Point(218, 183);
            this.cmbPoltrona.Size = new System.Drawing.Size(80, 23);
            this.cmbPoltrona.Name = "cmbPoltrona";
            this.cmbPoltrona.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoltrona.FormattingEnabled = true;
            this.cmbPoltrona.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbPoltrona_Format);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(304, 165);
            this.label9.Text = "Quarto";
            // 
            // cmbQuarto
            // 
            this.cmbQuarto.Location = new System.Drawing.Point(304, 183);
            this.cmbQuarto.Size = new System.Drawing.Size(256, 23);
            this.cmbQuarto.Name = "cmbQuarto";
            this.cmbQuarto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuarto.FormattingEnabled = true;
            this.cmbQuarto.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbQuarto_Format);
            // 
            // btnAddPassageiro
            // 
            this.btnAddPassageiro.Location = new System.Drawing.Point(566, 182);
            this.btnAddPassageiro.Size = new System.Drawing.Size(128, 25);
            this.btnAddPassageiro.Name = "btnAddPassageiro";
            this.btnAddPassageiro.Text = "      Adicionar";
            this.btnAddPassageiro.Click += new System.EventHandler(this.btnAddPassageiro_Click);
            this.btnAddPassageiro.Image = global::JalveNor.Properties.Resources.user_add;
            this.btnAddPassageiro.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvPassagens
            // 
            this.dgvPassagens.Location = new System.Drawing.Point(12, 216);
            this.dgvPassagens.Size = new System.Drawing.Size(682, 130);
            this.dgvPassagens.Name = "dgvPassagens";
            this.dgvPassagens.ReadOnly = true;
            this.dgvPassagens.AllowUserToAddRows = false;
            this.dgvPassagens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 354);
            this.label10.Text = "Extras";
            // 
            // dgvExtras
            // 
            this.dgvExtras.Location = new System.Drawing.Point(12, 372);
            this.dgvExtras.Size = new System.Drawing.Size(548, 100);
            this.dgvExtras.Name = "dgvExtras";
            this.dgvExtras.ReadOnly = true;
            this.dgvExtras.AllowUserToAddRows = false;
            // 
            // btnAddExtra
            // 
            this.btnAddExtra.Location = new System.Drawing.Point(566, 372);
            this.btnAddExtra.Size = new System.Drawing.Size(128, 25);
            this.btnAddExtra.Name = "btnAddExtra";
            this.btnAddExtra.Text = "      Adicionar extra";
            this.btnAddExtra.Click += new System.EventHandler(this.btnAddExtra_Click);
            this.btnAddExtra.Image = global::JalveNor.Properties.Resources.add;
            this.btnAddExtra.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 480);
            this.label11.Text = "Total (à vista)";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(12, 498);
            this.txtTotal.Size = new System.Drawing.Size(150, 23);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(566, 497);
            this.btnSalvar.Size = new System.Drawing.Size(128, 25);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Text = "      Salvar reserva";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            this.btnSalvar.Image = global::JalveNor.Properties.Resources.disk;
            this.btnSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NovaVendaForm
            // 
            this.ClientSize = new System.Drawing.Size(706, 534);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txtCliente, this.btnCliente, this.label2, this.txtPacote, this.btnPacote, this.label3, this.cmbEmbarque, this.label4, this.dtpExpiracao, this.label5, this.txtPassageiro, this.btnPassageiro, this.label6, this.cmbTarifa, this.label7, this.cmbOnibus, this.label8, this.cmbPoltrona, this.label9, this.cmbQuarto, this.btnAddPassageiro, this.dgvPassagens, this.label10, this.dgvExtras, this.btnAddExtra, this.label11, this.txtTotal, this.btnSalvar });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "NovaVendaForm";
            this.ShowIcon = false;
            this.Text = "Nova venda";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NovaVendaForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPassagens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtras)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.Button btnCliente;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPacote;
        private System.Windows.Forms.Button btnPacote;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbEmbarque;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpExpiracao;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPassageiro;
        private System.Windows.Forms.Button btnPassageiro;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbTarifa;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbOnibus;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbPoltrona;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbQuarto;
        private System.Windows.Forms.Button btnAddPassageiro;
        private System.Windows.Forms.DataGridView dgvPassagens;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridView dgvExtras;
        private System.Windows.Forms.Button btnAddExtra;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Button btnSalvar;
    }
}
