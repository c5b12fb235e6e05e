using System.Drawing;
using System.Windows.Forms;

namespace JalveNor.views
{
    partial class PacoteList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PacoteList));
            toolStrip = new ToolStrip();
            btnNovo = new ToolStripButton();
            btnEditar = new ToolStripButton();
            btnExcluir = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            btnMenuEmitir = new ToolStripDropDownButton();
            etiquetasDePoltronasToolStripMenuItem = new ToolStripMenuItem();
            listaDePassageirosToolStripMenuItem = new ToolStripMenuItem();
            listaParaSeguroToolStripMenuItem = new ToolStripMenuItem();
            relaçãoDeQuartosToolStripMenuItem = new ToolStripMenuItem();
            mapaDePoltronasToolStripMenuItem1 = new ToolStripMenuItem();
            listaParaGuiaToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            btnSelecionar = new ToolStripButton();
            dgv = new DataGridView();
            groupFiltros = new GroupBox();
            cmbStatus = new ComboBox();
            label4 = new Label();
            dtpFim = new DateTimePicker();
            label3 = new Label();
            dtpInicio = new DateTimePicker();
            label2 = new Label();
            label1 = new Label();
            btnBuscar = new Button();
            txtTitulo = new TextBox();
            btnFiltrar = new Button();
            toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            groupFiltros.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new ToolStripItem[] { btnNovo, btnEditar, btnExcluir, toolStripSeparator2, btnMenuEmitir, toolStripSeparator1, btnSelecionar });
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new Size(806, 25);
            toolStrip.TabIndex = 0;
            toolStrip.Text = "toolStrip1";
            // 
            // btnNovo
            // 
            btnNovo.Image = (Image)resources.GetObject("btnNovo.Image");
            btnNovo.ImageTransparentColor = Color.Magenta;
            btnNovo.Name = "btnNovo";
            btnNovo.Size = new Size(56, 22);
            btnNovo.Text = "Inserir";
            btnNovo.Click += btnNovo_Click;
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
            // btnExcluir
            // 
            btnExcluir.Image = (Image)resources.GetObject("btnExcluir.Image");
            btnExcluir.ImageTransparentColor = Color.Magenta;
            btnExcluir.Name = "btnExcluir";
            btnExcluir.Size = new Size(62, 22);
            btnExcluir.Text = "Excluir";
            btnExcluir.Click += btnExcluir_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            // 
            // btnMenuEmitir
            // 
            btnMenuEmitir.DropDownItems.AddRange(new ToolStripItem[] { etiquetasDePoltronasToolStripMenuItem, listaDePassageirosToolStripMenuItem, listaParaSeguroToolStripMenuItem, relaçãoDeQuartosToolStripMenuItem, mapaDePoltronasToolStripMenuItem1, listaParaGuiaToolStripMenuItem });
            btnMenuEmitir.Image = Properties.Resources.page_go;
            btnMenuEmitir.ImageTransparentColor = Color.Magenta;
            btnMenuEmitir.Name = "btnMenuEmitir";
            btnMenuEmitir.Size = new Size(67, 22);
            btnMenuEmitir.Text = "Emitir";
            // 
            // etiquetasDePoltronasToolStripMenuItem
            // 
            etiquetasDePoltronasToolStripMenuItem.Image = Properties.Resources.tag_red;
            etiquetasDePoltronasToolStripMenuItem.Name = "etiquetasDePoltronasToolStripMenuItem";
            etiquetasDePoltronasToolStripMenuItem.Size = new Size(210, 22);
            etiquetasDePoltronasToolStripMenuItem.Text = "Etiquetas de poltronas";
            etiquetasDePoltronasToolStripMenuItem.Click += etiquetasDePoltronasToolStripMenuItem_Click;
            // 
            // listaDePassageirosToolStripMenuItem
            // 
            listaDePassageirosToolStripMenuItem.Image = Properties.Resources.antt_removebg_preview;
            listaDePassageirosToolStripMenuItem.Name = "listaDePassageirosToolStripMenuItem";
            listaDePassageirosToolStripMenuItem.Size = new Size(210, 22);
            listaDePassageirosToolStripMenuItem.Text = "Lista de passageiros ANTT";
            listaDePassageirosToolStripMenuItem.Click += listaDePassageirosToolStripMenuItem_Click;
            // 
            // listaParaSeguroToolStripMenuItem
            // 
            listaParaSeguroToolStripMenuItem.Image = Properties.Resources.shield;
            listaParaSeguroToolStripMenuItem.Name = "listaParaSeguroToolStripMenuItem";
            listaParaSeguroToolStripMenuItem.Size = new Size(210, 22);
            listaParaSeguroToolStripMenuItem.Text = "Lista para seguro";
            listaParaSeguroToolStripMenuItem.Click += listaParaSeguroToolStripMenuItem_Click;
            // 
            // relaçãoDeQuartosToolStripMenuItem
            // 
            relaçãoDeQuartosToolStripMenuItem.Image = Properties.Resources.cama_de_casal;
            relaçãoDeQuartosToolStripMenuItem.Name = "relaçãoDeQuartosToolStripMenuItem";
            relaçãoDeQuartosToolStripMenuItem.Size = new Size(210, 22);
            relaçãoDeQuartosToolStripMenuItem.Text = "Relação de quartos";
            relaçãoDeQuartosToolStripMenuItem.Click += relaçãoDeQuartosToolStripMenuItem_Click;
            // 
            // mapaDePoltronasToolStripMenuItem1
            // 
            mapaDePoltronasToolStripMenuItem1.Image = Properties.Resources.poltrona;
            mapaDePoltronasToolStripMenuItem1.Name = "mapaDePoltronasToolStripMenuItem1";
            mapaDePoltronasToolStripMenuItem1.Size = new Size(210, 22);
            mapaDePoltronasToolStripMenuItem1.Text = "Mapa de poltronas";
            mapaDePoltronasToolStripMenuItem1.Click += mapaDePoltronasToolStripMenuItem1_Click;
            // 
            // listaParaGuiaToolStripMenuItem
            // 
            listaParaGuiaToolStripMenuItem.Image = Properties.Resources.user_red;
            listaParaGuiaToolStripMenuItem.Name = "listaParaGuiaToolStripMenuItem";
            listaParaGuiaToolStripMenuItem.Size = new Size(210, 22);
            listaParaGuiaToolStripMenuItem.Text = "Lista para Guia";
            listaParaGuiaToolStripMenuItem.Click += listaParaGuiaToolStripMenuItem_Click;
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
            // dgv
            // 
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Location = new Point(8, 107);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new Size(790, 319);
            dgv.TabIndex = 1;
            dgv.CellContentDoubleClick += dgv_CellContentDoubleClick;
            dgv.ColumnHeaderMouseClick += dgv_ColumnHeaderMouseClick;
            // 
            // groupFiltros
            // 
            groupFiltros.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupFiltros.Controls.Add(cmbStatus);
            groupFiltros.Controls.Add(label4);
            groupFiltros.Controls.Add(dtpFim);
            groupFiltros.Controls.Add(label3);
            groupFiltros.Controls.Add(dtpInicio);
            groupFiltros.Controls.Add(label2);
            groupFiltros.Controls.Add(label1);
            groupFiltros.Controls.Add(btnBuscar);
            groupFiltros.Controls.Add(txtTitulo);
            groupFiltros.Controls.Add(btnFiltrar);
            groupFiltros.Location = new Point(8, 25);
            groupFiltros.Name = "groupFiltros";
            groupFiltros.Size = new Size(790, 76);
            groupFiltros.TabIndex = 128;
            groupFiltros.TabStop = false;
            groupFiltros.Text = "Filtros";
            // 
            // cmbStatus
            // 
            cmbStatus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStatus.Items.AddRange(new object[] { "Todos", "Ativo", "Realizado", "Suspenso", "Transferido", "Cancelado", "Apagado" });
            cmbStatus.Location = new Point(524, 43);
            cmbStatus.Name = "cmbStatus";
            cmbStatus.Size = new Size(181, 23);
            cmbStatus.TabIndex = 0;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new Point(524, 25);
            label4.Name = "label4";
            label4.Size = new Size(39, 15);
            label4.TabIndex = 65;
            label4.Text = "Status";
            // 
            // dtpFim
            // 
            dtpFim.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dtpFim.Format = DateTimePickerFormat.Short;
            dtpFim.Location = new Point(411, 43);
            dtpFim.Name = "dtpFim";
            dtpFim.Size = new Size(107, 23);
            dtpFim.TabIndex = 64;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new Point(411, 25);
            label3.Name = "label3";
            label3.Size = new Size(32, 15);
            label3.TabIndex = 63;
            label3.Text = "Final";
            // 
            // dtpInicio
            // 
            dtpInicio.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dtpInicio.Format = DateTimePickerFormat.Short;
            dtpInicio.Location = new Point(298, 43);
            dtpInicio.Name = "dtpInicio";
            dtpInicio.Size = new Size(107, 23);
            dtpInicio.TabIndex = 62;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(298, 25);
            label2.Name = "label2";
            label2.Size = new Size(36, 15);
            label2.TabIndex = 61;
            label2.Text = "Início";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(6, 25);
            label1.Name = "label1";
            label1.Size = new Size(93, 15);
            label1.TabIndex = 60;
            label1.Text = "Título do pacote";
            // 
            // btnBuscar
            // 
            btnBuscar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBuscar.Image = Properties.Resources.magnifier;
            btnBuscar.ImageAlign = ContentAlignment.MiddleLeft;
            btnBuscar.Location = new Point(1507, 22);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(92, 23);
            btnBuscar.TabIndex = 1;
            btnBuscar.Text = "      Pesquisar";
            btnBuscar.UseVisualStyleBackColor = true;
            // 
            // txtTitulo
            // 
            txtTitulo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtTitulo.Location = new Point(6, 43);
            txtTitulo.Name = "txtTitulo";
            txtTitulo.Size = new Size(286, 23);
            txtTitulo.TabIndex = 0;
            // 
            // btnFiltrar
            // 
            btnFiltrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFiltrar.Image = Properties.Resources.zoom;
            btnFiltrar.Location = new Point(711, 41);
            btnFiltrar.Name = "btnFiltrar";
            btnFiltrar.Size = new Size(73, 25);
            btnFiltrar.TabIndex = 57;
            btnFiltrar.Text = "Filtrar";
            btnFiltrar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnFiltrar.UseVisualStyleBackColor = true;
            btnFiltrar.Click += btnFiltrar_Click;
            // 
            // PacoteList
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(806, 433);
            Controls.Add(groupFiltros);
            Controls.Add(dgv);
            Controls.Add(toolStrip);
            Name = "PacoteList";
            ShowIcon = false;
            Text = "Gerenciamento de Pacotes";
            Load += MasterList_Load;
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            groupFiltros.ResumeLayout(false);
            groupFiltros.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        public DataGridView dgv;
        public ToolStrip toolStrip;
        public ToolStripButton btnNovo;
        public ToolStripButton btnEditar;
        public ToolStripButton btnExcluir;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel toolStripLabel4;
        private ToolStripLabel toolStripLabel5;
        private ToolStripLabel toolStripLabel7;
        private ToolStripLabel toolStripLabel6;
        private ToolStripLabel toolStripLabel8;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnSelecionar;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripDropDownButton btnMenuEmitir;
        private ToolStripMenuItem etiquetasDePoltronasToolStripMenuItem;
        private ToolStripMenuItem listaDePassageirosToolStripMenuItem;
        private ToolStripMenuItem listaParaSeguroToolStripMenuItem;
        private ToolStripMenuItem relaçãoDeQuartosToolStripMenuItem;
        private ToolStripMenuItem mapaDePoltronasToolStripMenuItem1;
        private GroupBox groupFiltros;
        private ComboBox cmbStatus;
        private Label label4;
        private DateTimePicker dtpInicio;
        private Label label3;
        private DateTimePicker dtpFim;
        private Label label2;
        private Label label1;
        private Button btnBuscar;
        private TextBox txtTitulo;
        private Button btnFiltrar;
        private ToolStripMenuItem listaParaGuiaToolStripMenuItem;
    }
}
