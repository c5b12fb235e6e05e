namespace JalveNor.views
{
    partial class ModeloOnibusForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModeloOnibusForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnSalvar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddPoltrona = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnRmvPoltrona = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRmvBanheiros = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRmvEscadas = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRmvGeladeiras = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddFoto = new System.Windows.Forms.ToolStripButton();
            this.pnlOnibus = new System.Windows.Forms.TableLayoutPanel();
            this.txtTitulo = new System.Windows.Forms.TextBox();
            this.nstCapacidade = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.picFoto4 = new System.Windows.Forms.PictureBox();
            this.contextMenuFoto4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnExcluirFoto4 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnVisualizar4 = new System.Windows.Forms.ToolStripMenuItem();
            this.picFoto3 = new System.Windows.Forms.PictureBox();
            this.contextMenuFoto3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnExcluirFoto3 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnVisualizar3 = new System.Windows.Forms.ToolStripMenuItem();
            this.picFoto2 = new System.Windows.Forms.PictureBox();
            this.contextMenuFoto2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnExcluirFoto2 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnVisualizar2 = new System.Windows.Forms.ToolStripMenuItem();
            this.picFoto1 = new System.Windows.Forms.PictureBox();
            this.contextMenuFoto1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnExcluirFoto1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnVisualizar1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nstCapacidade)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto4)).BeginInit();
            this.contextMenuFoto4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto3)).BeginInit();
            this.contextMenuFoto3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto2)).BeginInit();
            this.contextMenuFoto2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto1)).BeginInit();
            this.contextMenuFoto1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSalvar,
            this.toolStripSeparator1,
            this.btnAddPoltrona,
            this.toolStripDropDownButton1,
            this.toolStripSeparator2,
            this.btnAddFoto});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(643, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip";
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(58, 22);
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAddPoltrona
            // 
            this.btnAddPoltrona.Image = ((System.Drawing.Image)(resources.GetObject("btnAddPoltrona.Image")));
            this.btnAddPoltrona.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddPoltrona.Name = "btnAddPoltrona";
            this.btnAddPoltrona.Size = new System.Drawing.Size(126, 22);
            this.btnAddPoltrona.Text = "Adicionar Poltrona";
            this.btnAddPoltrona.Click += new System.EventHandler(this.btnAddPoltrona_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRmvPoltrona,
            this.btnRmvBanheiros,
            this.btnRmvEscadas,
            this.btnRmvGeladeiras});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(83, 22);
            this.toolStripDropDownButton1.Text = "Remover";
            // 
            // btnRmvPoltrona
            // 
            this.btnRmvPoltrona.Image = global::JalveNor.Properties.Resources.delete;
            this.btnRmvPoltrona.Name = "btnRmvPoltrona";
            this.btnRmvPoltrona.Size = new System.Drawing.Size(128, 22);
            this.btnRmvPoltrona.Text = "Poltrona";
            this.btnRmvPoltrona.Click += new System.EventHandler(this.btnRmvPoltrona_Click);
            // 
            // btnRmvBanheiros
            // 
            this.btnRmvBanheiros.Image = global::JalveNor.Properties.Resources.delete;
            this.btnRmvBanheiros.Name = "btnRmvBanheiros";
            this.btnRmvBanheiros.Size = new System.Drawing.Size(128, 22);
            this.btnRmvBanheiros.Text = "Banheiros";
            this.btnRmvBanheiros.Click += new System.EventHandler(this.btnRmvBanheiros_Click);
            // 
            // btnRmvEscadas
            // 
            this.btnRmvEscadas.Image = global::JalveNor.Properties.Resources.delete;
            this.btnRmvEscadas.Name = "btnRmvEscadas";
            this.btnRmvEscadas.Size = new System.Drawing.Size(128, 22);
            this.btnRmvEscadas.Text = "Escadas";
            this.btnRmvEscadas.Click += new System.EventHandler(this.btnRmvEscadas_Click);
            // 
            // btnRmvGeladeiras
            // 
            this.btnRmvGeladeiras.Image = global::JalveNor.Properties.Resources.delete;
            this.btnRmvGeladeiras.Name = "btnRmvGeladeiras";
            this.btnRmvGeladeiras.Size = new System.Drawing.Size(128, 22);
            this.btnRmvGeladeiras.Text = "Geladeiras";
            this.btnRmvGeladeiras.Click += new System.EventHandler(this.btnRmvGeladeiras_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAddFoto
            // 
            this.btnAddFoto.Image = global::JalveNor.Properties.Resources.image_add;
            this.btnAddFoto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddFoto.Name = "btnAddFoto";
            this.btnAddFoto.Size = new System.Drawing.Size(105, 22);
            this.btnAddFoto.Text = "Adicionar Foto";
            this.btnAddFoto.Click += new System.EventHandler(this.btnAddFoto_Click);
            // 
            // pnlOnibus
            // 
            this.pnlOnibus.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlOnibus.ColumnCount = 6;
            this.pnlOnibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.pnlOnibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlOnibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlOnibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.pnlOnibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlOnibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlOnibus.Location = new System.Drawing.Point(11, 33);
            this.pnlOnibus.Name = "pnlOnibus";
            this.pnlOnibus.RowCount = 15;
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.Size = new System.Drawing.Size(220, 560);
            this.pnlOnibus.TabIndex = 0;
            // 
            // txtTitulo
            // 
            this.txtTitulo.Location = new System.Drawing.Point(246, 54);
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.Size = new System.Drawing.Size(381, 23);
            this.txtTitulo.TabIndex = 0;
            // 
            // nstCapacidade
            // 
            this.nstCapacidade.Enabled = false;
            this.nstCapacidade.Location = new System.Drawing.Point(246, 105);
            this.nstCapacidade.Name = "nstCapacidade";
            this.nstCapacidade.Size = new System.Drawing.Size(69, 23);
            this.nstCapacidade.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(246, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "Título";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(246, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "Capacidade";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.picFoto4);
            this.groupBox2.Controls.Add(this.picFoto3);
            this.groupBox2.Controls.Add(this.picFoto2);
            this.groupBox2.Controls.Add(this.picFoto1);
            this.groupBox2.Location = new System.Drawing.Point(240, 152);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(393, 367);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Fotos";
            // 
            // picFoto4
            // 
            this.picFoto4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFoto4.ContextMenuStrip = this.contextMenuFoto4;
            this.picFoto4.Location = new System.Drawing.Point(198, 193);
            this.picFoto4.Name = "picFoto4";
            this.picFoto4.Size = new System.Drawing.Size(189, 165);
            this.picFoto4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFoto4.TabIndex = 5;
            this.picFoto4.TabStop = false;
            // 
            // contextMenuFoto4
            // 
            this.contextMenuFoto4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExcluirFoto4,
            this.btnVisualizar4});
            this.contextMenuFoto4.Name = "contextMenuFoto";
            this.contextMenuFoto4.Size = new System.Drawing.Size(135, 48);
            // 
            // btnExcluirFoto4
            // 
            this.btnExcluirFoto4.Image = global::JalveNor.Properties.Resources.image_delete;
            this.btnExcluirFoto4.Name = "btnExcluirFoto4";
            this.btnExcluirFoto4.Size = new System.Drawing.Size(134, 22);
            this.btnExcluirFoto4.Text = "Excluir foto";
            this.btnExcluirFoto4.Click += new System.EventHandler(this.btnExcluirFoto4_Click);
            // 
            // btnVisualizar4
            // 
            this.btnVisualizar4.Image = global::JalveNor.Properties.Resources.image;
            this.btnVisualizar4.Name = "btnVisualizar4";
            this.btnVisualizar4.Size = new System.Drawing.Size(134, 22);
            this.btnVisualizar4.Text = "Visualizar";
            this.btnVisualizar4.Click += new System.EventHandler(this.btnVisualizar4_Click);
            // 
            // picFoto3
            // 
            this.picFoto3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFoto3.ContextMenuStrip = this.contextMenuFoto3;
            this.picFoto3.Location = new System.Drawing.Point(6, 193);
            this.picFoto3.Name = "picFoto3";
            this.picFoto3.Size = new System.Drawing.Size(189, 165);
            this.picFoto3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFoto3.TabIndex = 4;
            this.picFoto3.TabStop = false;
            // 
            // contextMenuFoto3
            // 
            this.contextMenuFoto3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExcluirFoto3,
            this.btnVisualizar3});
            this.contextMenuFoto3.Name = "contextMenuFoto";
            this.contextMenuFoto3.Size = new System.Drawing.Size(135, 48);
            // 
            // btnExcluirFoto3
            // 
            this.btnExcluirFoto3.Image = global::JalveNor.Properties.Resources.image_delete;
            this.btnExcluirFoto3.Name = "btnExcluirFoto3";
            this.btnExcluirFoto3.Size = new System.Drawing.Size(134, 22);
            this.btnExcluirFoto3.Text = "Excluir foto";
            this.btnExcluirFoto3.Click += new System.EventHandler(this.btnExcluirFoto3_Click);
            // 
            // btnVisualizar3
            // 
            this.btnVisualizar3.Image = global::JalveNor.Properties.Resources.image;
            this.btnVisualizar3.Name = "btnVisualizar3";
            this.btnVisualizar3.Size = new System.Drawing.Size(134, 22);
            this.btnVisualizar3.Text = "Visualizar";
            this.btnVisualizar3.Click += new System.EventHandler(this.btnVisualizar3_Click);
            // 
            // picFoto2
            // 
            this.picFoto2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFoto2.ContextMenuStrip = this.contextMenuFoto2;
            this.picFoto2.Location = new System.Drawing.Point(198, 22);
            this.picFoto2.Name = "picFoto2";
            this.picFoto2.Size = new System.Drawing.Size(189, 165);
            this.picFoto2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFoto2.TabIndex = 3;
            this.picFoto2.TabStop = false;
            // 
            // contextMenuFoto2
            // 
            this.contextMenuFoto2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExcluirFoto2,
            this.btnVisualizar2});
            this.contextMenuFoto2.Name = "contextMenuFoto";
            this.contextMenuFoto2.Size = new System.Drawing.Size(135, 48);
            // 
            // btnExcluirFoto2
            // 
            this.btnExcluirFoto2.Image = global::JalveNor.Properties.Resources.image_delete;
            this.btnExcluirFoto2.Name = "btnExcluirFoto2";
            this.btnExcluirFoto2.Size = new System.Drawing.Size(134, 22);
            this.btnExcluirFoto2.Text = "Excluir foto";
            this.btnExcluirFoto2.Click += new System.EventHandler(this.btnExcluirFoto2_Click);
            // 
            // btnVisualizar2
            // 
            this.btnVisualizar2.Image = global::JalveNor.Properties.Resources.image;
            this.btnVisualizar2.Name = "btnVisualizar2";
            this.btnVisualizar2.Size = new System.Drawing.Size(134, 22);
            this.btnVisualizar2.Text = "Visualizar";
            this.btnVisualizar2.Click += new System.EventHandler(this.btnVisualizar2_Click);
            // 
            // picFoto1
            // 
            this.picFoto1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFoto1.ContextMenuStrip = this.contextMenuFoto1;
            this.picFoto1.Location = new System.Drawing.Point(6, 22);
            this.picFoto1.Name = "picFoto1";
            this.picFoto1.Size = new System.Drawing.Size(189, 165);
            this.picFoto1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFoto1.TabIndex = 2;
            this.picFoto1.TabStop = false;
            // 
            // contextMenuFoto1
            // 
            this.contextMenuFoto1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExcluirFoto1,
            this.btnVisualizar1});
            this.contextMenuFoto1.Name = "contextMenuFoto";
            this.contextMenuFoto1.Size = new System.Drawing.Size(135, 48);
            // 
            // btnExcluirFoto1
            // 
            this.btnExcluirFoto1.Image = global::JalveNor.Properties.Resources.image_delete;
            this.btnExcluirFoto1.Name = "btnExcluirFoto1";
            this.btnExcluirFoto1.Size = new System.Drawing.Size(134, 22);
            this.btnExcluirFoto1.Text = "Excluir foto";
            this.btnExcluirFoto1.Click += new System.EventHandler(this.btnExcluirFoto1_Click);
            // 
            // btnVisualizar1
            // 
            this.btnVisualizar1.Image = global::JalveNor.Properties.Resources.image;
            this.btnVisualizar1.Name = "btnVisualizar1";
            this.btnVisualizar1.Size = new System.Drawing.Size(134, 22);
            this.btnVisualizar1.Text = "Visualizar";
            this.btnVisualizar1.Click += new System.EventHandler(this.btnVisualizar1_Click);
            // 
            // ModeloOnibusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 602);
            this.Controls.Add(this.pnlOnibus);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nstCapacidade);
            this.Controls.Add(this.txtTitulo);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ModeloOnibusForm";
            this.ShowIcon = false;
            this.Text = "Modelos de Ônibus";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModeloOnibusForm_FormClosing);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nstCapacidade)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFoto4)).EndInit();
            this.contextMenuFoto4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFoto3)).EndInit();
            this.contextMenuFoto3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFoto2)).EndInit();
            this.contextMenuFoto2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFoto1)).EndInit();
            this.contextMenuFoto1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnSalvar;
        private System.Windows.Forms.TableLayoutPanel pnlOnibus;
        private System.Windows.Forms.TextBox txtTitulo;
        private System.Windows.Forms.NumericUpDown nstCapacidade;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnAddPoltrona;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem btnRmvPoltrona;
        private System.Windows.Forms.ToolStripMenuItem btnRmvBanheiros;
        private System.Windows.Forms.ToolStripMenuItem btnRmvEscadas;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnAddFoto;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox picFoto4;
        private System.Windows.Forms.PictureBox picFoto3;
        private System.Windows.Forms.PictureBox picFoto2;
        private System.Windows.Forms.PictureBox picFoto1;
        private System.Windows.Forms.ContextMenuStrip contextMenuFoto1;
        private System.Windows.Forms.ToolStripMenuItem btnExcluirFoto1;
        private System.Windows.Forms.ContextMenuStrip contextMenuFoto4;
        private System.Windows.Forms.ToolStripMenuItem btnExcluirFoto4;
        private System.Windows.Forms.ContextMenuStrip contextMenuFoto2;
        private System.Windows.Forms.ToolStripMenuItem btnExcluirFoto2;
        private System.Windows.Forms.ContextMenuStrip contextMenuFoto3;
        private System.Windows.Forms.ToolStripMenuItem btnExcluirFoto3;
        private System.Windows.Forms.ToolStripMenuItem btnRmvGeladeiras;
        private System.Windows.Forms.ToolStripMenuItem btnVisualizar1;
        private System.Windows.Forms.ToolStripMenuItem btnVisualizar4;
        private System.Windows.Forms.ToolStripMenuItem btnVisualizar3;
        private System.Windows.Forms.ToolStripMenuItem btnVisualizar2;
    }
}
