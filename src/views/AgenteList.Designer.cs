namespace JalveNor.views
{
    partial class AgenteList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgenteList));
            toolStrip = new System.Windows.Forms.ToolStrip();
            btnNovo = new System.Windows.Forms.ToolStripButton();
            btnEditar = new System.Windows.Forms.ToolStripButton();
            btnExcluir = new System.Windows.Forms.ToolStripButton();
            btnAtualizar = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            btnSelecionar = new System.Windows.Forms.ToolStripButton();
            dgv = new System.Windows.Forms.DataGridView();
            toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnNovo, btnEditar, btnExcluir, btnAtualizar, toolStripSeparator1, btnSelecionar });
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(505, 25);
            toolStrip.TabIndex = 0;
            toolStrip.Text = "toolStrip1";
            // 
            // btnNovo
            // 
            btnNovo.Image = (System.Drawing.Image)resources.GetObject("btnNovo.Image");
            btnNovo.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnNovo.Name = "btnNovo";
            btnNovo.Size = new System.Drawing.Size(56, 22);
            btnNovo.Text = "Inserir";
            btnNovo.Click += new System.EventHandler(btnNovo_Click);
            // 
            // btnEditar
            // 
            btnEditar.Image = (System.Drawing.Image)resources.GetObject("btnEditar.Image");
            btnEditar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnEditar.Name = "btnEditar";
            btnEditar.Size = new System.Drawing.Size(57, 22);
            btnEditar.Text = "Editar";
            btnEditar.Click += new System.EventHandler(btnEditar_Click);
            // 
            // btnExcluir
            // 
            btnExcluir.Image = (System.Drawing.Image)resources.GetObject("btnExcluir.Image");
            btnExcluir.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnExcluir.Name = "btnExcluir";
            btnExcluir.Size = new System.Drawing.Size(62, 22);
            btnExcluir.Text = "Excluir";
            btnExcluir.Click += new System.EventHandler(btnExcluir_Click);
            // 
            // btnAtualizar
            // 
            btnAtualizar.Image = (System.Drawing.Image)resources.GetObject("btnAtualizar.Image");
            btnAtualizar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnAtualizar.Name = "btnAtualizar";
            btnAtualizar.Size = new System.Drawing.Size(73, 22);
            btnAtualizar.Text = "Atualizar";
            btnAtualizar.Click += new System.EventHandler(btnAtualizar_Click);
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
            btnSelecionar.Click += new System.EventHandler(btnSelecionar_Click);
            // 
            // dgv
            // 
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv.Location = new System.Drawing.Point(0, 25);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new System.Drawing.Size(505, 266);
            dgv.TabIndex = 1;
            dgv.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dgv_ColumnHeaderMouseClick);
            // 
            // AgenteList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(505, 291);
            Controls.Add(dgv);
            Controls.Add(toolStrip);
            Name = "AgenteList";
            ShowIcon = false;
            Text = "Agente parceiro";
            Load += new System.EventHandler(MasterList_Load);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public System.Windows.Forms.DataGridView dgv;
        public System.Windows.Forms.ToolStrip toolStrip;
        public System.Windows.Forms.ToolStripButton btnNovo;
        public System.Windows.Forms.ToolStripButton btnEditar;
        public System.Windows.Forms.ToolStripButton btnExcluir;
        public System.Windows.Forms.ToolStripButton btnAtualizar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnSelecionar;
    }
}
