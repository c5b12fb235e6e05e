using System.ComponentModel;
using JalveNor.Properties;

namespace JalveNor.views;

partial class CortesiaList
{
    public System.ComponentModel.IContainer components = null;
    public System.Windows.Forms.DataGridView dgv;
    private System.Windows.Forms.GroupBox groupFiltros;
    private System.Windows.Forms.DateTimePicker dtpFim;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.DateTimePicker dtpInicio;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox cmbSituacaoFinanceira;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btnFiltrar;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox txtCliente;
    private System.Windows.Forms.ComboBox cmbPacote;
    public System.Windows.Forms.ToolStrip toolStrip;
    public System.Windows.Forms.ToolStripButton btnInfo;


    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var dataGridViewCellStyle1 = new DataGridViewCellStyle();
        dgv = new DataGridView();
        groupFiltros = new GroupBox();
        cmbPacote = new ComboBox();
        label2 = new Label();
        label4 = new Label();
        txtCliente = new TextBox();
        btnFiltrar = new Button();
        dtpFim = new DateTimePicker();
        label9 = new Label();
        dtpInicio = new DateTimePicker();
        label3 = new Label();
        toolStrip = new ToolStrip();
        btnInfo = new ToolStripButton();
        ((ISupportInitialize)dgv).BeginInit();
        groupFiltros.SuspendLayout();
        toolStrip.SuspendLayout();
        SuspendLayout();
        // 
        // dgv
        // 
        dgv.AllowUserToAddRows = false;
        dgv.AllowUserToDeleteRows = false;
        dgv.AllowUserToOrderColumns = true;
        dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = SystemColors.Window;
        dataGridViewCellStyle1.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        dgv.DefaultCellStyle = dataGridViewCellStyle1;
        dgv.Location = new Point(12, 105);
        dgv.MultiSelect = false;
        dgv.Name = "dgv";
        dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgv.Size = new Size(788, 314);
        dgv.TabIndex = 1;
        dgv.ColumnHeaderMouseClick += dgv_ColumnHeaderMouseClick;
        // 
        // groupFiltros
        // 
        groupFiltros.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupFiltros.Controls.Add(cmbPacote);
        groupFiltros.Controls.Add(label2);
        groupFiltros.Controls.Add(label4);
        groupFiltros.Controls.Add(txtCliente);
        groupFiltros.Controls.Add(btnFiltrar);
        groupFiltros.Controls.Add(dtpFim);
        groupFiltros.Controls.Add(label9);
        groupFiltros.Controls.Add(dtpInicio);
        groupFiltros.Controls.Add(label3);
        groupFiltros.Location = new Point(12, 28);
        groupFiltros.Name = "groupFiltros";
        groupFiltros.Size = new Size(788, 71);
        groupFiltros.TabIndex = 126;
        groupFiltros.TabStop = false;
        groupFiltros.Text = "Filtros";
        // 
        // cmbPacote
        // 
        cmbPacote.DisplayMember = "TituloCombo";
        cmbPacote.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbPacote.FormattingEnabled = true;
        cmbPacote.Location = new Point(219, 39);
        cmbPacote.Name = "cmbPacote";
        cmbPacote.Size = new Size(229, 23);
        cmbPacote.TabIndex = 64;
        cmbPacote.ValueMember = "Id";
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(219, 20);
        label2.Name = "label2";
        label2.Size = new Size(43, 15);
        label2.TabIndex = 63;
        label2.Text = "Pacote";
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new Point(454, 21);
        label4.Name = "label4";
        label4.Size = new Size(44, 15);
        label4.TabIndex = 62;
        label4.Text = "Cliente";
        // 
        // txtCliente
        // 
        txtCliente.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtCliente.Location = new Point(454, 39);
        txtCliente.Name = "txtCliente";
        txtCliente.Size = new Size(252, 23);
        txtCliente.TabIndex = 61;
        // 
        // btnFiltrar
        // 
        btnFiltrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnFiltrar.Image = Resources.zoom;
        btnFiltrar.ImageAlign = ContentAlignment.MiddleLeft;
        btnFiltrar.Location = new Point(711, 38);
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
        dtpFim.Location = new Point(115, 39);
        dtpFim.Name = "dtpFim";
        dtpFim.Size = new Size(98, 23);
        dtpFim.TabIndex = 14;
        // 
        // label9
        // 
        label9.AutoSize = true;
        label9.Location = new Point(115, 21);
        label9.Name = "label9";
        label9.Size = new Size(74, 15);
        label9.TabIndex = 15;
        label9.Text = "Intervalo fim";
        // 
        // dtpInicio
        // 
        dtpInicio.Format = DateTimePickerFormat.Short;
        dtpInicio.Location = new Point(11, 39);
        dtpInicio.Name = "dtpInicio";
        dtpInicio.Size = new Size(98, 23);
        dtpInicio.TabIndex = 13;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new Point(11, 21);
        label3.Name = "label3";
        label3.Size = new Size(85, 15);
        label3.TabIndex = 12;
        label3.Text = "Intervalo início";
        // 
        // toolStrip
        // 
        toolStrip.Items.AddRange(new ToolStripItem[] { btnInfo });
        toolStrip.Location = new Point(0, 0);
        toolStrip.Name = "toolStrip";
        toolStrip.Size = new Size(812, 25);
        toolStrip.TabIndex = 127;
        toolStrip.Text = "toolStrip1";
        // 
        // btnInfo
        // 
        btnInfo.Image = Resources.information;
        btnInfo.ImageTransparentColor = Color.Magenta;
        btnInfo.Name = "btnInfo";
        btnInfo.Size = new Size(72, 22);
        btnInfo.Text = "Detalhes";
        btnInfo.Click += btnInfo_Click;
        // 
        // CortesiaList
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(812, 431);
        Controls.Add(toolStrip);
        Controls.Add(groupFiltros);
        Controls.Add(dgv);
        Name = "CortesiaList";
        ShowIcon = false;
        Text = "Cortesias concedidas";
        Load += MasterList_Load;
        ((ISupportInitialize)dgv).EndInit();
        groupFiltros.ResumeLayout(false);
        groupFiltros.PerformLayout();
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
