namespace JalveNor.views;

partial class ValeList
{
    public System.ComponentModel.IContainer components = null;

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
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValeList));
        dgv = new DataGridView();
        groupFiltros = new GroupBox();
        cmbStatus = new ComboBox();
        label5 = new Label();
        label4 = new Label();
        txtCliente = new TextBox();
        btnFiltrar = new Button();
        dtpFim = new DateTimePicker();
        label9 = new Label();
        dtpInicio = new DateTimePicker();
        label3 = new Label();
        toolStrip1 = new ToolStrip();
        btnNovo = new ToolStripButton();
        btnExcluir = new ToolStripButton();
        toolStripButton1 = new ToolStripButton();
        toolStripSeparator1 = new ToolStripSeparator();
        btnSelecionar = new ToolStripButton();
        btnEditar = new ToolStripButton();
        ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
        groupFiltros.SuspendLayout();
        toolStrip1.SuspendLayout();
        SuspendLayout();
        // 
        // dgv
        // 
        dgv.AllowUserToAddRows = false;
        dgv.AllowUserToDeleteRows = false;
        dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = SystemColors.Window;
        dataGridViewCellStyle1.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        dgv.DefaultCellStyle = dataGridViewCellStyle1;
        dgv.Location = new Point(12, 113);
        dgv.MultiSelect = false;
        dgv.Name = "dgv";
        dgv.ReadOnly = true;
        dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgv.Size = new Size(788, 306);
        dgv.TabIndex = 1;
        dgv.CellContentDoubleClick += dgv_CellContentDoubleClick;
        dgv.ColumnHeaderMouseClick += dgv_ColumnHeaderMouseClick;
        // 
        // groupFiltros
        // 
        groupFiltros.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupFiltros.Controls.Add(cmbStatus);
        groupFiltros.Controls.Add(label5);
        groupFiltros.Controls.Add(label4);
        groupFiltros.Controls.Add(txtCliente);
        groupFiltros.Controls.Add(btnFiltrar);
        groupFiltros.Controls.Add(dtpFim);
        groupFiltros.Controls.Add(label9);
        groupFiltros.Controls.Add(dtpInicio);
        groupFiltros.Controls.Add(label3);
        groupFiltros.Location = new Point(12, 28);
        groupFiltros.Name = "groupFiltros";
        groupFiltros.Size = new Size(788, 79);
        groupFiltros.TabIndex = 126;
        groupFiltros.TabStop = false;
        groupFiltros.Text = "Filtros";
        // 
        // cmbStatus
        // 
        cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbStatus.FormattingEnabled = true;
        cmbStatus.Items.AddRange(new object[] { "Todos", "Disponível", "Utilizado", "Cancelado" });
        cmbStatus.Location = new Point(219, 47);
        cmbStatus.Name = "cmbStatus";
        cmbStatus.Size = new Size(107, 23);
        cmbStatus.TabIndex = 63;
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Location = new Point(219, 29);
        label5.Name = "label5";
        label5.Size = new Size(39, 15);
        label5.TabIndex = 64;
        label5.Text = "Status";
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new Point(332, 29);
        label4.Name = "label4";
        label4.Size = new Size(44, 15);
        label4.TabIndex = 62;
        label4.Text = "Cliente";
        // 
        // txtCliente
        // 
        txtCliente.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtCliente.Location = new Point(332, 47);
        txtCliente.Name = "txtCliente";
        txtCliente.Size = new Size(374, 23);
        txtCliente.TabIndex = 61;
        // 
        // btnFiltrar
        // 
        btnFiltrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnFiltrar.Image = Properties.Resources.zoom;
        btnFiltrar.ImageAlign = ContentAlignment.MiddleLeft;
        btnFiltrar.Location = new Point(711, 46);
        btnFiltrar.Name = "btnFiltrar";
        btnFiltrar.Size = new Size(66, 24);
        btnFiltrar.TabIndex = 57;
        btnFiltrar.Text = "Filtrar";
        btnFiltrar.TextAlign = ContentAlignment.MiddleRight;
        btnFiltrar.UseVisualStyleBackColor = true;
        btnFiltrar.Click += btnFiltrar_Click;
        // 
        // dtpFim
        // 
        dtpFim.Format = DateTimePickerFormat.Short;
        dtpFim.Location = new Point(115, 47);
        dtpFim.Name = "dtpFim";
        dtpFim.Size = new Size(98, 23);
        dtpFim.TabIndex = 14;
        // 
        // label9
        // 
        label9.AutoSize = true;
        label9.Location = new Point(115, 29);
        label9.Name = "label9";
        label9.Size = new Size(74, 15);
        label9.TabIndex = 15;
        label9.Text = "Intervalo fim";
        // 
        // dtpInicio
        // 
        dtpInicio.Format = DateTimePickerFormat.Short;
        dtpInicio.Location = new Point(11, 47);
        dtpInicio.Name = "dtpInicio";
        dtpInicio.Size = new Size(98, 23);
        dtpInicio.TabIndex = 13;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new Point(11, 29);
        label3.Name = "label3";
        label3.Size = new Size(85, 15);
        label3.TabIndex = 12;
        label3.Text = "Intervalo início";
        // 
        // toolStrip1
        // 
        toolStrip1.Items.AddRange(new ToolStripItem[] { btnNovo, btnEditar, btnExcluir, toolStripButton1, toolStripSeparator1, btnSelecionar });
        toolStrip1.Location = new Point(0, 0);
        toolStrip1.Name = "toolStrip1";
        toolStrip1.Size = new Size(812, 25);
        toolStrip1.TabIndex = 127;
        toolStrip1.Text = "toolStrip";
        // 
        // btnNovo
        // 
        btnNovo.Image = (Image)resources.GetObject("btnNovo.Image");
        btnNovo.ImageTransparentColor = Color.Magenta;
        btnNovo.Name = "btnNovo";
        btnNovo.Size = new Size(59, 22);
        btnNovo.Text = "Inserir";
        btnNovo.Click += btnNovo_Click;
        // 
        // btnExcluir
        // 
        btnExcluir.Image = (Image)resources.GetObject("btnExcluir.Image");
        btnExcluir.ImageTransparentColor = Color.Magenta;
        btnExcluir.Name = "btnExcluir";
        btnExcluir.Size = new Size(73, 22);
        btnExcluir.Text = "Cancelar";
        btnExcluir.Click += btnExcluir_Click;
        // 
        // toolStripButton1
        // 
        toolStripButton1.Image = Properties.Resources.printer;
        toolStripButton1.ImageTransparentColor = Color.Magenta;
        toolStripButton1.Name = "toolStripButton1";
        toolStripButton1.Size = new Size(73, 22);
        toolStripButton1.Text = "Imprimir";
        toolStripButton1.Click += toolStripButton1_Click;
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new Size(6, 25);
        // 
        // btnSelecionar
        // 
        btnSelecionar.Image = (Image)resources.GetObject("btnSelecionar.Image");
        btnSelecionar.ImageTransparentColor = Color.Magenta;
        btnSelecionar.Name = "btnSelecionar";
        btnSelecionar.Size = new Size(81, 22);
        btnSelecionar.Text = "Selecionar";
        btnSelecionar.Visible = false;
        btnSelecionar.Click += btnSelecionar_Click;
        // 
        // btnEditar
        // 
        btnEditar.Image = (Image)resources.GetObject("btnEditar.Image");
        btnEditar.ImageTransparentColor = Color.Magenta;
        btnEditar.Name = "btnEditar";
        btnEditar.Size = new Size(57, 22);
        btnEditar.Text = "Editar";
        btnEditar.Click += btnEditar_Click;
        // 
        // ValeList
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(812, 431);
        Controls.Add(toolStrip1);
        Controls.Add(groupFiltros);
        Controls.Add(dgv);
        Name = "ValeList";
        ShowIcon = false;
        Text = "Vales";
        Load += MasterList_Load;
        ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
        groupFiltros.ResumeLayout(false);
        groupFiltros.PerformLayout();
        toolStrip1.ResumeLayout(false);
        toolStrip1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    public DataGridView dgv;
    private GroupBox groupFiltros;
    public ToolStrip toolStrip1;
    private DateTimePicker dtpFim;
    private Label label9;
    private DateTimePicker dtpInicio;
    private Label label3;
    private ComboBox cmbSituacaoFinanceira;
    private Label label26;
    private Label label1;
    private Button btnFiltrar;
    private Label label2;
    private Label label4;
    private TextBox txtCliente;
    private ComboBox cmbStatus;
    private Label label5;
    public ToolStripButton btnNovo;
    public ToolStripButton btnExcluir;
    private ToolStripButton toolStripButton1;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton btnSelecionar;
    public ToolStripButton btnEditar;
}
