namespace JalveNor.views
{
    partial class GerenciarVendaForm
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
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnAlterarAssento = new System.Windows.Forms.ToolStripButton();
            this.btnAlterarQuarto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnVoucher = new System.Windows.Forms.ToolStripButton();
            this.btnPedido = new System.Windows.Forms.ToolStripButton();
            this.btnProtocolo = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtContratante = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPacote = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dgvPassageiros = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.dgvAcom = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.dgvPagamentos = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPassageiros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAcom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentos)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnAlterarAssento, this.btnAlterarQuarto, this.toolStripSeparator1, this.btnVoucher, this.btnPedido, this.btnProtocolo });
            this.toolStrip.Name = "toolStrip";
            this.btnAlterarAssento.Image = global::JalveNor.Properties.Resources.poltrona;
            this.btnAlterarAssento.Name = "btnAlterarAssento";
            this.btnAlterarAssento.Text = "Alterar assento";
            this.btnAlterarAssento.Click += new System.EventHandler(this.btnAlterarAssento_Click);
            this.btnAlterarQuarto.Image = global::JalveNor.Properties.Resources.cama_de_casal;
            this.btnAlterarQuarto.Name = "btnAlterarQuarto";
            this.btnAlterarQuarto.Text = "Alterar quarto";
            this.btnAlterarQuarto.Click += new System.EventHandler(this.btnAlterarQuarto_Click);
            this.btnVoucher.Image = global::JalveNor.Properties.Resources.page_white_acrobat;
            this.btnVoucher.Name = "btnVoucher";
            this.btnVoucher.Text = "Voucher";
            this.btnVoucher.Click += new System.EventHandler(this.btnVoucher_Click);
            this.btnPedido.Image = global::JalveNor.Properties.Resources.page_white_acrobat;
            this.btnPedido.Name = "btnPedido";
            this.btnPedido.Text = "Pedido de venda";
            this.btnPedido.Click += new System.EventHandler(this.btnPedido_Click);
            this.btnProtocolo.Image = global::JalveNor.Properties.Resources.page_white_word;
            this.btnProtocolo.Name = "btnProtocolo";
            this.btnProtocolo.Text = "Protocolo de cancelamento";
            this.btnProtocolo.Click += new System.EventHandler(this.btnProtocolo_Click);
            // 
            // contratante, pacote
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 32);
            this.label1.Text = "Contratante";
            this.txtContratante.Enabled = false;
            this.txtContratante.Location = new System.Drawing.Point(12, 50);
            this.txtContratante.Name = "txtContratante";
            this.txtContratante.Size = new System.Drawing.Size(380, 23);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(408, 32);
            this.label2.Text = "Pacote";
            this.txtPacote.Enabled = false;
            this.txtPacote.Location = new System.Drawing.Point(408, 50);
            this.txtPacote.Name = "txtPacote";
            this.txtPacote.Size = new System.Drawing.Size(380, 23);
            // 
            // grids
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 82);
            this.label3.Text = "Passageiros";
            this.dgvPassageiros.AllowUserToAddRows = false;
            this.dgvPassageiros.Location = new System.Drawing.Point(12, 100);
            this.dgvPassageiros.MultiSelect = false;
            this.dgvPassageiros.Name = "dgvPassageiros";
            this.dgvPassageiros.ReadOnly = true;
            this.dgvPassageiros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPassageiros.Size = new System.Drawing.Size(776, 150);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 258);
            this.label4.Text = "Hospedagem";
            this.dgvAcom.AllowUserToAddRows = false;
            this.dgvAcom.Location = new System.Drawing.Point(12, 276);
            this.dgvAcom.MultiSelect = false;
            this.dgvAcom.Name = "dgvAcom";
            this.dgvAcom.ReadOnly = true;
            this.dgvAcom.Size = new System.Drawing.Size(776, 130);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 414);
            this.label5.Text = "Pagamentos";
            this.dgvPagamentos.AllowUserToAddRows = false;
            this.dgvPagamentos.Location = new System.Drawing.Point(12, 432);
            this.dgvPagamentos.Name = "dgvPagamentos";
            this.dgvPagamentos.ReadOnly = true;
            this.dgvPagamentos.Size = new System.Drawing.Size(776, 150);
            // 
            // GerenciarVendaForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 594);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txtContratante, this.label2, this.txtPacote, this.label3, this.dgvPassageiros, this.label4, this.dgvAcom, this.label5, this.dgvPagamentos, this.toolStrip });
            this.Name = "GerenciarVendaForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerenciar Venda";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GerenciarVendaForm_FormClosing);
            this.Load += new System.EventHandler(this.GerenciarVendaForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPassageiros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAcom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentos)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnAlterarAssento;
        private System.Windows.Forms.ToolStripButton btnAlterarQuarto;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnVoucher;
        private System.Windows.Forms.ToolStripButton btnPedido;
        private System.Windows.Forms.ToolStripButton btnProtocolo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtContratante;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPacote;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dgvPassageiros;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dgvAcom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dgvPagamentos;
    }
}
