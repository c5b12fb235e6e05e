namespace JalveNor.views
{
    partial class PlanilhaCustoForm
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
            this.btnSalvar = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTitulo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nstMinimoPagantes = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nstMarkup = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nstDescontoAvista = new System.Windows.Forms.NumericUpDown();
            this.tabDespesas = new System.Windows.Forms.TabControl();
            this.tabFixas = new System.Windows.Forms.TabPage();
            this.dgvFixas = new System.Windows.Forms.DataGridView();
            this.tabDiarias = new System.Windows.Forms.TabPage();
            this.dgvDiarias = new System.Windows.Forms.DataGridView();
            this.tabIngressos = new System.Windows.Forms.TabPage();
            this.dgvIngressos = new System.Windows.Forms.DataGridView();
            this.tabAlimentacao = new System.Windows.Forms.TabPage();
            this.dgvAlimentacao = new System.Windows.Forms.DataGridView();
            this.tabHotel = new System.Windows.Forms.TabPage();
            this.dgvHotel = new System.Windows.Forms.DataGridView();
            this.btnAdicionar = new System.Windows.Forms.Button();
            this.btnRemover = new System.Windows.Forms.Button();
            this.txtValores = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nstMinimoPagantes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nstMarkup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nstDescontoAvista)).BeginInit();
            this.tabDespesas.SuspendLayout();
            this.tabFixas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFixas)).BeginInit();
            this.tabDiarias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiarias)).BeginInit();
            this.tabIngressos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIngressos)).BeginInit();
            this.tabAlimentacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlimentacao)).BeginInit();
            this.tabHotel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHotel)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSalvar});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = global::JalveNor.Properties.Resources.disk;
            this.btnSalvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(58, 22);
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Título";
            // 
            // txtTitulo
            // 
            this.txtTitulo.Location = new System.Drawing.Point(130, 37);
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.Size = new System.Drawing.Size(330, 23);
            this.txtTitulo.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(480, 40);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Mínimo de pagantes";
            // 
            // nstMinimoPagantes
            // 
            this.nstMinimoPagantes.Location = new System.Drawing.Point(610, 37);
            this.nstMinimoPagantes.Name = "nstMinimoPagantes";
            this.nstMinimoPagantes.Size = new System.Drawing.Size(80, 23);
            this.nstMinimoPagantes.TabIndex = 4;
            this.nstMinimoPagantes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nstMinimoPagantes.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "Markup (%)";
            // 
            // nstMarkup
            // 
            this.nstMarkup.Location = new System.Drawing.Point(130, 68);
            this.nstMarkup.Name = "nstMarkup";
            this.nstMarkup.Size = new System.Drawing.Size(80, 23);
            this.nstMarkup.TabIndex = 6;
            this.nstMarkup.DecimalPlaces = 2;
            this.nstMarkup.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(240, 71);
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "Desconto à vista (%)";
            // 
            // nstDescontoAvista
            // 
            this.nstDescontoAvista.Location = new System.Drawing.Point(370, 68);
            this.nstDescontoAvista.Name = "nstDescontoAvista";
            this.nstDescontoAvista.Size = new System.Drawing.Size(80, 23);
            this.nstDescontoAvista.TabIndex = 8;
            this.nstDescontoAvista.DecimalPlaces = 2;
            // 
            // tabDespesas
            // 
            this.tabDespesas.Controls.Add(this.tabFixas);
            this.tabDespesas.Controls.Add(this.tabDiarias);
            this.tabDespesas.Controls.Add(this.tabIngressos);
            this.tabDespesas.Controls.Add(this.tabAlimentacao);
            this.tabDespesas.Controls.Add(this.tabHotel);
            this.tabDespesas.Location = new System.Drawing.Point(12, 100);
            this.tabDespesas.Name = "tabDespesas";
            this.tabDespesas.SelectedIndex = 0;
            this.tabDespesas.Size = new System.Drawing.Size(760, 250);
            this.tabDespesas.TabIndex = 9;
            // 
            // tabFixas
            // 
            this.tabFixas.Controls.Add(this.dgvFixas);
            this.tabFixas.Name = "tabFixas";
            this.tabFixas.Padding = new System.Windows.Forms.Padding(3);
            this.tabFixas.TabIndex = 0;
            this.tabFixas.Text = "Diversas fixas";
            this.tabFixas.UseVisualStyleBackColor = true;
            // 
            // dgvFixas
            // 
            this.dgvFixas.AllowUserToAddRows = false;
            this.dgvFixas.AllowUserToDeleteRows = false;
            this.dgvFixas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFixas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFixas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFixas.MultiSelect = false;
            this.dgvFixas.Name = "dgvFixas";
            this.dgvFixas.TabIndex = 0;
            // 
            // tabDiarias
            // 
            this.tabDiarias.Controls.Add(this.dgvDiarias);
            this.tabDiarias.Name = "tabDiarias";
            this.tabDiarias.Padding = new System.Windows.Forms.Padding(3);
            this.tabDiarias.TabIndex = 1;
            this.tabDiarias.Text = "Diversas diárias";
            this.tabDiarias.UseVisualStyleBackColor = true;
            // 
            // dgvDiarias
            // 
            this.dgvDiarias.AllowUserToAddRows = false;
            this.dgvDiarias.AllowUserToDeleteRows = false;
            this.dgvDiarias.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDiarias.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDiarias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDiarias.MultiSelect = false;
            this.dgvDiarias.Name = "dgvDiarias";
            this.dgvDiarias.TabIndex = 0;
            // 
            // tabIngressos
            // 
            this.tabIngressos.Controls.Add(this.dgvIngressos);
            this.tabIngressos.Name = "tabIngressos";
            this.tabIngressos.Padding = new System.Windows.Forms.Padding(3);
            this.tabIngressos.TabIndex = 2;
            this.tabIngressos.Text = "Ingressos";
            this.tabIngressos.UseVisualStyleBackColor = true;
            // 
            // dgvIngressos
            // 
            this.dgvIngressos.AllowUserToAddRows = false;
            this.dgvIngressos.AllowUserToDeleteRows = false;
            this.dgvIngressos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIngressos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIngressos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIngressos.MultiSelect = false;
            this.dgvIngressos.Name = "dgvIngressos";
            this.dgvIngressos.TabIndex = 0;
            // 
            // tabAlimentacao
            // 
            this.tabAlimentacao.Controls.Add(this.dgvAlimentacao);
            this.tabAlimentacao.Name = "tabAlimentacao";
            this.tabAlimentacao.Padding = new System.Windows.Forms.Padding(3);
            this.tabAlimentacao.TabIndex = 3;
            this.tabAlimentacao.Text = "Alimentação";
            this.tabAlimentacao.UseVisualStyleBackColor = true;
            // 
            // dgvAlimentacao
            // 
            this.dgvAlimentacao.AllowUserToAddRows = false;
            this.dgvAlimentacao.AllowUserToDeleteRows = false;
            this.dgvAlimentacao.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAlimentacao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAlimentacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAlimentacao.MultiSelect = false;
            this.dgvAlimentacao.Name = "dgvAlimentacao";
            this.dgvAlimentacao.TabIndex = 0;
            // 
            // tabHotel
            // 
            this.tabHotel.Controls.Add(this.dgvHotel);
            this.tabHotel.Name = "tabHotel";
            this.tabHotel.Padding = new System.Windows.Forms.Padding(3);
            this.tabHotel.TabIndex = 4;
            this.tabHotel.Text = "Hotéis";
            this.tabHotel.UseVisualStyleBackColor = true;
            // 
            // dgvHotel
            // 
            this.dgvHotel.AllowUserToAddRows = false;
            this.dgvHotel.AllowUserToDeleteRows = false;
            this.dgvHotel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHotel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHotel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHotel.MultiSelect = false;
            this.dgvHotel.Name = "dgvHotel";
            this.dgvHotel.TabIndex = 0;
            // 
            // btnAdicionar
            // 
            this.btnAdicionar.Location = new System.Drawing.Point(12, 356);
            this.btnAdicionar.Name = "btnAdicionar";
            this.btnAdicionar.Size = new System.Drawing.Size(100, 25);
            this.btnAdicionar.TabIndex = 10;
            this.btnAdicionar.Text = "Adicionar";
            this.btnAdicionar.Click += new System.EventHandler(this.btnAdicionar_Click);
            // 
            // btnRemover
            // 
            this.btnRemover.Location = new System.Drawing.Point(118, 356);
            this.btnRemover.Name = "btnRemover";
            this.btnRemover.Size = new System.Drawing.Size(100, 25);
            this.btnRemover.TabIndex = 11;
            this.btnRemover.Text = "Remover";
            this.btnRemover.Click += new System.EventHandler(this.btnRemover_Click);
            // 
            // txtValores
            // 
            this.txtValores.Location = new System.Drawing.Point(12, 390);
            this.txtValores.Name = "txtValores";
            this.txtValores.Size = new System.Drawing.Size(760, 200);
            this.txtValores.TabIndex = 12;
            this.txtValores.Multiline = true;
            this.txtValores.ReadOnly = true;
            this.txtValores.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // PlanilhaCustoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 602);
            this.Controls.Add(this.txtValores);
            this.Controls.Add(this.btnRemover);
            this.Controls.Add(this.btnAdicionar);
            this.Controls.Add(this.tabDespesas);
            this.Controls.Add(this.nstDescontoAvista);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nstMarkup);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nstMinimoPagantes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTitulo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PlanilhaCustoForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Planilha de custo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlanilhaCustoForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nstMinimoPagantes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nstMarkup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nstDescontoAvista)).EndInit();
            this.tabDespesas.ResumeLayout(false);
            this.tabFixas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFixas)).EndInit();
            this.tabDiarias.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiarias)).EndInit();
            this.tabIngressos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIngressos)).EndInit();
            this.tabAlimentacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlimentacao)).EndInit();
            this.tabHotel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHotel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSalvar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTitulo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nstMinimoPagantes;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nstMarkup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nstDescontoAvista;
        private System.Windows.Forms.TabControl tabDespesas;
        private System.Windows.Forms.TabPage tabFixas;
        private System.Windows.Forms.DataGridView dgvFixas;
        private System.Windows.Forms.TabPage tabDiarias;
        private System.Windows.Forms.DataGridView dgvDiarias;
        private System.Windows.Forms.TabPage tabIngressos;
        private System.Windows.Forms.DataGridView dgvIngressos;
        private System.Windows.Forms.TabPage tabAlimentacao;
        private System.Windows.Forms.DataGridView dgvAlimentacao;
        private System.Windows.Forms.TabPage tabHotel;
        private System.Windows.Forms.DataGridView dgvHotel;
        private System.Windows.Forms.Button btnAdicionar;
        private System.Windows.Forms.Button btnRemover;
        private System.Windows.Forms.TextBox txtValores;
    }
}
