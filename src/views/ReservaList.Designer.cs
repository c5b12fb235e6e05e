namespace JalveNor.views
{
    partial class ReservaList
    {
        public System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReservaList));
            dgv = new System.Windows.Forms.DataGridView();
            groupFiltros = new System.Windows.Forms.GroupBox();
            cmbStatus = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            txtClientePassageiro = new System.Windows.Forms.TextBox();
            cmbPacote = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            cmbVendedor = new System.Windows.Forms.ComboBox();
            btnFiltrar = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            dtpFim = new System.Windows.Forms.DateTimePicker();
            label9 = new System.Windows.Forms.Label();
            dtpInicio = new System.Windows.Forms.DateTimePicker();
            label3 = new System.Windows.Forms.Label();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            btnGerenciar = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            btnSelecionar = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            groupFiltros.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // dgv
            // 
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv.DefaultCellStyle = dataGridViewCellStyle1;
            dgv.Location = new System.Drawing.Point(12, 113);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new System.Drawing.Size(1132, 459);
            dgv.TabIndex = 1;
            dgv.CellContentDoubleClick += dgv_CellContentDoubleClick;
            dgv.ColumnHeaderMouseClick += dgv_ColumnHeaderMouseClick;
            dgv.RowPrePaint += dgv_RowPrePaint;
            // 
            // groupFiltros
            // 
            groupFiltros.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupFiltros.Controls.Add(cmbStatus);
            groupFiltros.Controls.Add(label5);
            groupFiltros.Controls.Add(label4);
            groupFiltros.Controls.Add(txtClientePassageiro);
            groupFiltros.Controls.Add(cmbPacote);
            groupFiltros.Controls.Add(label2);
            groupFiltros.Controls.Add(cmbVendedor);
            groupFiltros.Controls.Add(btnFiltrar);
            groupFiltros.Controls.Add(label1);
            groupFiltros.Controls.Add(dtpFim);
            groupFiltros.Controls.Add(label9);
            groupFiltros.Controls.Add(dtpInicio);
            groupFiltros.Controls.Add(label3);
            groupFiltros.Location = new System.Drawing.Point(12, 28);
            groupFiltros.Name = "groupFiltros";
            groupFiltros.Size = new System.Drawing.Size(1132, 79);
            groupFiltros.TabIndex = 126;
            groupFiltros.TabStop = false;
            groupFiltros.Text = "Filtros";
            // 
            // cmbStatus
            // 
            cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbStatus.FormattingEnabled = true;
            cmbStatus.Items.AddRange(new object[] { "Todos", "Ativa", "Expirada", "Cancelada" });
            cmbStatus.Location = new System.Drawing.Point(219, 47);
            cmbStatus.Name = "cmbStatus";
            cmbStatus.Size = new System.Drawing.Size(139, 23);
            cmbStatus.TabIndex = 63;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(219, 27);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(39, 15);
            label5.TabIndex = 64;
            label5.Text = "Status";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(520, 27);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(125, 15);
            label4.TabIndex = 62;
            label4.Text = "Cliente ou passageiros";
            // 
            // txtClientePassageiro
            // 
            txtClientePassageiro.Location = new System.Drawing.Point(520, 47);
            txtClientePassageiro.Name = "txtClientePassageiro";
            txtClientePassageiro.Size = new System.Drawing.Size(221, 23);
            txtClientePassageiro.TabIndex = 61;
            // 
            // cmbPacote
            // 
            cmbPacote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbPacote.DisplayMember = "TituloCombo";
            cmbPacote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPacote.FormattingEnabled = true;
            cmbPacote.Location = new System.Drawing.Point(747, 47);
            cmbPacote.Name = "cmbPacote";
            cmbPacote.Size = new System.Drawing.Size(302, 23);
            cmbPacote.TabIndex = 60;
            cmbPacote.ValueMember = "Id";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(747, 29);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(43, 15);
            label2.TabIndex = 59;
            label2.Text = "Pacote";
            // 
            // cmbVendedor
            // 
            cmbVendedor.DisplayMember = "Nome";
            cmbVendedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbVendedor.FormattingEnabled = true;
            cmbVendedor.Location = new System.Drawing.Point(364, 47);
            cmbVendedor.Name = "cmbVendedor";
            cmbVendedor.Size = new System.Drawing.Size(150, 23);
            cmbVendedor.TabIndex = 58;
            cmbVendedor.ValueMember = "Id";
            // 
            // btnFiltrar
            // 
            btnFiltrar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnFiltrar.Image = Properties.Resources.zoom;
            btnFiltrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnFiltrar.Location = new System.Drawing.Point(1055, 46);
            btnFiltrar.Name = "btnFiltrar";
            btnFiltrar.Size = new System.Drawing.Size(66, 24);
            btnFiltrar.TabIndex = 57;
            btnFiltrar.Text = "Filtrar";
            btnFiltrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnFiltrar.UseVisualStyleBackColor = true;
            btnFiltrar.Click += btnFiltrar_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(364, 27);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(57, 15);
            label1.TabIndex = 56;
            label1.Text = "Vendedor";
            // 
            // dtpFim
            // 
            dtpFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpFim.Location = new System.Drawing.Point(115, 47);
            dtpFim.Name = "dtpFim";
            dtpFim.Size = new System.Drawing.Size(98, 23);
            dtpFim.TabIndex = 14;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(115, 27);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(74, 15);
            label9.TabIndex = 15;
            label9.Text = "Intervalo fim";
            // 
            // dtpInicio
            // 
            dtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpInicio.Location = new System.Drawing.Point(11, 47);
            dtpInicio.Name = "dtpInicio";
            dtpInicio.Size = new System.Drawing.Size(98, 23);
            dtpInicio.TabIndex = 13;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(11, 27);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(85, 15);
            label3.TabIndex = 12;
            label3.Text = "Intervalo início";
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnGerenciar, toolStripSeparator1, btnSelecionar });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1156, 25);
            toolStrip1.TabIndex = 127;
            toolStrip1.Text = "toolStrip";
            // 
            // btnGerenciar
            // 
            btnGerenciar.Image = Properties.Resources.cog;
            btnGerenciar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnGerenciar.Name = "btnGerenciar";
            btnGerenciar.Size = new System.Drawing.Size(77, 22);
            btnGerenciar.Text = "Gerenciar";
            btnGerenciar.Click += toolStripButton1_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnSelecionar
            // 
            btnSelecionar.Image = (System.Drawing.Image)resources.GetObject("btnSelecionar.Image");
            btnSelecionar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnSelecionar.Name = "btnSelecionar";
            btnSelecionar.Size = new System.Drawing.Size(81, 22);
            btnSelecionar.Text = "Selecionar";
            btnSelecionar.Visible = false;
            btnSelecionar.Click += btnSelecionar_Click;
            // 
            // ReservaList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1156, 584);
            Controls.Add(toolStrip1);
            Controls.Add(groupFiltros);
            Controls.Add(dgv);
            Name = "ReservaList";
            ShowIcon = false;
            Text = "Reservas";
            Load += MasterList_Load;
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            groupFiltros.ResumeLayout(false);
            groupFiltros.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        public System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.GroupBox groupFiltros;
        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DateTimePicker dtpFim;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpInicio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnFiltrar;
        private System.Windows.Forms.ComboBox cmbVendedor;
        private System.Windows.Forms.ComboBox cmbPacote;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtClientePassageiro;
        private System.Windows.Forms.ToolStripButton btnGerenciar;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnSelecionar;
    }
}
