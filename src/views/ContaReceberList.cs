/*
 * Lists receivable accounts (ContaReceber) in a grid, filtered by due-date range, status, payment
 * form, seller, package and client name, and shows four money totals under the grid. Refresh
 * builds one query from the filter controls, stores the result in the items field and binds it.
 * Sorting, printing, Excel export and the boleto view all reuse that stored list instead of
 * querying again. The row actions (receive, cancel, reopen, edit, delete, receipt, boleto, partial
 * payments, details) take the grid's current row, check its flags, and most of them save a change
 * and call Refresh so the grid and totals follow the database. On load the filters are reset and
 * the first Refresh runs.
 */
using JalveNor.ReportViewer;

namespace JalveNor.views {
    /// <summary>
    /// The designer wiring connects Load to MasterList_Load, the Atualizar button to
    /// btnAtualizar_Click_1, and the Imprimir button to toolStripButton1_Click. The three items of
    /// the payment drop-down go to handlers that forward to btnLiquidar_Click, btnReabrir_Click and
    /// btnParciais_Click.
    /// </summary>
    public class ContaReceberList : Form, ILista {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        public System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when called with disposing true, not from a
            // finalizer; the base class Dispose runs in both cases.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContaReceberList));
            dgv = new System.Windows.Forms.DataGridView();
            groupFiltros = new System.Windows.Forms.GroupBox();
            cmbFormaPagto = new System.Windows.Forms.ComboBox();
            label10 = new System.Windows.Forms.Label();
            txtCliente = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            cmbPacote = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            cmbVendedor = new System.Windows.Forms.ComboBox();
            btnFiltrar = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            cmbStatus = new System.Windows.Forms.ComboBox();
            label26 = new System.Windows.Forms.Label();
            dtpFim = new System.Windows.Forms.DateTimePicker();
            label9 = new System.Windows.Forms.Label();
            dtpInicio = new System.Windows.Forms.DateTimePicker();
            label3 = new System.Windows.Forms.Label();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            btnAdd = new System.Windows.Forms.ToolStripButton();
            btnEditar = new System.Windows.Forms.ToolStripButton();
            toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            marcarComoRecebidaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            reabrirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            verParciaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            brnDetalhes = new System.Windows.Forms.ToolStripButton();
            btnCancelar = new System.Windows.Forms.ToolStripButton();
            btnApagar = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            btnRecibo = new System.Windows.Forms.ToolStripButton();
            btnBoleto = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            btnAtualizar = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            btnImprimir = new System.Windows.Forms.ToolStripButton();
            btnExcel = new System.Windows.Forms.ToolStripButton();
            txtTotalVencido = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            txtTotalRecebido = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            txtTotal = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            txtTotalAberto = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            groupFiltros.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // dgv
            // 
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Location = new System.Drawing.Point(12, 113);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new System.Drawing.Size(1027, 323);
            dgv.TabIndex = 1;
            dgv.ColumnHeaderMouseClick += dgv_ColumnHeaderMouseClick;
            dgv.RowPrePaint += dgv_RowPrePaint;
            // 
            // groupFiltros
            // 
            groupFiltros.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupFiltros.Controls.Add(cmbFormaPagto);
            groupFiltros.Controls.Add(label10);
            groupFiltros.Controls.Add(txtCliente);
            groupFiltros.Controls.Add(label5);
            groupFiltros.Controls.Add(cmbPacote);
            groupFiltros.Controls.Add(label2);
            groupFiltros.Controls.Add(cmbVendedor);
            groupFiltros.Controls.Add(btnFiltrar);
            groupFiltros.Controls.Add(label1);
            groupFiltros.Controls.Add(cmbStatus);
            groupFiltros.Controls.Add(label26);
            groupFiltros.Controls.Add(dtpFim);
            groupFiltros.Controls.Add(label9);
            groupFiltros.Controls.Add(dtpInicio);
            groupFiltros.Controls.Add(label3);
            groupFiltros.Location = new System.Drawing.Point(12, 28);
            groupFiltros.Name = "groupFiltros";
            groupFiltros.Size = new System.Drawing.Size(1027, 79);
            groupFiltros.TabIndex = 126;
            groupFiltros.TabStop = false;
            groupFiltros.Text = "Filtros";
            // 
            // cmbFormaPagto
            // 
            cmbFormaPagto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbFormaPagto.FormattingEnabled = true;
            cmbFormaPagto.Location = new System.Drawing.Point(314, 47);
            cmbFormaPagto.Name = "cmbFormaPagto";
            cmbFormaPagto.Size = new System.Drawing.Size(95, 23);
            cmbFormaPagto.TabIndex = 66;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(314, 28);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(75, 15);
            label10.TabIndex = 67;
            label10.Text = "Forma Pagto";
            // 
            // txtCliente
            // 
            txtCliente.Location = new System.Drawing.Point(415, 47);
            txtCliente.MaxLength = 255;
            txtCliente.Name = "txtCliente";
            txtCliente.Size = new System.Drawing.Size(205, 23);
            txtCliente.TabIndex = 65;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(415, 28);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(44, 15);
            label5.TabIndex = 64;
            label5.Text = "Cliente";
            // 
            // cmbPacote
            // 
            cmbPacote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbPacote.DisplayMember = "TituloCombo";
            cmbPacote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPacote.FormattingEnabled = true;
            cmbPacote.Location = new System.Drawing.Point(793, 47);
            cmbPacote.Name = "cmbPacote";
            cmbPacote.Size = new System.Drawing.Size(151, 23);
            cmbPacote.TabIndex = 60;
            cmbPacote.ValueMember = "Id";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(793, 28);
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
            cmbVendedor.Location = new System.Drawing.Point(626, 47);
            cmbVendedor.Name = "cmbVendedor";
            cmbVendedor.Size = new System.Drawing.Size(161, 23);
            cmbVendedor.TabIndex = 58;
            cmbVendedor.ValueMember = "Id";
            // 
            // btnFiltrar
            // 
            btnFiltrar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnFiltrar.Image = Properties.Resources.zoom;
            btnFiltrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnFiltrar.Location = new System.Drawing.Point(950, 46);
            btnFiltrar.Name = "btnFiltrar";
            btnFiltrar.Size = new System.Drawing.Size(66, 25);
            btnFiltrar.TabIndex = 57;
            btnFiltrar.Text = "Filtrar";
            btnFiltrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnFiltrar.UseVisualStyleBackColor = true;
            btnFiltrar.Click += btnFiltrar_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(626, 28);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(122, 15);
            label1.TabIndex = 56;
            label1.Text = "Vendedor responsável";
            // 
            // cmbStatus
            // 
            cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbStatus.FormattingEnabled = true;
            cmbStatus.Items.AddRange(new object[] { "Todos", "Paga", "Cancelada", "Aberta", "Vencida" });
            cmbStatus.Location = new System.Drawing.Point(213, 47);
            cmbStatus.Name = "cmbStatus";
            cmbStatus.Size = new System.Drawing.Size(95, 23);
            cmbStatus.TabIndex = 53;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(213, 28);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(52, 15);
            label26.TabIndex = 54;
            label26.Text = "Situação";
            // 
            // dtpFim
            // 
            dtpFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpFim.Location = new System.Drawing.Point(112, 47);
            dtpFim.Name = "dtpFim";
            dtpFim.Size = new System.Drawing.Size(95, 23);
            dtpFim.TabIndex = 14;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(112, 28);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(56, 15);
            label9.TabIndex = 15;
            label9.Text = "Venc. fim";
            // 
            // dtpInicio
            // 
            dtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpInicio.Location = new System.Drawing.Point(11, 47);
            dtpInicio.Name = "dtpInicio";
            dtpInicio.Size = new System.Drawing.Size(95, 23);
            dtpInicio.TabIndex = 13;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(11, 28);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(67, 15);
            label3.TabIndex = 12;
            label3.Text = "Venc. início";
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnAdd, btnEditar, toolStripDropDownButton1, brnDetalhes, btnCancelar, btnApagar, toolStripSeparator3, btnRecibo, btnBoleto, toolStripSeparator1, btnAtualizar, toolStripSeparator2, btnImprimir, btnExcel });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1051, 25);
            toolStrip1.TabIndex = 127;
            toolStrip1.Text = "toolStrip";
            // 
            // btnAdd
            // 
            btnAdd.Image = Properties.Resources.add;
            btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(78, 22);
            btnAdd.Text = "Adicionar";
            btnAdd.Click += btnAdd_Click;
            // 
            // btnEditar
            // 
            btnEditar.Image = Properties.Resources.pencil;
            btnEditar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnEditar.Name = "btnEditar";
            btnEditar.Size = new System.Drawing.Size(57, 22);
            btnEditar.Text = "Editar";
            btnEditar.Click += btnEditar_Click;
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { marcarComoRecebidaToolStripMenuItem, reabrirToolStripMenuItem, verParciaisToolStripMenuItem });
            toolStripDropDownButton1.Image = Properties.Resources.money;
            toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new System.Drawing.Size(146, 22);
            toolStripDropDownButton1.Text = "Pagamento da conta";
            // 
            // marcarComoRecebidaToolStripMenuItem
            // 
            marcarComoRecebidaToolStripMenuItem.Image = Properties.Resources.accept;
            marcarComoRecebidaToolStripMenuItem.Name = "marcarComoRecebidaToolStripMenuItem";
            marcarComoRecebidaToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            marcarComoRecebidaToolStripMenuItem.Text = "Marcar como recebida";
            marcarComoRecebidaToolStripMenuItem.Click += marcarComoRecebidaToolStripMenuItem_Click;
            // 
            // reabrirToolStripMenuItem
            // 
            reabrirToolStripMenuItem.Image = Properties.Resources.arrow_undo;
            reabrirToolStripMenuItem.Name = "reabrirToolStripMenuItem";
            reabrirToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            reabrirToolStripMenuItem.Text = "Reabrir";
            reabrirToolStripMenuItem.Click += reabrirToolStripMenuItem_Click;
            // 
            // verParciaisToolStripMenuItem
            // 
            verParciaisToolStripMenuItem.Image = Properties.Resources.money;
            verParciaisToolStripMenuItem.Name = "verParciaisToolStripMenuItem";
            verParciaisToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            verParciaisToolStripMenuItem.Text = "Pagamentos parciais";
            verParciaisToolStripMenuItem.Click += verParciaisToolStripMenuItem_Click;
            // 
            // brnDetalhes
            // 
            brnDetalhes.Image = Properties.Resources.information;
            brnDetalhes.ImageTransparentColor = System.Drawing.Color.Magenta;
            brnDetalhes.Name = "brnDetalhes";
            brnDetalhes.Size = new System.Drawing.Size(72, 22);
            brnDetalhes.Text = "Detalhes";
            brnDetalhes.Click += brnDetalhes_Click;
            // 
            // btnCancelar
            // 
            btnCancelar.Image = Properties.Resources.cancel;
            btnCancelar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(73, 22);
            btnCancelar.Text = "Cancelar";
            btnCancelar.Click += btnCancelar_Click;
            // 
            // btnApagar
            // 
            btnApagar.Image = Properties.Resources.delete;
            btnApagar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnApagar.Name = "btnApagar";
            btnApagar.Size = new System.Drawing.Size(65, 22);
            btnApagar.Text = "Apagar";
            btnApagar.Click += btnApagar_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnRecibo
            // 
            btnRecibo.Image = Properties.Resources.page_white_text;
            btnRecibo.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnRecibo.Name = "btnRecibo";
            btnRecibo.Size = new System.Drawing.Size(63, 22);
            btnRecibo.Text = "Recibo";
            btnRecibo.Click += btnRecibo_Click;
            // 
            // btnBoleto
            // 
            btnBoleto.Image = Properties.Resources.barcode1;
            btnBoleto.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnBoleto.Name = "btnBoleto";
            btnBoleto.Size = new System.Drawing.Size(61, 22);
            btnBoleto.Text = "Boleto";
            btnBoleto.Click += btnBoleto_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAtualizar
            // 
            btnAtualizar.Image = (System.Drawing.Image)resources.GetObject("btnAtualizar.Image");
            btnAtualizar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnAtualizar.Name = "btnAtualizar";
            btnAtualizar.Size = new System.Drawing.Size(73, 22);
            btnAtualizar.Text = "Atualizar";
            btnAtualizar.Click += btnAtualizar_Click_1;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnImprimir
            // 
            btnImprimir.Image = Properties.Resources.printer;
            btnImprimir.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnImprimir.Name = "btnImprimir";
            btnImprimir.Size = new System.Drawing.Size(73, 22);
            btnImprimir.Text = "Imprimir";
            btnImprimir.Click += toolStripButton1_Click;
            // 
            // btnExcel
            // 
            btnExcel.Image = Properties.Resources.page_white_excel;
            btnExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnExcel.Name = "btnExcel";
            btnExcel.Size = new System.Drawing.Size(54, 22);
            btnExcel.Text = "Excel";
            btnExcel.Click += btnExcel_Click;
            // 
            // txtTotalVencido
            // 
            txtTotalVencido.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtTotalVencido.Enabled = false;
            txtTotalVencido.Location = new System.Drawing.Point(758, 441);
            txtTotalVencido.Name = "txtTotalVencido";
            txtTotalVencido.ReadOnly = true;
            txtTotalVencido.Size = new System.Drawing.Size(100, 23);
            txtTotalVencido.TabIndex = 128;
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(675, 445);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(77, 15);
            label4.TabIndex = 129;
            label4.Text = "Total vencido";
            // 
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(482, 445);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(81, 15);
            label6.TabIndex = 131;
            label6.Text = "Total recebido";
            // 
            // txtTotalRecebido
            // 
            txtTotalRecebido.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtTotalRecebido.Enabled = false;
            txtTotalRecebido.Location = new System.Drawing.Point(569, 441);
            txtTotalRecebido.Name = "txtTotalRecebido";
            txtTotalRecebido.ReadOnly = true;
            txtTotalRecebido.Size = new System.Drawing.Size(100, 23);
            txtTotalRecebido.TabIndex = 130;
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(310, 445);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(60, 15);
            label7.TabIndex = 133;
            label7.Text = "Valor total";
            // 
            // txtTotal
            // 
            txtTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtTotal.Enabled = false;
            txtTotal.Location = new System.Drawing.Point(376, 441);
            txtTotal.Name = "txtTotal";
            txtTotal.ReadOnly = true;
            txtTotal.Size = new System.Drawing.Size(100, 23);
            txtTotal.TabIndex = 132;
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(864, 445);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(69, 15);
            label8.TabIndex = 135;
            label8.Text = "Total aberto";
            // 
            // txtTotalAberto
            // 
            txtTotalAberto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtTotalAberto.Enabled = false;
            txtTotalAberto.Location = new System.Drawing.Point(939, 441);
            txtTotalAberto.Name = "txtTotalAberto";
            txtTotalAberto.ReadOnly = true;
            txtTotalAberto.Size = new System.Drawing.Size(100, 23);
            txtTotalAberto.TabIndex = 134;
            // 
            // ContaReceberList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1051, 473);
            Controls.Add(label8);
            Controls.Add(txtTotalAberto);
            Controls.Add(label7);
            Controls.Add(txtTotal);
            Controls.Add(label6);
            Controls.Add(txtTotalRecebido);
            Controls.Add(label4);
            Controls.Add(txtTotalVencido);
            Controls.Add(toolStrip1);
            Controls.Add(groupFiltros);
            Controls.Add(dgv);
            Name = "ContaReceberList";
            ShowIcon = false;
            Text = "Contas a Receber";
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
        /// <summary>
        /// The grid is read-only with single, full-row selection, so CurrentRow identifies one
        /// account for the row actions. Header clicks re-sort through items, and RowPrePaint
        /// colours each row by its situation.
        /// </summary>
        public DataGridView dgv;
        private GroupBox groupFiltros;
        public ToolStrip toolStrip1;
        private ToolStripButton btnAdd;
        private ToolStripButton btnRecibo;
        private DateTimePicker dtpFim;
        private Label label9;
        private DateTimePicker dtpInicio;
        private Label label3;
        private ComboBox cmbStatus;
        private Label label26;
        private Label label1;
        private Button btnFiltrar;
        private ToolStripSeparator toolStripSeparator1;
        public ToolStripButton btnAtualizar;
        private ComboBox cmbVendedor;
        private ComboBox cmbPacote;
        private Label label2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnExcel;
        private ToolStripButton btnCancelar;
        private Label label5;
        private ToolStripButton btnImprimir;
        private TextBox txtCliente;
        private ToolStripButton brnDetalhes;
        private TextBox txtTotalVencido;
        private Label label4;
        private Label label6;
        private TextBox txtTotalRecebido;
        private Label label7;
        private TextBox txtTotal;
        private Label label8;
        private TextBox txtTotalAberto;
        private ToolStripButton btnBoleto;
        private ComboBox cmbFormaPagto;
        private Label label10;
        /// <summary>
        /// Last list loaded by Refresh, kept in the order currently shown. It is null until the
        /// first Refresh, and it is the source for header sorting, export, printing and the boleto
        /// rebind.
        /// </summary>
        private List<model.ContaReceber> items;
        private ToolStripButton btnEditar;
        private ToolStripButton btnApagar;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem marcarComoRecebidaToolStripMenuItem;
        private ToolStripMenuItem reabrirToolStripMenuItem;
        private ToolStripMenuItem verParciaisToolStripMenuItem;

        /// <summary>
        /// Accepts and discards any value, so setting a selection mode through ILista has no effect
        /// on this list.
        /// </summary>
        public bool SelectionMode { set { } }

        public ContaReceberList()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it assigns DataSource on combos created
            // there.
            CarregarCombos();
            Utils.ApplyToAllTextBoxes(this);
        }
        private void CarregarCombos() {
            try {
                Cursor.Current = Cursors.WaitCursor;
                List<model.User> vendedores = new();
                vendedores.Add(new() { Nome = "Todos" });
                var users = Utils.GetContext().Users
                    .Where(u => u.Ativo == true && u.Perfil.Contains("Vendas"))
                    .OrderBy(u => u.Nome).ToList();
                vendedores.AddRange(users);
                cmbVendedor.DataSource = vendedores;
                Cursor.Current = Cursors.Default;
                List<model.Pacote> pacotes = new();
                pacotes.Add(new() { Titulo = "Todos" });
                var pacs = Utils.GetContext().Pacotes.Where(p => p.Status != "Cancelado")
                    .OrderBy(p => p.Titulo).ToList();
                pacotes.AddRange(pacs);
                cmbPacote.DataSource = pacotes;
                var fp = new List<string>();
                fp.Add("Todos");
                fp.AddRange(Utils.StringToLista(Utils.GetConfig("FORMAS_PAGTO_NORMAL"), ';'));
                cmbFormaPagto.DataSource = fp;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex) {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha na conexão do banco de dados.\r" + ex.Message);
                Close();
            }
        }
        private void btnAtualizar_Click(object sender, EventArgs e) {
            Refresh();
        }
        /// <summary>
        /// Rebuilds the list from the filters and recomputes the totals. It hides Control.Refresh,
        /// so calls to Refresh inside this class reload data rather than only repainting. The base
        /// query excludes courtesy accounts and keeps due dates between the two pickers, both ends
        /// inclusive. Each further filter is added with its own Where, so they combine with AND,
        /// and ToList runs the query once.
        /// </summary>
        public void Refresh() {
            try {
                Cursor.Current = Cursors.WaitCursor;
                // Only date parts are compared, so with both pickers on the same day every account
                // due that day matches, whatever its time.
                var query = Utils.GetContext().ContasReceber.Where(c => c.Cortesia == false
                && c.DataVencimento.Date >= dtpInicio.Value.Date && c.DataVencimento.Date <= dtpFim.Value.Date);
                if (cmbStatus.Text == "Paga")
                    query = query.Where(c => c.Paga == true);
                else if (cmbStatus.Text == "Cancelada")
                    query = query.Where(c => c.Cancelada == true && c.Paga == false);
                else if (cmbStatus.Text == "Aberta")
                    query = query.Where(c => c.Cancelada == false && c.Paga == false && c.DataVencimento.Date >= DateTime.Today);
                else if (cmbStatus.Text == "Vencida")
                    query = query.Where(c => c.Cancelada == false && c.Paga == false && c.DataVencimento.Date < DateTime.Today);
                else
                    query = query.Where(c => c.Cancelada == false);
                if (cmbFormaPagto.Text != "Todos") {
                    query = query.Where(c => c.FormaPagamento == cmbFormaPagto.Text);
                }
                if (cmbVendedor.Text != "Todos") {
                    // Matches on the Id of the selected User entity, reached through the account's
                    // sale.
                    query = query.Where(c => c.Venda.VendedorResponsavel.Id == ((model.User)cmbVendedor.SelectedItem).Id);
                }
                if (cmbPacote.Text != "Todos") {
                    query = query.Where(c => c.Venda.Pacote.Id == ((model.Pacote)cmbPacote.SelectedItem).Id);
                }
                // Substring match on the sale client's name, applied only when the box has text.
                if (txtCliente.TextLength > 0)
                    query = query.Where(c => c.Venda.Cliente.Nome.Contains(txtCliente.Text));
                items = query.ToList();

                dgv.Bind(items);
                Telas.OrganizarColunas(dgv, model.ContaReceber.ExibirLista, true);
                // Valor total sums ValorCobrado of non-cancelled accounts, while Total recebido
                // sums ValorRecebido of non-cancelled, paid ones. Aberto and vencido sum
                // ValorCobrado by the Situacao text. Example: a paid 100 with 90 received plus an
                // unpaid 50 gives total 150 and received 90.
                var valor = items.Where(c => !c.Cancelada).Sum(c => c.ValorCobrado);
                txtTotal.Text = Utils.FormatarMoeda(valor);
                var valorRec = items.Where(c => !c.Cancelada && c.Paga).Sum(c => c.ValorRecebido);
                txtTotalRecebido.Text = Utils.FormatarMoeda(valorRec);
                var valorAb = items.Where(c => c.Situacao == "Aberta").Sum(c => c.ValorCobrado);
                txtTotalAberto.Text = Utils.FormatarMoeda(valorAb);
                var valorVen = items.Where(c => c.Situacao == "Vencida").Sum(c => c.ValorCobrado);
                txtTotalVencido.Text = Utils.FormatarMoeda(valorVen);
            }
            catch (Exception ex) {
                Utils.Erro("Falha ao carregar contas.\r" + ex.Message);
            }
            finally {
                // Restores the cursor whether the query succeeded or failed.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs the reset handler with null arguments, which btnAtualizar_Click_1 does not read.
        /// </summary>
        private void MasterList_Load(object sender, EventArgs e) {
            btnAtualizar_Click_1(null, null);
        }

        private void btnAtualizar_Click_1(object sender, EventArgs e) {
            cmbVendedor.SelectedText = "Todos";
            cmbStatus.Text = "Todos";
            cmbPacote.SelectedText = "Todos";
            txtCliente.Text = "";
            dtpInicio.Value = DateTime.Now;
            dtpFim.Value = DateTime.Now;
            Refresh();
        }

        private void btnFiltrar_Click(object sender, EventArgs e) {
            Refresh();
        }

        /// <summary>
        /// Marks the selected account as received. The row comes from CurrentRow, or from
        /// SelectedRows[0] as a fallback. Paid and cancelled accounts are rejected using the grid's
        /// object. The record is then loaded again with Find by Id, and the changes below are made
        /// on the entity Find returns.
        /// </summary>
        private void btnLiquidar_Click(object sender, EventArgs e) {
            try {
                model.ContaReceber? conta;
                if (dgv.CurrentRow != null)
                    conta = dgv.CurrentRow.DataBoundItem as model.ContaReceber;
                else if (dgv.SelectedRows.Count > 0)
                    conta = dgv.SelectedRows[0].DataBoundItem as model.ContaReceber;
                else {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                if (conta.Paga) {
                    Utils.Alert("Conta já recebida.");
                    return;
                }
                if (conta.Cancelada) {
                    Utils.Alert("Conta cancelada não pode ser baixada.");
                    return;
                }
                conta = Utils.GetContext().ContasReceber.Find(conta.Id);
                if (!Utils.Confirm("Confirma a baixa dessa conta?")) {
                    return;
                }
                // The prompt shows the charged amount. If the answer does not parse as a decimal,
                // including a blank answer, the full ValorCobrado is used; for example, a charge
                // of 200 with a blank answer records 200 received.
                string valorRecebidoText = Telas.ShowInputDialog($"Qual o valor recebido? ({conta.ValorCobradoDinheiro})");
                decimal valorRecebido;
                if (!decimal.TryParse(valorRecebidoText, out valorRecebido)) {
                    valorRecebido = conta.ValorCobrado;
                }
                else {
                    valorRecebido = Convert.ToDecimal(valorRecebidoText);
                }
                Cursor.Current = Cursors.WaitCursor;
                // A linked boleto is settled through BancoDoBrasilUtils before the account is
                // changed. If that call throws, the catch runs and SaveChanges is not reached.
                if (conta.Boleto != null) {
                    tools.BancoDoBrasilUtils.BaixarBoleto(conta.Boleto);
                }
                conta.Paga = true;
                conta.ValorRecebido = valorRecebido;
                conta.DataPagamento = DateTime.Now;
                // Appends a note with the logged user and time to Obs, keeping earlier notes; the
                // ! tells the compiler UsuarioLogado is set.
                conta.Obs += $"Liquidada por {Utils.UsuarioLogado!.Nome} em {DateTime.Now.ToString("dd/MM/yyyy HH:mm")} ";
                Utils.GetContext().SaveChanges();
                Cursor.Current = Cursors.Default;
                Refresh();
            }
            catch (Exception ex) {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e) {
            // Opens the creation form modally with a new, empty account and passes this list as
            // the second argument.
            new ContaReceberForm(new model.ContaReceber(), this).ShowDialog();
        }

        /// <summary>
        /// Opens the receipt of a paid account. When no receipt exists, the user may have one
        /// generated: GerarRecibo builds it, SaveChanges stores the link on the account, and
        /// SaveFileAmazon uploads it. Opening downloads the file by its Key, writes it locally,
        /// records that path in Recibo.LocalFile and views it.
        /// </summary>
        private void btnRecibo_Click(object sender, EventArgs e) {
            model.ContaReceber? conta;
            if (dgv.CurrentRow != null)
                conta = dgv.CurrentRow.DataBoundItem as model.ContaReceber;
            else if (dgv.SelectedRows.Count > 0)
                conta = dgv.SelectedRows[0].DataBoundItem as model.ContaReceber;
            else {
                Utils.Alert("Selecione um item.");
                return;
            }
            if (!conta.Paga) {
                Utils.Alert("A conta precisa estar paga.");
                return;
            }
            if (conta.Recibo == null) {
                if (!Utils.Confirm("Recibo não gerado.\r\nDeseja gerar agora?")) {
                    Cursor.Current = Cursors.Default;
                    return;
                }
                try {
                    Cursor.Current = Cursors.WaitCursor;
                    conta.Recibo = HelperContaReceber.GerarRecibo(conta);
                    Utils.GetContext().SaveChanges();
                    Utils.SaveFileAmazon(conta.Recibo);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex) {
                    Cursor.Current = Cursors.Default;
                    Utils.Erro("Falha ao gerar recibo.\r" + ex.Message);
                }
                finally {
                    Cursor.Current = Cursors.Default;
                }
            }
            try {
                Cursor.Current = Cursors.WaitCursor;
                conta.Recibo.LocalFile = Utils.SaveLocalFile(Utils.RetrieveFileAmazon(conta.Recibo.Key), conta.Recibo.Key);
                Utils.ViewFile(conta.Recibo.LocalFile);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex) {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao abrir o recibo.\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Exports the loaded items, in their current order, to the chosen .xls file using the
        /// columns listed in ExibirLista, then opens the file.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e) {
            try {
                SaveFileDialog dialog = new();
                dialog.Filter = "Planilha Excel|*.xls";
                dialog.Title = "Exportar como planilha";
                if (dialog.ShowDialog() == DialogResult.OK) {
                    Cursor.Current = Cursors.WaitCursor;
                    ExportTools.ExportToExcel(items.Cast<object>().ToList(), model.ContaReceber.ExibirLista.ToArray(), dialog.FileName);
                    Utils.ViewFile(dialog.FileName);
                }
            }
            catch (Exception ex) {
                Utils.Erro("Falha ao exportar.\r\n" + ex.Message);
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancels an unpaid, uncancelled account after confirmation and a non-empty justification.
        /// The note with time, user and justification is appended to Obs before Cancelada is set,
        /// and one SaveChanges writes both. Cancelled accounts then drop out of every status filter
        /// except Cancelada.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e) {
            try {
                model.ContaReceber? conta;
                if (dgv.CurrentRow != null)
                    conta = dgv.CurrentRow.DataBoundItem as model.ContaReceber;
                else if (dgv.SelectedRows.Count > 0)
                    conta = dgv.SelectedRows[0].DataBoundItem as model.ContaReceber;
                else {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                if (conta.Cancelada) {
                    Utils.Alert("Conta já cancelada.");
                    return;
                }
                if (conta.Paga) {
                    Utils.Alert("Conta já paga não pode ser cancelada.");
                    return;
                }
                if (!Utils.Confirm("Confirma o cancelamento dessa conta?")) {
                    return;
                }
                string justificativa = Telas.ShowInputDialog("Justifique:");
                // An empty justification stops here, before any field is changed.
                if (justificativa.Length <= 0) {
                    Utils.Alert("Preencha a justificativa.");
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;


                conta.Obs += $"Cancelada em {DateTime.Now.ToString("dd/MM/yyyy HH:mm")} por {Utils.UsuarioLogado!.Nome} Justificativa: {justificativa} ";
                conta.Cancelada = true;
                Utils.GetContext().SaveChanges();
                Cursor.Current = Cursors.Default;
                Refresh();
            }
            catch (Exception ex) {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        /// <summary>
        /// Reopens a paid or cancelled account. It clears both flags, sets ValorRecebido to 0 and
        /// DataPagamento to DateTime.MinValue, so the account counts as Aberta or Vencida again
        /// according to its due date.
        /// </summary>
        private void btnReabrir_Click(object sender, EventArgs e) {
            try {
                model.ContaReceber? conta;
                if (dgv.CurrentRow != null)
                    conta = dgv.CurrentRow.DataBoundItem as model.ContaReceber;
                else if (dgv.SelectedRows.Count > 0)
                    conta = dgv.SelectedRows[0].DataBoundItem as model.ContaReceber;
                else {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                if (!conta.Paga && !conta.Cancelada) {
                    Utils.Alert("Esta conta já está aberta.");
                    return;
                }
                if (!Utils.Confirm("Confirma a reabertura dessa conta?")) {
                    return;
                }
                string justificativa = Telas.ShowInputDialog("Justifique:");
                if (justificativa.Length <= 0) {
                    Utils.Alert("Preencha a justificativa.");
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;


                conta.Obs += $"Reaberta em {DateTime.Now.ToString("dd/MM/yyyy HH:mm")} por {Utils.UsuarioLogado!.Nome} Justificativa: {justificativa} ";
                conta.Paga = false;
                conta.ValorRecebido = 0;
                conta.DataPagamento = DateTime.MinValue;
                conta.Cancelada = false;
                Utils.GetContext().SaveChanges();
                Cursor.Current = Cursors.Default;
                Refresh();
            }
            catch (Exception ex) {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        /// <summary>
        /// Builds a multi-line text summary of the selected account and shows it with Utils.Info;
        /// the cursor is restored in finally.
        /// </summary>
        private void brnDetalhes_Click(object sender, EventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;

                string res = "";
                model.ContaReceber? conta;
                if (dgv.CurrentRow != null)
                    conta = dgv.CurrentRow.DataBoundItem as model.ContaReceber;
                else if (dgv.SelectedRows.Count > 0)
                    conta = dgv.SelectedRows[0].DataBoundItem as model.ContaReceber;
                else {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                res += $"Pagamento número {conta.Id} da venda número {conta.Venda!.Cod}\r\n";
                res += $"Cliente: {conta.NomeCliente}\r\n";
                res += $"Vendedor responsável: {conta.NomeVendedor}\r\n";
                // Other sellers are listed only when the sale has more than one commission.
                // Commissions whose Status is CANCELADA, in any letter case, are left out of the
                // names.
                if (conta.Venda.Comissoes != null && conta.Venda.Comissoes.Count > 1) {
                    res += $"Outros vendedores: {string.Join(", ", conta.Venda.Comissoes.Where(c => c.Status.ToUpper() != "CANCELADA").Select(c => c.VendedorNome))}\r\n";
                }
                res += $"Pacote: {conta.TituloPacote}\r\n";
                res += $"Valor Cobrado: {conta.ValorCobradoDinheiro}\r\n";
                res += $"Valor Recebido: {conta.ValorRecebidoDinheiro}\r\n";
                res += $"Data de Lançamento: {conta.DataLancamento.ToString("dd/MM/yyyy")}\r\n";
                res += $"Data de Vencimento: {conta.Vencimento}\r\n";
                res += $"Data de Pagamento: {conta.Pagamento}\r\n";
                res += $"Situação: {conta.Situacao}";
                if (conta.Situacao == "Vencida") {
                    // Days overdue are today minus the due date in whole days; for example, due on
                    // the 1st and viewed on the 11th gives 10.
                    int dias = (DateTime.Today - conta.DataVencimento).Days;
                    res += $" (atrasada há {dias} dias).\r\n";
                }
                else
                    res += $"\r\n";
                res += $"Forma de Pagamento: {conta.FormaPagamento}\r\n";
                res += $"Referência: {conta.Referencia}\r\n";
                // The courtesy-authorisation and voucher lines appear only when those links are
                // set.
                if (conta.AutorizacaoCortesia != null) {
                    res += $"Cortesia autorizada por: {conta.AutorizacaoCortesia.GeradorNome}\r\n";
                }
                if (conta.Vale != null) {
                    res += $"Cortesia por vale númerro: {conta.Vale.Id}\r\n";
                }
                res += $"Observações: {conta.Obs}\r\n";
                Utils.Info(res);
            }
            catch (Exception ex) {
                Utils.Erro("Falha ao exibir detalhes.\r" + ex.Message);
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets each row's text colour from its Situacao cell just before painting: gray for
        /// Cancelada, dark green for Paga, crimson for Vencida, and navy for anything else,
        /// including Aberta or an empty cell. It relies on a grid column named Situacao.
        /// </summary>
        private void dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
            DataGridView grid = sender as DataGridView;
            string? situacao = grid!.Rows[e.RowIndex].Cells["Situacao"].Value?.ToString();
            if (situacao == "Cancelada")
                grid!.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            else if (situacao == "Paga")
                grid!.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.DarkGreen;
            else if (situacao == "Vencida")
                grid!.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Crimson;
            else
                grid!.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Navy;
        }

        /// <summary>
        /// HTML-encodes a value's text for the report, with null becoming an empty string; for
        /// example, 'A &amp; B' becomes 'A &amp;amp; B'.
        /// </summary>
        private static string Html(object? valor) {
            return System.Net.WebUtility.HtmlEncode(valor?.ToString() ?? "");
        }

        /// <summary>
        /// Prints the loaded list as HTML. The template is read from storage under the name given
        /// by the MODELO_REL_CREC setting. The placeholders [TOTAL], [RECEBIDO], [VENCIDO] and
        /// [ABERTO] receive the encoded totals shown on screen, so they match the last Refresh.
        /// Each item becomes one table row of eleven encoded cells, in the grid's current order.
        /// The joined rows replace the literal MIOLO token, and the report then opens modally.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;

                var miolo = Utils.RetrieveTxtAmazon(Utils.GetConfig("MODELO_REL_CREC"));
                miolo = miolo.Replace("[TOTAL]", Html(txtTotal.Text));
                miolo = miolo.Replace("[RECEBIDO]", Html(txtTotalRecebido.Text));
                miolo = miolo.Replace("[VENCIDO]", Html(txtTotalVencido.Text));
                miolo = miolo.Replace("[ABERTO]", Html(txtTotalAberto.Text));
                string miolodata = "";
                foreach (var c in items) {
                    string row = $"<tr>";
                    row += $"<td>{Html(c.Situacao)}</td>";
                    row += $"<td>{Html(c.Venda.Cod)}</td>";
                    row += $"<td>{Html(c.DataLancamento.ToString("dd/MM/yyyy"))}</td>";
                    row += $"<td>{Html(c.DataVencimento.ToString("dd/MM/yyyy"))}</td>";
                    row += $"<td>{Html(c.ValorCobradoDinheiro)}</td>";
                    row += $"<td>{Html(c.ValorRecebidoDinheiro)}</td>";
                    row += $"<td>{Html(c.NomeCliente)}</td>";
                    row += $"<td>{Html(c.TituloPacote)}</td>";
                    row += $"<td>{Html(c.FormaPagamento)}</td>";
                    row += $"<td>{Html(c.Referencia)}</td>";
                    row += $"<td>{Html(c.Obs)}</td>";
                    row += $"</tr>";
                    miolodata += row;
                }
                miolo = miolo.Replace("MIOLO", miolodata);

                ReportBrowser rep = new(miolo);
                rep.ShowDialog();
            }
            catch (Exception ex) {
                Utils.Erro("Falha ao gerar relatório.\r" + ex.Message);
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the stored HTML of the selected account's boleto. Courtesy accounts return
        /// silently. The payment form must contain BOLETO in any case, and a missing Boleto is
        /// reported as an error. The viewer opens non-modally with Show, then the grid is rebound
        /// from items and its layout reapplied.
        /// </summary>
        private void btnBoleto_Click(object sender, EventArgs e) {
            try {
                model.ContaReceber? conta;
                if (dgv.CurrentRow != null)
                    conta = dgv.CurrentRow.DataBoundItem as model.ContaReceber;
                else if (dgv.SelectedRows.Count > 0)
                    conta = dgv.SelectedRows[0].DataBoundItem as model.ContaReceber;
                else {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                if (conta.Cortesia)
                    return;
                if (!conta.FormaPagamento.ToUpper().Contains("BOLETO")) {
                    Utils.Alert("Este pagamento não é um boleto.");
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                if (conta.Boleto == null) {
                    Utils.Erro("Não há boleto associado a essa cobrança.");
                    return;
                }
                ReportBrowser report = new ReportBrowser(conta.Boleto.HtmlBoleto);
                report.Show();
                dgv.Bind(items);
                Telas.OrganizarColunas(dgv, model.ContaReceber.ExibirLista, true);
            }
            catch (Exception ex) {
                Utils.Erro(ex);
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Toggles sorting on the clicked column by comparing the first and last loaded items. If
        /// the first is smaller, the list is treated as ascending and is sorted descending;
        /// otherwise it is sorted ascending. Nothing happens with fewer than two items, and any
        /// exception is swallowed, leaving the list unchanged.
        /// </summary>
        private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            try {
                if (items.Count > 1) {
                    bool crescente = true;
                    // Dates compare directly; int and decimal columns are both converted to
                    // decimal before comparing.
                    if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime)) {
                        var dt1 = (DateTime)Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        var dt2 = (DateTime)Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        crescente = dt1 < dt2;
                    }
                    else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) || dgv.Columns[e.ColumnIndex].ValueType == typeof(int)) {
                        decimal num1 = Convert.ToDecimal(Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        decimal num2 = Convert.ToDecimal(Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        crescente = num1 < num2;
                    }
                    else {
                        string text1 = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString()!;
                        string text2 = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString()!;
                        // Text starting with R$ is read as money. For example, 'R$ 1.234,56' loses
                        // the symbol and the dots, and its comma becomes a point, giving 1234.56
                        // before parsing. Other text compares ordinally, ignoring case.
                        if (text1.Length > 2 && text1.StartsWith("R$")) {
                            decimal decimalVal1 = Decimal.Parse(text1.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            decimal decimalVal2 = Decimal.Parse(text2.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            crescente = decimalVal1 < decimalVal2;
                        }
                        else {
                            crescente = string.Compare(text1, text2, StringComparison.OrdinalIgnoreCase) < 0;
                        }
                    }
                    // The sort orders by the raw property value, not by the text used above to
                    // decide the direction.
                    if (crescente) {
                        items = items.OrderByDescending(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }
                    else {
                        items = items.OrderBy(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }
                    dgv.Bind(items);
                    Telas.OrganizarColunas(dgv, model.ContaReceber.ExibirLista, true);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens the edit form modally, then reloads. An unpaid account whose FormaPagamento is
        /// exactly 'Boleto' is refused.
        /// </summary>
        private void btnEditar_Click(object sender, EventArgs e) {
            try {
                model.ContaReceber? conta;
                if (dgv.CurrentRow != null)
                    conta = dgv.CurrentRow.DataBoundItem as model.ContaReceber;
                else if (dgv.SelectedRows.Count > 0)
                    conta = dgv.SelectedRows[0].DataBoundItem as model.ContaReceber;
                else {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                if (conta.FormaPagamento == "Boleto" && !conta.Paga) {
                    Utils.Alert("Não é possível editar um boleto que ainda não foi pago.");
                    return;
                }
                new ContaReceberEditarForm(conta).ShowDialog();
                Refresh();
            }
            catch (Exception ex) {
                Utils.Erro(ex);
            }
        }

        /// <summary>
        /// Permanently deletes the selected account after a confirmation warning that it cannot be
        /// recovered. The grid-bound entity is passed to Remove, and the list then reloads.
        /// </summary>
        private void btnApagar_Click(object sender, EventArgs e) {
            try {
                model.ContaReceber? conta;
                if (dgv.CurrentRow != null)
                    conta = dgv.CurrentRow.DataBoundItem as model.ContaReceber;
                else if (dgv.SelectedRows.Count > 0)
                    conta = dgv.SelectedRows[0].DataBoundItem as model.ContaReceber;
                else {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                if (!Utils.Confirm("Você tem certeza que deseja apagar essa conta?\r\nDEPOIS DE APAGAR A CONTA SOME E NÃO PODE SER RECUPERADA!\r\nRecomenda-se fazer isso apenas para excluir algum registro incorreto.\r\nSe não tiver certeza, use o botão cancelar.")) {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                Utils.GetContext().Remove(conta);
                Utils.GetContext().SaveChanges();
                Cursor.Current = Cursors.Default;
                Refresh();
            }
            catch (Exception ex) {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        /// <summary>
        /// Opens the partial payments of the selected account. Only Dinheiro, A receber and
        /// PIX/Depósito/Transferência are allowed, matched exactly. A paid account needs at least
        /// one Subpagamento, otherwise it is reported as paid in full, while an unpaid account
        /// opens even with none yet. The grid reloads after the modal list closes.
        /// </summary>
        private void btnParciais_Click(object sender, EventArgs e) {
            try {
                model.ContaReceber? conta;
                if (dgv.CurrentRow != null)
                    conta = dgv.CurrentRow.DataBoundItem as model.ContaReceber;
                else if (dgv.SelectedRows.Count > 0)
                    conta = dgv.SelectedRows[0].DataBoundItem as model.ContaReceber;
                else {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                if (conta.FormaPagamento != "Dinheiro" && conta.FormaPagamento != "A receber" && conta.FormaPagamento != "PIX/Depósito/Transferência") {
                    Utils.Alert("Esta forma de pagamento não permite pagamentos parciais.");
                    return;
                }
                if (conta.Paga) {
                    if (conta.Subpagamentos == null || conta.Subpagamentos.Count == 0) {
                        Utils.Alert("Esta conta foi paga de forma integral, sem pagamentos parciais.");
                        return;
                    }
                }
                SubpagamentoList f = new SubpagamentoList(conta);
                f.ShowDialog();
                Refresh();
            }
            catch (Exception ex) {
                Cursor.Current = Cursors.Default;
                Utils.Erro(ex);
            }
        }

        /// <summary>
        /// Each menu item forwards to its handler with null arguments, which that handler does not
        /// read.
        /// </summary>
        private void marcarComoRecebidaToolStripMenuItem_Click(object sender, EventArgs e) {
            btnLiquidar_Click(null, null);
        }

        private void reabrirToolStripMenuItem_Click(object sender, EventArgs e) {
            btnReabrir_Click(null, null);
        }

        private void verParciaisToolStripMenuItem_Click(object sender, EventArgs e) {
            btnParciais_Click(null, null);
        }
    }
}
