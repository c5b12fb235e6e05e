namespace JalveNor.views
{
    partial class RepresentadaList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        public System.ComponentModel.IContainer components = null;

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
        private System.Windows.Forms.ComboBox cmbOperadora;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtClientePassageiro;
        private System.Windows.Forms.ToolStripButton btnGerenciar;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnSelecionar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnExcel;
        private System.Windows.Forms.ToolStripButton btnPdf;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtContagem;
        private System.Windows.Forms.TextBox txtTotalValor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtTotalRav;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTotalOver;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpViagemFim;
        private System.Windows.Forms.Label lblViagemFim;
        private System.Windows.Forms.DateTimePicker dtpViagemInicio;
        private System.Windows.Forms.Label label12;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepresentadaList));
            dgv = new System.Windows.Forms.DataGridView();
            groupFiltros = new System.Windows.Forms.GroupBox();
            dtpViagemFim = new System.Windows.Forms.DateTimePicker();
            lblViagemFim = new System.Windows.Forms.Label();
            dtpViagemInicio = new System.Windows.Forms.DateTimePicker();
            label12 = new System.Windows.Forms.Label();
            cmbStatus = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            txtClientePassageiro = new System.Windows.Forms.TextBox();
            cmbOperadora = new System.Windows.Forms.ComboBox();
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
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            btnExcel = new System.Windows.Forms.ToolStripButton();
            btnPdf = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            btnSelecionar = new System.Windows.Forms.ToolStripButton();
            label6 = new System.Windows.Forms.Label();
            txtContagem = new System.Windows.Forms.TextBox();
            txtTotalValor = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            txtTotalRav = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            txtTotalOver = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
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
            dgv.Size = new System.Drawing.Size(1059, 306);
            dgv.TabIndex = 1;
            dgv.CellContentDoubleClick += dgv_CellContentDoubleClick;
            dgv.ColumnHeaderMouseClick += dgv_ColumnHeaderMouseClick;
            dgv.RowPrePaint += dgv_RowPrePaint;
            // 
            // groupFiltros
            // 
            groupFiltros.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupFiltros.Controls.Add(dtpViagemFim);
            groupFiltros.Controls.Add(lblViagemFim);
            groupFiltros.Controls.Add(dtpViagemInicio);
            groupFiltros.Controls.Add(label12);
            groupFiltros.Controls.Add(cmbStatus);
            groupFiltros.Controls.Add(label5);
            groupFiltros.Controls.Add(label4);
            groupFiltros.Controls.Add(txtClientePassageiro);
            groupFiltros.Controls.Add(cmbOperadora);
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
            groupFiltros.Size = new System.Drawing.Size(1059, 79);
            groupFiltros.TabIndex = 126;
            groupFiltros.TabStop = false;
            groupFiltros.Text = "Filtros";
            // 
            // dtpViagemFim
            // 
            dtpViagemFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpViagemFim.Location = new System.Drawing.Point(499, 47);
            dtpViagemFim.Name = "dtpViagemFim";
            dtpViagemFim.Size = new System.Drawing.Size(83, 23);
            dtpViagemFim.TabIndex = 67;
            // 
            // lblViagemFim
            // 
            lblViagemFim.AutoSize = true;
            lblViagemFim.Location = new System.Drawing.Point(499, 27);
            lblViagemFim.Name = "lblViagemFim";
            lblViagemFim.Size = new System.Drawing.Size(68, 15);
            lblViagemFim.TabIndex = 68;
            lblViagemFim.Text = "Viagem fim";
            // 
            // dtpViagemInicio
            // 
            dtpViagemInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpViagemInicio.Location = new System.Drawing.Point(410, 47);
            dtpViagemInicio.Name = "dtpViagemInicio";
            dtpViagemInicio.Size = new System.Drawing.Size(83, 23);
            dtpViagemInicio.TabIndex = 66;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(410, 27);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(79, 15);
            label12.TabIndex = 65;
            label12.Text = "Viagem início";
            // 
            // cmbStatus
            // 
            cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbStatus.FormattingEnabled = true;
            cmbStatus.Items.AddRange(new object[] { "Todos", "Ativa", "Cancelada" });
            cmbStatus.Location = new System.Drawing.Point(189, 47);
            cmbStatus.Name = "cmbStatus";
            cmbStatus.Size = new System.Drawing.Size(93, 23);
            cmbStatus.TabIndex = 63;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(189, 27);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(39, 15);
            label5.TabIndex = 64;
            label5.Text = "Status";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(588, 27);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(44, 15);
            label4.TabIndex = 62;
            label4.Text = "Cliente";
            // 
            // txtClientePassageiro
            // 
            txtClientePassageiro.Location = new System.Drawing.Point(588, 47);
            txtClientePassageiro.Name = "txtClientePassageiro";
            txtClientePassageiro.Size = new System.Drawing.Size(187, 23);
            txtClientePassageiro.TabIndex = 61;
            // 
            // cmbOperadora
            // 
            cmbOperadora.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbOperadora.DisplayMember = "Nome";
            cmbOperadora.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbOperadora.FormattingEnabled = true;
            cmbOperadora.Location = new System.Drawing.Point(781, 47);
            cmbOperadora.Name = "cmbOperadora";
            cmbOperadora.Size = new System.Drawing.Size(195, 23);
            cmbOperadora.TabIndex = 60;
            cmbOperadora.ValueMember = "Id";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(781, 27);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(63, 15);
            label2.TabIndex = 59;
            label2.Text = "Operadora";
            // 
            // cmbVendedor
            // 
            cmbVendedor.DisplayMember = "Nome";
            cmbVendedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbVendedor.FormattingEnabled = true;
            cmbVendedor.Location = new System.Drawing.Point(288, 47);
            cmbVendedor.Name = "cmbVendedor";
            cmbVendedor.Size = new System.Drawing.Size(116, 23);
            cmbVendedor.TabIndex = 58;
            cmbVendedor.ValueMember = "Id";
            // 
            // btnFiltrar
            // 
            btnFiltrar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnFiltrar.Image = Properties.Resources.zoom;
            btnFiltrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnFiltrar.Location = new System.Drawing.Point(982, 46);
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
            label1.Location = new System.Drawing.Point(288, 27);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(57, 15);
            label1.TabIndex = 56;
            label1.Text = "Vendedor";
            // 
            // dtpFim
            // 
            dtpFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpFim.Location = new System.Drawing.Point(100, 47);
            dtpFim.Name = "dtpFim";
            dtpFim.Size = new System.Drawing.Size(83, 23);
            dtpFim.TabIndex = 14;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(100, 27);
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
            dtpInicio.Size = new System.Drawing.Size(83, 23);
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
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnGerenciar, toolStripSeparator2, btnExcel, btnPdf, toolStripSeparator1, btnSelecionar });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1083, 25);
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
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnExcel
            // 
            btnExcel.Image = Properties.Resources.page_white_excel;
            btnExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnExcel.Name = "btnExcel";
            btnExcel.Size = new System.Drawing.Size(85, 22);
            btnExcel.Text = "Gerar Excel";
            btnExcel.Click += btnExcel_Click;
            // 
            // btnPdf
            // 
            btnPdf.Image = Properties.Resources.page_white_acrobat;
            btnPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnPdf.Name = "btnPdf";
            btnPdf.Size = new System.Drawing.Size(79, 22);
            btnPdf.Text = "Gerar PDF";
            btnPdf.Click += btnPdf_Click;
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
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(12, 434);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(63, 15);
            label6.TabIndex = 128;
            label6.Text = "Contagem";
            // 
            // txtContagem
            // 
            txtContagem.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            txtContagem.Enabled = false;
            txtContagem.Location = new System.Drawing.Point(81, 430);
            txtContagem.Name = "txtContagem";
            txtContagem.ReadOnly = true;
            txtContagem.Size = new System.Drawing.Size(61, 23);
            txtContagem.TabIndex = 129;
            // 
            // txtTotalValor
            // 
            txtTotalValor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtTotalValor.Enabled = false;
            txtTotalValor.Location = new System.Drawing.Point(685, 430);
            txtTotalValor.Name = "txtTotalValor";
            txtTotalValor.ReadOnly = true;
            txtTotalValor.Size = new System.Drawing.Size(96, 23);
            txtTotalValor.TabIndex = 131;
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(616, 434);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(61, 15);
            label7.TabIndex = 130;
            label7.Text = "Total Valor";
            // 
            // txtTotalRav
            // 
            txtTotalRav.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtTotalRav.Enabled = false;
            txtTotalRav.Location = new System.Drawing.Point(827, 430);
            txtTotalRav.Name = "txtTotalRav";
            txtTotalRav.ReadOnly = true;
            txtTotalRav.Size = new System.Drawing.Size(96, 23);
            txtTotalRav.TabIndex = 133;
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(793, 434);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(28, 15);
            label8.TabIndex = 132;
            label8.Text = "RAV";
            // 
            // txtTotalOver
            // 
            txtTotalOver.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtTotalOver.Enabled = false;
            txtTotalOver.Location = new System.Drawing.Point(975, 430);
            txtTotalOver.Name = "txtTotalOver";
            txtTotalOver.ReadOnly = true;
            txtTotalOver.Size = new System.Drawing.Size(96, 23);
            txtTotalOver.TabIndex = 135;
            // 
            // label10
            // 
            label10.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(937, 434);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(32, 15);
            label10.TabIndex = 134;
            label10.Text = "Over";
            // 
            // RepresentadaList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1083, 460);
            Controls.Add(txtTotalOver);
            Controls.Add(label10);
            Controls.Add(txtTotalRav);
            Controls.Add(label8);
            Controls.Add(txtTotalValor);
            Controls.Add(label7);
            Controls.Add(txtContagem);
            Controls.Add(label6);
            Controls.Add(toolStrip1);
            Controls.Add(groupFiltros);
            Controls.Add(dgv);
            Name = "RepresentadaList";
            ShowIcon = false;
            Text = "Vendas Representadas";
            Load += MasterList_Load;
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            groupFiltros.ResumeLayout(false);
            groupFiltros.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
