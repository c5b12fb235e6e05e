namespace JalveNor.views
{
    partial class GerenciarReservaForm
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
            this.tabControlVenda = new System.Windows.Forms.TabControl();
            this.tabInfo = new System.Windows.Forms.TabPage();
            this.dgvExtras = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.dgvPassageiros = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.txtContratante = new System.Windows.Forms.TextBox();
            this.txtPacote = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabAcomodacao = new System.Windows.Forms.TabPage();
            this.dgvAcom = new System.Windows.Forms.DataGridView();
            this.tabFinanceiro = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbVendedorExterno = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lstVendedorComissao = new System.Windows.Forms.ListBox();
            this.btnAddVendedor = new System.Windows.Forms.Button();
            this.btnRmvVendedor = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtPrazo = new System.Windows.Forms.RadioButton();
            this.rbtVista = new System.Windows.Forms.RadioButton();
            this.txtPrazo = new System.Windows.Forms.TextBox();
            this.txtVista = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpPrimeiroVencimento = new System.Windows.Forms.DateTimePicker();
            this.lblVencimento = new System.Windows.Forms.Label();
            this.lblRestricaoCredito = new System.Windows.Forms.Label();
            this.nstParcelas = new System.Windows.Forms.NumericUpDown();
            this.btnVale = new System.Windows.Forms.Button();
            this.lblResumoPagto = new System.Windows.Forms.Label();
            this.nstValorPagto = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.btnGerarParcelamento = new System.Windows.Forms.Button();
            this.cmbFormaPagto = new System.Windows.Forms.ComboBox();
            this.lblParcelamento = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtValorPagar = new System.Windows.Forms.TextBox();
            this.btnEditPagto = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btnRmvPagto = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.dgvPagamentos = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSubtotal = new System.Windows.Forms.TextBox();
            this.txtPagtosTotal = new System.Windows.Forms.TextBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnConfirmar = new System.Windows.Forms.ToolStripButton();
            this.btnCancelar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAlterarQuarto = new System.Windows.Forms.ToolStripButton();
            this.btnAlterarAssento = new System.Windows.Forms.ToolStripButton();
            this.tabControlVenda.SuspendLayout();
            this.tabInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPassageiros)).BeginInit();
            this.tabAcomodacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAcom)).BeginInit();
            this.tabFinanceiro.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nstParcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nstValorPagto)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentos)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlVenda
            // 
            this.tabControlVenda.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlVenda.Controls.Add(this.tabInfo);
            this.tabControlVenda.Controls.Add(this.tabAcomodacao);
            this.tabControlVenda.Controls.Add(this.tabFinanceiro);
            this.tabControlVenda.Location = new System.Drawing.Point(2, 28);
            this.tabControlVenda.Name = "tabControlVenda";
            this.tabControlVenda.SelectedIndex = 0;
            this.tabControlVenda.Size = new System.Drawing.Size(656, 474);
            this.tabControlVenda.TabIndex = 0;
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.dgvExtras);
            this.tabInfo.Controls.Add(this.label4);
            this.tabInfo.Controls.Add(this.dgvPassageiros);
            this.tabInfo.Controls.Add(this.label3);
            this.tabInfo.Controls.Add(this.txtContratante);
            this.tabInfo.Controls.Add(this.txtPacote);
            this.tabInfo.Controls.Add(this.label2);
            this.tabInfo.Controls.Add(this.label1);
            this.tabInfo.Location = new System.Drawing.Point(4, 24);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabInfo.Size = new System.Drawing.Size(648, 446);
            this.tabInfo.TabIndex = 0;
            this.tabInfo.Text = "Informações Gerais";
            this.tabInfo.UseVisualStyleBackColor = true;
            // 
            // dgvExtras
            // 
            this.dgvExtras.AllowUserToAddRows = false;
            this.dgvExtras.AllowUserToDeleteRows = false;
            this.dgvExtras.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvExtras.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExtras.Location = new System.Drawing.Point(12, 358);
            this.dgvExtras.Name = "dgvExtras";
            this.dgvExtras.ReadOnly = true;
            this.dgvExtras.RowTemplate.Height = 25;
            this.dgvExtras.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvExtras.Size = new System.Drawing.Size(625, 77);
            this.dgvExtras.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 340);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 15);
            this.label4.TabIndex = 15;
            this.label4.Text = "Extras (opcionais)";
            // 
            // dgvPassageiros
            // 
            this.dgvPassageiros.AllowUserToAddRows = false;
            this.dgvPassageiros.AllowUserToDeleteRows = false;
            this.dgvPassageiros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvPassageiros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPassageiros.Location = new System.Drawing.Point(10, 140);
            this.dgvPassageiros.Name = "dgvPassageiros";
            this.dgvPassageiros.ReadOnly = true;
            this.dgvPassageiros.RowTemplate.Height = 25;
            this.dgvPassageiros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPassageiros.Size = new System.Drawing.Size(625, 187);
            this.dgvPassageiros.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "Passageiros";
            // 
            // txtContratante
            // 
            this.txtContratante.Enabled = false;
            this.txtContratante.Location = new System.Drawing.Point(10, 86);
            this.txtContratante.Name = "txtContratante";
            this.txtContratante.ReadOnly = true;
            this.txtContratante.Size = new System.Drawing.Size(625, 23);
            this.txtContratante.TabIndex = 6;
            // 
            // txtPacote
            // 
            this.txtPacote.Enabled = false;
            this.txtPacote.Location = new System.Drawing.Point(10, 32);
            this.txtPacote.Name = "txtPacote";
            this.txtPacote.ReadOnly = true;
            this.txtPacote.Size = new System.Drawing.Size(625, 23);
            this.txtPacote.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Pacote";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Contratante";
            // 
            // tabAcomodacao
            // 
            this.tabAcomodacao.Controls.Add(this.dgvAcom);
            this.tabAcomodacao.Location = new System.Drawing.Point(4, 24);
            this.tabAcomodacao.Name = "tabAcomodacao";
            this.tabAcomodacao.Padding = new System.Windows.Forms.Padding(3);
            this.tabAcomodacao.Size = new System.Drawing.Size(648, 446);
            this.tabAcomodacao.TabIndex = 3;
            this.tabAcomodacao.Text = "Hospedagem";
            this.tabAcomodacao.UseVisualStyleBackColor = true;
            // 
            // dgvAcom
            // 
            this.dgvAcom.AllowUserToAddRows = false;
            this.dgvAcom.AllowUserToDeleteRows = false;
            this.dgvAcom.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvAcom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAcom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAcom.Location = new System.Drawing.Point(3, 3);
            this.dgvAcom.Name = "dgvAcom";
            this.dgvAcom.ReadOnly = true;
            this.dgvAcom.RowTemplate.Height = 25;
            this.dgvAcom.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvAcom.Size = new System.Drawing.Size(642, 440);
            this.dgvAcom.TabIndex = 15;
            // 
            // tabFinanceiro
            // 
            this.tabFinanceiro.Controls.Add(this.groupBox4);
            this.tabFinanceiro.Controls.Add(this.groupBox3);
            this.tabFinanceiro.Controls.Add(this.groupBox1);
            this.tabFinanceiro.Controls.Add(this.groupBox2);
            this.tabFinanceiro.Location = new System.Drawing.Point(4, 24);
            this.tabFinanceiro.Name = "tabFinanceiro";
            this.tabFinanceiro.Padding = new System.Windows.Forms.Padding(3);
            this.tabFinanceiro.Size = new System.Drawing.Size(648, 446);
            this.tabFinanceiro.TabIndex = 1;
            this.tabFinanceiro.Text = "Pagamento";
            this.tabFinanceiro.UseVisualStyleBackColor = true;
            this.tabFinanceiro.Enter += new System.EventHandler(this.tabFinanceiro_Enter);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbVendedorExterno);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.lstVendedorComissao);
            this.groupBox4.Controls.Add(this.btnAddVendedor);
            this.groupBox4.Controls.Add(this.btnRmvVendedor);
            this.groupBox4.Location = new System.Drawing.Point(3, 293);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(322, 141);
            this.groupBox4.TabIndex = 148;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Vendedor(es)";
            // 
            // cmbVendedorExterno
            // 
            this.cmbVendedorExterno.DisplayMember = "Nome";
            this.cmbVendedorExterno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVendedorExterno.Enabled = false;
            this.cmbVendedorExterno.FormattingEnabled = true;
            this.cmbVendedorExterno.Location = new System.Drawing.Point(5, 109);
            this.cmbVendedorExterno.Name = "cmbVendedorExterno";
            this.cmbVendedorExterno.Size = new System.Drawing.Size(281, 23);
            this.cmbVendedorExterno.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 91);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 15);
            this.label13.TabIndex = 38;
            this.label13.Text = "Externo";
            // 
            // lstVendedorComissao
            // 
            this.lstVendedorComissao.DisplayMember = "Nome";
            this.lstVendedorComissao.Enabled = false;
            this.lstVendedorComissao.FormattingEnabled = true;
            this.lstVendedorComissao.ItemHeight = 15;
            this.lstVendedorComissao.Location = new System.Drawing.Point(5, 22);
            this.lstVendedorComissao.Name = "lstVendedorComissao";
            this.lstVendedorComissao.Size = new System.Drawing.Size(281, 64);
            this.lstVendedorComissao.TabIndex = 0;
            // 
            // btnAddVendedor
            // 
            this.btnAddVendedor.Enabled = false;
            this.btnAddVendedor.Image = global::JalveNor.Properties.Resources.add;
            this.btnAddVendedor.Location = new System.Drawing.Point(292, 22);
            this.btnAddVendedor.Name = "btnAddVendedor";
            this.btnAddVendedor.Size = new System.Drawing.Size(24, 23);
            this.btnAddVendedor.TabIndex = 1;
            this.btnAddVendedor.UseVisualStyleBackColor = true;
            this.btnAddVendedor.Click += new System.EventHandler(this.btnAddVendedor_Click_1);
            // 
            // btnRmvVendedor
            // 
            this.btnRmvVendedor.Enabled = false;
            this.btnRmvVendedor.Image = global::JalveNor.Properties.Resources.delete;
            this.btnRmvVendedor.Location = new System.Drawing.Point(292, 51);
            this.btnRmvVendedor.Name = "btnRmvVendedor";
            this.btnRmvVendedor.Size = new System.Drawing.Size(24, 23);
            this.btnRmvVendedor.TabIndex = 2;
            this.btnRmvVendedor.UseVisualStyleBackColor = true;
            this.btnRmvVendedor.Click += new System.EventHandler(this.btnRmvVendedor_Click_1);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbtPrazo);
            this.groupBox3.Controls.Add(this.rbtVista);
            this.groupBox3.Controls.Add(this.txtPrazo);
            this.groupBox3.Controls.Add(this.txtVista);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new System.Drawing.Point(3, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(322, 77);
            this.groupBox3.TabIndex = 147;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Preço";
            // 
            // rbtPrazo
            // 
            this.rbtPrazo.AutoSize = true;
            this.rbtPrazo.Enabled = false;
            this.rbtPrazo.Location = new System.Drawing.Point(244, 46);
            this.rbtPrazo.Name = "rbtPrazo";
            this.rbtPrazo.Size = new System.Drawing.Size(65, 19);
            this.rbtPrazo.TabIndex = 3;
            this.rbtPrazo.TabStop = true;
            this.rbtPrazo.Text = "À prazo";
            this.rbtPrazo.UseVisualStyleBackColor = true;
            this.rbtPrazo.CheckedChanged += new System.EventHandler(this.rbtPrazo_CheckedChanged);
            // 
            // rbtVista
            // 
            this.rbtVista.AutoSize = true;
            this.rbtVista.Enabled = false;
            this.rbtVista.Location = new System.Drawing.Point(244, 25);
            this.rbtVista.Name = "rbtVista";
            this.rbtVista.Size = new System.Drawing.Size(60, 19);
            this.rbtVista.TabIndex = 2;
            this.rbtVista.TabStop = true;
            this.rbtVista.Text = "À vista";
            this.rbtVista.UseVisualStyleBackColor = true;
            this.rbtVista.CheckedChanged += new System.EventHandler(this.rbtVista_CheckedChanged);
            // 
            // txtPrazo
            // 
            this.txtPrazo.Enabled = false;
            this.txtPrazo.Location = new System.Drawing.Point(108, 42);
            this.txtPrazo.Name = "txtPrazo";
            this.txtPrazo.ReadOnly = true;
            this.txtPrazo.Size = new System.Drawing.Size(95, 23);
            this.txtPrazo.TabIndex = 1;
            this.txtPrazo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtVista
            // 
            this.txtVista.Enabled = false;
            this.txtVista.Location = new System.Drawing.Point(7, 42);
            this.txtVista.Name = "txtVista";
            this.txtVista.ReadOnly = true;
            this.txtVista.Size = new System.Drawing.Size(95, 23);
            this.txtVista.TabIndex = 0;
            this.txtVista.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(33, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 15);
            this.label8.TabIndex = 50;
            this.label8.Text = "À vista";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(130, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 15);
            this.label9.TabIndex = 49;
            this.label9.Text = "À prazo ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpPrimeiroVencimento);
            this.groupBox1.Controls.Add(this.lblVencimento);
            this.groupBox1.Controls.Add(this.lblRestricaoCredito);
            this.groupBox1.Controls.Add(this.nstParcelas);
            this.groupBox1.Controls.Add(this.btnVale);
            this.groupBox1.Controls.Add(this.lblResumoPagto);
            this.groupBox1.Controls.Add(this.nstValorPagto);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.btnGerarParcelamento);
            this.groupBox1.Controls.Add(this.cmbFormaPagto);
            this.groupBox1.Controls.Add(this.lblParcelamento);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Location = new System.Drawing.Point(3, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(322, 198);
            this.groupBox1.TabIndex = 145;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Adicionar pagamento";
            // 
            // dtpPrimeiroVencimento
            // 
            this.dtpPrimeiroVencimento.Enabled = false;
            this.dtpPrimeiroVencimento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPrimeiroVencimento.Location = new System.Drawing.Point(189, 113);
            this.dtpPrimeiroVencimento.Name = "dtpPrimeiroVencimento";
            this.dtpPrimeiroVencimento.Size = new System.Drawing.Size(127, 23);
            this.dtpPrimeiroVencimento.TabIndex = 3;
            // 
            // lblVencimento
            // 
            this.lblVencimento.AutoSize = true;
            this.lblVencimento.Location = new System.Drawing.Point(189, 95);
            this.lblVencimento.Name = "lblVencimento";
            this.lblVencimento.Size = new System.Drawing.Size(70, 15);
            this.lblVencimento.TabIndex = 151;
            this.lblVencimento.Text = "Vencimento";
            // 
            // lblRestricaoCredito
            // 
            this.lblRestricaoCredito.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblRestricaoCredito.ForeColor = System.Drawing.Color.Green;
            this.lblRestricaoCredito.Location = new System.Drawing.Point(13, 19);
            this.lblRestricaoCredito.Name = "lblRestricaoCredito";
            this.lblRestricaoCredito.Size = new System.Drawing.Size(296, 23);
            this.lblRestricaoCredito.TabIndex = 149;
            this.lblRestricaoCredito.Text = "Este cliente não possui restrições de crédito";
            this.lblRestricaoCredito.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nstParcelas
            // 
            this.nstParcelas.Enabled = false;
            this.nstParcelas.Location = new System.Drawing.Point(126, 113);
            this.nstParcelas.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nstParcelas.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nstParcelas.Name = "nstParcelas";
            this.nstParcelas.Size = new System.Drawing.Size(57, 23);
            this.nstParcelas.TabIndex = 2;
            this.nstParcelas.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nstParcelas.ValueChanged += new System.EventHandler(this.nstParcelas_ValueChanged);
            // 
            // btnVale
            // 
            this.btnVale.Enabled = false;
            this.btnVale.Image = global::JalveNor.Properties.Resources.tag_red;
            this.btnVale.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnVale.Location = new System.Drawing.Point(5, 165);
            this.btnVale.Name = "btnVale";
            this.btnVale.Size = new System.Drawing.Size(102, 24);
            this.btnVale.TabIndex = 4;
            this.btnVale.Text = "      Usar um vale";
            this.btnVale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVale.UseVisualStyleBackColor = true;
            this.btnVale.Click += new System.EventHandler(this.btnVale_Click_2);
            // 
            // lblResumoPagto
            // 
            this.lblResumoPagto.Location = new System.Drawing.Point(5, 139);
            this.lblResumoPagto.Name = "lblResumoPagto";
            this.lblResumoPagto.Size = new System.Drawing.Size(296, 23);
            this.lblResumoPagto.TabIndex = 146;
            this.lblResumoPagto.Text = "ResumoPagto";
            this.lblResumoPagto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nstValorPagto
            // 
            this.nstValorPagto.DecimalPlaces = 2;
            this.nstValorPagto.Enabled = false;
            this.nstValorPagto.Location = new System.Drawing.Point(5, 113);
            this.nstValorPagto.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.nstValorPagto.Name = "nstValorPagto";
            this.nstValorPagto.Size = new System.Drawing.Size(115, 23);
            this.nstValorPagto.TabIndex = 1;
            this.nstValorPagto.ValueChanged += new System.EventHandler(this.nstValorPagto_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 95);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(33, 15);
            this.label12.TabIndex = 144;
            this.label12.Text = "Valor";
            // 
            // btnGerarParcelamento
            // 
            this.btnGerarParcelamento.Enabled = false;
            this.btnGerarParcelamento.Image = global::JalveNor.Properties.Resources.add;
            this.btnGerarParcelamento.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnGerarParcelamento.Location = new System.Drawing.Point(167, 165);
            this.btnGerarParcelamento.Name = "btnGerarParcelamento";
            this.btnGerarParcelamento.Size = new System.Drawing.Size(149, 24);
            this.btnGerarParcelamento.TabIndex = 5;
            this.btnGerarParcelamento.Text = "      Adicionar pagamento";
            this.btnGerarParcelamento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGerarParcelamento.UseVisualStyleBackColor = true;
            this.btnGerarParcelamento.Click += new System.EventHandler(this.btnGerarParcelamento_Click);
            // 
            // cmbFormaPagto
            // 
            this.cmbFormaPagto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormaPagto.Enabled = false;
            this.cmbFormaPagto.FormattingEnabled = true;
            this.cmbFormaPagto.Items.AddRange(new object[] {
            "Dinheiro à vista",
            "Boleto à vista",
            "Cartão de crédito à vista",
            "Cartão de crédito à prazo",
            "Cartão de débito à vista",
            "Pix à vista",
            "Vale/Desconto/Promoção"});
            this.cmbFormaPagto.Location = new System.Drawing.Point(6, 69);
            this.cmbFormaPagto.Name = "cmbFormaPagto";
            this.cmbFormaPagto.Size = new System.Drawing.Size(310, 23);
            this.cmbFormaPagto.TabIndex = 0;
            this.cmbFormaPagto.SelectedIndexChanged += new System.EventHandler(this.cmbFormaPagto_SelectedIndexChanged_2);
            // 
            // lblParcelamento
            // 
            this.lblParcelamento.AutoSize = true;
            this.lblParcelamento.Location = new System.Drawing.Point(126, 95);
            this.lblParcelamento.Name = "lblParcelamento";
            this.lblParcelamento.Size = new System.Drawing.Size(50, 15);
            this.lblParcelamento.TabIndex = 29;
            this.lblParcelamento.Text = "Parcelas";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 51);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(121, 15);
            this.label11.TabIndex = 30;
            this.label11.Text = "Forma de pagamento";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtValorPagar);
            this.groupBox2.Controls.Add(this.btnEditPagto);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.btnRmvPagto);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.dgvPagamentos);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtSubtotal);
            this.groupBox2.Controls.Add(this.txtPagtosTotal);
            this.groupBox2.Location = new System.Drawing.Point(331, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(313, 428);
            this.groupBox2.TabIndex = 146;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Pagamentos";
            // 
            // txtValorPagar
            // 
            this.txtValorPagar.Enabled = false;
            this.txtValorPagar.Location = new System.Drawing.Point(212, 36);
            this.txtValorPagar.Name = "txtValorPagar";
            this.txtValorPagar.ReadOnly = true;
            this.txtValorPagar.Size = new System.Drawing.Size(95, 23);
            this.txtValorPagar.TabIndex = 2;
            this.txtValorPagar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnEditPagto
            // 
            this.btnEditPagto.Enabled = false;
            this.btnEditPagto.Image = global::JalveNor.Properties.Resources.pencil;
            this.btnEditPagto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditPagto.Location = new System.Drawing.Point(6, 396);
            this.btnEditPagto.Name = "btnEditPagto";
            this.btnEditPagto.Size = new System.Drawing.Size(138, 24);
            this.btnEditPagto.TabIndex = 4;
            this.btnEditPagto.Text = "     Editar pagamento";
            this.btnEditPagto.UseVisualStyleBackColor = true;
            this.btnEditPagto.Click += new System.EventHandler(this.btnEditPagto_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(128, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 15);
            this.label6.TabIndex = 43;
            this.label6.Text = "Definidos";
            // 
            // btnRmvPagto
            // 
            this.btnRmvPagto.Enabled = false;
            this.btnRmvPagto.Image = global::JalveNor.Properties.Resources.delete;
            this.btnRmvPagto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRmvPagto.Location = new System.Drawing.Point(168, 396);
            this.btnRmvPagto.Name = "btnRmvPagto";
            this.btnRmvPagto.Size = new System.Drawing.Size(139, 24);
            this.btnRmvPagto.TabIndex = 5;
            this.btnRmvPagto.Text = "     Excluir pagamento";
            this.btnRmvPagto.UseVisualStyleBackColor = true;
            this.btnRmvPagto.Click += new System.EventHandler(this.btnRmvPagto_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(231, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 15);
            this.label14.TabIndex = 45;
            this.label14.Text = "Pendente";
            // 
            // dgvPagamentos
            // 
            this.dgvPagamentos.AllowUserToAddRows = false;
            this.dgvPagamentos.AllowUserToDeleteRows = false;
            this.dgvPagamentos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvPagamentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPagamentos.Enabled = false;
            this.dgvPagamentos.Location = new System.Drawing.Point(6, 69);
            this.dgvPagamentos.MultiSelect = false;
            this.dgvPagamentos.Name = "dgvPagamentos";
            this.dgvPagamentos.ReadOnly = true;
            this.dgvPagamentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPagamentos.Size = new System.Drawing.Size(301, 321);
            this.dgvPagamentos.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 15);
            this.label5.TabIndex = 44;
            this.label5.Text = "Subtotal";
            // 
            // txtSubtotal
            // 
            this.txtSubtotal.Enabled = false;
            this.txtSubtotal.Location = new System.Drawing.Point(6, 36);
            this.txtSubtotal.Name = "txtSubtotal";
            this.txtSubtotal.ReadOnly = true;
            this.txtSubtotal.Size = new System.Drawing.Size(95, 23);
            this.txtSubtotal.TabIndex = 0;
            this.txtSubtotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPagtosTotal
            // 
            this.txtPagtosTotal.Enabled = false;
            this.txtPagtosTotal.Location = new System.Drawing.Point(109, 36);
            this.txtPagtosTotal.Name = "txtPagtosTotal";
            this.txtPagtosTotal.ReadOnly = true;
            this.txtPagtosTotal.Size = new System.Drawing.Size(95, 23);
            this.txtPagtosTotal.TabIndex = 1;
            this.txtPagtosTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConfirmar,
            this.btnCancelar,
            this.toolStripSeparator1,
            this.btnAlterarQuarto,
            this.btnAlterarAssento});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(660, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip";
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Image = global::JalveNor.Properties.Resources.accept;
            this.btnConfirmar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(116, 22);
            this.btnConfirmar.Text = "Confirmar Venda";
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = global::JalveNor.Properties.Resources.delete;
            this.btnCancelar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(113, 22);
            this.btnCancelar.Text = "Cancelar reserva";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAlterarQuarto
            // 
            this.btnAlterarQuarto.Image = global::JalveNor.Properties.Resources.cama_de_casal;
            this.btnAlterarQuarto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAlterarQuarto.Name = "btnAlterarQuarto";
            this.btnAlterarQuarto.Size = new System.Drawing.Size(100, 22);
            this.btnAlterarQuarto.Text = "Alterar quarto";
            this.btnAlterarQuarto.Click += new System.EventHandler(this.btnAlterarQuarto_Click);
            // 
            // btnAlterarAssento
            // 
            this.btnAlterarAssento.Image = global::JalveNor.Properties.Resources.poltrona;
            this.btnAlterarAssento.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAlterarAssento.Name = "btnAlterarAssento";
            this.btnAlterarAssento.Size = new System.Drawing.Size(105, 22);
            this.btnAlterarAssento.Text = "Alterar assento";
            this.btnAlterarAssento.Click += new System.EventHandler(this.btnAlterarAssento_Click);
            // 
            // GerenciarReservaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 504);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.tabControlVenda);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GerenciarReservaForm";
            this.ShowIcon = false;
            this.Text = "Gerenciar Reserva";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GerenciarVendaForm_FormClosing);
            this.Load += new System.EventHandler(this.GerenciarVendaForm_Load);
            this.tabControlVenda.ResumeLayout(false);
            this.tabInfo.ResumeLayout(false);
            this.tabInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPassageiros)).EndInit();
            this.tabAcomodacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAcom)).EndInit();
            this.tabFinanceiro.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nstParcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nstValorPagto)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentos)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabControlVenda;
        private System.Windows.Forms.TabPage tabInfo;
        private System.Windows.Forms.TabPage tabFinanceiro;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton btnCancelar;
        private System.Windows.Forms.TextBox txtContratante;
        private System.Windows.Forms.TextBox txtPacote;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dgvPassageiros;
        private System.Windows.Forms.DataGridView dgvExtras;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabAcomodacao;
        private System.Windows.Forms.DataGridView dgvAcom;
        private System.Windows.Forms.ToolStripButton btnConfirmar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnAlterarQuarto;
        private System.Windows.Forms.ToolStripButton btnAlterarAssento;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cmbVendedorExterno;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ListBox lstVendedorComissao;
        private System.Windows.Forms.Button btnAddVendedor;
        private System.Windows.Forms.Button btnRmvVendedor;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbtPrazo;
        private System.Windows.Forms.RadioButton rbtVista;
        private System.Windows.Forms.TextBox txtPrazo;
        private System.Windows.Forms.TextBox txtVista;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblRestricaoCredito;
        private System.Windows.Forms.NumericUpDown nstParcelas;
        private System.Windows.Forms.Button btnVale;
        private System.Windows.Forms.Label lblResumoPagto;
        private System.Windows.Forms.NumericUpDown nstValorPagto;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnGerarParcelamento;
        private System.Windows.Forms.ComboBox cmbFormaPagto;
        private System.Windows.Forms.Label lblParcelamento;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtValorPagar;
        private System.Windows.Forms.Button btnEditPagto;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnRmvPagto;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DataGridView dgvPagamentos;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSubtotal;
        private System.Windows.Forms.TextBox txtPagtosTotal;
        private System.Windows.Forms.DateTimePicker dtpPrimeiroVencimento;
        private System.Windows.Forms.Label lblVencimento;
    }
}
