namespace JalveNor.views
{
    partial class VendaList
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnGerenciar = new System.Windows.Forms.ToolStripButton();
            this.groupFiltros = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpInicio = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpFim = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbVendedor = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPacote = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtClientePassageiro = new System.Windows.Forms.TextBox();
            this.btnFiltrar = new System.Windows.Forms.Button();
            this.dgv = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.groupFiltros.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnGerenciar });
            this.toolStrip1.Name = "toolStrip1";
            this.btnGerenciar.Image = global::JalveNor.Properties.Resources.cog;
            this.btnGerenciar.Name = "btnGerenciar";
            this.btnGerenciar.Text = "Gerenciar";
            this.btnGerenciar.Click += new System.EventHandler(this.btnGerenciar_Click);
            // 
            // groupFiltros
            // 
            this.groupFiltros.Controls.AddRange(new System.Windows.Forms.Control[] { this.label3, this.dtpInicio, this.label9, this.dtpFim, this.label5, this.cmbStatus, this.label1, this.cmbVendedor, this.label2, this.cmbPacote, this.label4, this.txtClientePassageiro, this.btnFiltrar });
            this.groupFiltros.Location = new System.Drawing.Point(12, 28);
            this.groupFiltros.Name = "groupFiltros";
            this.groupFiltros.Size = new System.Drawing.Size(1132, 79);
            this.groupFiltros.Text = "Filtros";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 27);
            this.label3.Text = "Intervalo início";
            this.dtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicio.Location = new System.Drawing.Point(11, 47);
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.Size = new System.Drawing.Size(98, 23);
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(115, 27);
            this.label9.Text = "Intervalo fim";
            this.dtpFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFim.Location = new System.Drawing.Point(115, 47);
            this.dtpFim.Name = "dtpFim";
            this.dtpFim.Size = new System.Drawing.Size(98, 23);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(219, 27);
            this.label5.Text = "Status";
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.Items.AddRange(new object[] { "Todos", "Ativa", "Cancelada" });
            this.cmbStatus.Location = new System.Drawing.Point(219, 47);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(139, 23);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(364, 27);
            this.label1.Text = "Vendedor";
            this.cmbVendedor.DisplayMember = "Nome";
            this.cmbVendedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVendedor.Location = new System.Drawing.Point(364, 47);
            this.cmbVendedor.Name = "cmbVendedor";
            this.cmbVendedor.Size = new System.Drawing.Size(200, 23);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(570, 27);
            this.label2.Text = "Pacote";
            this.cmbPacote.DisplayMember = "TituloCombo";
            this.cmbPacote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPacote.Location = new System.Drawing.Point(570, 47);
            this.cmbPacote.Name = "cmbPacote";
            this.cmbPacote.Size = new System.Drawing.Size(250, 23);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(826, 27);
            this.label4.Text = "Cliente ou passageiro";
            this.txtClientePassageiro.Location = new System.Drawing.Point(826, 47);
            this.txtClientePassageiro.Name = "txtClientePassageiro";
            this.txtClientePassageiro.Size = new System.Drawing.Size(200, 23);
            this.btnFiltrar.Image = global::JalveNor.Properties.Resources.zoom;
            this.btnFiltrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFiltrar.Location = new System.Drawing.Point(1032, 46);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new System.Drawing.Size(90, 25);
            this.btnFiltrar.Text = "     Filtrar";
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.Location = new System.Drawing.Point(12, 113);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(1132, 459);
            // 
            // VendaList
            // 
            this.ClientSize = new System.Drawing.Size(1156, 584);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.groupFiltros);
            this.Controls.Add(this.toolStrip1);
            this.Name = "VendaList";
            this.ShowIcon = false;
            this.Text = "Vendas";
            this.Load += new System.EventHandler(this.VendaList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupFiltros.ResumeLayout(false);
            this.groupFiltros.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnGerenciar;
        private System.Windows.Forms.GroupBox groupFiltros;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpInicio;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpFim;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbVendedor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbPacote;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtClientePassageiro;
        private System.Windows.Forms.Button btnFiltrar;
        private System.Windows.Forms.DataGridView dgv;
    }
}
