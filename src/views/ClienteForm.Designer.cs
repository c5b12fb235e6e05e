namespace JalveNor.views
{
    partial class ClienteForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClienteForm));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            btnSalvar = new System.Windows.Forms.ToolStripButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            txtNome = new System.Windows.Forms.TextBox();
            lblNome = new System.Windows.Forms.Label();
            txtCPF = new System.Windows.Forms.TextBox();
            lblCPF = new System.Windows.Forms.Label();
            dtpNascimento = new System.Windows.Forms.DateTimePicker();
            lblNascimento = new System.Windows.Forms.Label();
            txtDocumento = new System.Windows.Forms.TextBox();
            lblDocumento = new System.Windows.Forms.Label();
            txtEmissor = new System.Windows.Forms.TextBox();
            lblEmissor = new System.Windows.Forms.Label();
            txtPassaporte = new System.Windows.Forms.TextBox();
            lblPassaporte = new System.Windows.Forms.Label();
            txtLocalNascimento = new System.Windows.Forms.TextBox();
            lblLocalNascimento = new System.Windows.Forms.Label();
            txtTelefone = new System.Windows.Forms.TextBox();
            lblTelefone = new System.Windows.Forms.Label();
            txtCelular = new System.Windows.Forms.TextBox();
            lblCelular = new System.Windows.Forms.Label();
            txtEmail = new System.Windows.Forms.TextBox();
            lblEmail = new System.Windows.Forms.Label();
            txtProfissao = new System.Windows.Forms.TextBox();
            lblProfissao = new System.Windows.Forms.Label();
            txtCamiseta = new System.Windows.Forms.TextBox();
            lblCamiseta = new System.Windows.Forms.Label();
            nstCalcado = new System.Windows.Forms.NumericUpDown();
            lblCalcado = new System.Windows.Forms.Label();
            cmbAgente = new System.Windows.Forms.ComboBox();
            lblAgente = new System.Windows.Forms.Label();
            txtEndereco = new System.Windows.Forms.TextBox();
            lblEndereco = new System.Windows.Forms.Label();
            txtNumero = new System.Windows.Forms.TextBox();
            lblNumero = new System.Windows.Forms.Label();
            txtComplemento = new System.Windows.Forms.TextBox();
            lblComplemento = new System.Windows.Forms.Label();
            txtBairro = new System.Windows.Forms.TextBox();
            lblBairro = new System.Windows.Forms.Label();
            txtCidade = new System.Windows.Forms.TextBox();
            lblCidade = new System.Windows.Forms.Label();
            txtEstado = new System.Windows.Forms.TextBox();
            lblEstado = new System.Windows.Forms.Label();
            txtCEP = new System.Windows.Forms.TextBox();
            lblCEP = new System.Windows.Forms.Label();
            txtContatoNome = new System.Windows.Forms.TextBox();
            lblContatoNome = new System.Windows.Forms.Label();
            txtContatoTelefone = new System.Windows.Forms.TextBox();
            lblContatoTelefone = new System.Windows.Forms.Label();
            txtAlergias = new System.Windows.Forms.TextBox();
            lblAlergias = new System.Windows.Forms.Label();
            txtRemedio = new System.Windows.Forms.TextBox();
            lblRemedio = new System.Windows.Forms.Label();
            txtObservacoes = new System.Windows.Forms.TextBox();
            lblObservacoes = new System.Windows.Forms.Label();
            cbxRestricaoCredito = new System.Windows.Forms.CheckBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            picFoto = new System.Windows.Forms.PictureBox();
            btnFotoArquivo = new System.Windows.Forms.Button();
            btnFotoWebcam = new System.Windows.Forms.Button();
            toolStrip1.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picFoto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nstCalcado).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnSalvar });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1002, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip";
            // 
            // btnSalvar
            // 
            btnSalvar.Image = (System.Drawing.Image)resources.GetObject("btnSalvar.Image");
            btnSalvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Size = new System.Drawing.Size(58, 22);
            btnSalvar.Text = "Salvar";
            btnSalvar.Click += new System.EventHandler(btnSalvar_Click);
            // 
            // lblNome
            // 
            lblNome.AutoSize = true;
            lblNome.Location = new System.Drawing.Point(12, 22);
            lblNome.Name = "lblNome";
            lblNome.Text = "Nome";
            // 
            // txtNome
            // 
            txtNome.Location = new System.Drawing.Point(12, 40);
            txtNome.Name = "txtNome";
            txtNome.Size = new System.Drawing.Size(368, 23);
            txtNome.TabIndex = 0;
            // 
            // lblCPF
            // 
            lblCPF.AutoSize = true;
            lblCPF.Location = new System.Drawing.Point(388, 22);
            lblCPF.Name = "lblCPF";
            lblCPF.Text = "CPF";
            // 
            // txtCPF
            // 
            txtCPF.Location = new System.Drawing.Point(388, 40);
            txtCPF.Name = "txtCPF";
            txtCPF.Size = new System.Drawing.Size(180, 23);
            txtCPF.TabIndex = 1;
            // 
            // lblNascimento
            // 
            lblNascimento.AutoSize = true;
            lblNascimento.Location = new System.Drawing.Point(576, 22);
            lblNascimento.Name = "lblNascimento";
            lblNascimento.Text = "Data de nascimento";
            // 
            // dtpNascimento
            // 
            dtpNascimento.Location = new System.Drawing.Point(576, 40);
            dtpNascimento.Name = "dtpNascimento";
            dtpNascimento.Size = new System.Drawing.Size(180, 23);
            dtpNascimento.TabIndex = 2;
            dtpNascimento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblDocumento
            // 
            lblDocumento.AutoSize = true;
            lblDocumento.Location = new System.Drawing.Point(12, 68);
            lblDocumento.Name = "lblDocumento";
            lblDocumento.Text = "Documento";
            // 
            // txtDocumento
            // 
            txtDocumento.Location = new System.Drawing.Point(12, 86);
            txtDocumento.Name = "txtDocumento";
            txtDocumento.Size = new System.Drawing.Size(180, 23);
            txtDocumento.TabIndex = 3;
            // 
            // lblEmissor
            // 
            lblEmissor.AutoSize = true;
            lblEmissor.Location = new System.Drawing.Point(200, 68);
            lblEmissor.Name = "lblEmissor";
            lblEmissor.Text = "Emissor";
            // 
            // txtEmissor
            // 
            txtEmissor.Location = new System.Drawing.Point(200, 86);
            txtEmissor.Name = "txtEmissor";
            txtEmissor.Size = new System.Drawing.Size(180, 23);
            txtEmissor.TabIndex = 4;
            // 
            // lblPassaporte
            // 
            lblPassaporte.AutoSize = true;
            lblPassaporte.Location = new System.Drawing.Point(388, 68);
            lblPassaporte.Name = "lblPassaporte";
            lblPassaporte.Text = "Passaporte";
            // 
            // txtPassaporte
            // 
            txtPassaporte.Location = new System.Drawing.Point(388, 86);
            txtPassaporte.Name = "txtPassaporte";
            txtPassaporte.Size = new System.Drawing.Size(180, 23);
            txtPassaporte.TabIndex = 5;
            // 
            // lblLocalNascimento
            // 
            lblLocalNascimento.AutoSize = true;
            lblLocalNascimento.Location = new System.Drawing.Point(576, 68);
            lblLocalNascimento.Name = "lblLocalNascimento";
            lblLocalNascimento.Text = "Local de nascimento";
            // 
            // txtLocalNascimento
            // 
            txtLocalNascimento.Location = new System.Drawing.Point(576, 86);
            txtLocalNascimento.Name = "txtLocalNascimento";
            txtLocalNascimento.Size = new System.Drawing.Size(180, 23);
            txtLocalNascimento.TabIndex = 6;
            // 
            // lblTelefone
            // 
            lblTelefone.AutoSize = true;
            lblTelefone.Location = new System.Drawing.Point(12, 114);
            lblTelefone.Name = "lblTelefone";
            lblTelefone.Text = "Telefone";
            // 
            // txtTelefone
            // 
            txtTelefone.Location = new System.Drawing.Point(12, 132);
            txtTelefone.Name = "txtTelefone";
            txtTelefone.Size = new System.Drawing.Size(180, 23);
            txtTelefone.TabIndex = 7;
            // 
            // lblCelular
            // 
            lblCelular.AutoSize = true;
            lblCelular.Location = new System.Drawing.Point(200, 114);
            lblCelular.Name = "lblCelular";
            lblCelular.Text = "Celular";
            // 
            // txtCelular
            // 
            txtCelular.Location = new System.Drawing.Point(200, 132);
            txtCelular.Name = "txtCelular";
            txtCelular.Size = new System.Drawing.Size(180, 23);
            txtCelular.TabIndex = 8;
            // 
            // lblEmail
            // 
            lblEmail.AutoSize = true;
            lblEmail.Location = new System.Drawing.Point(388, 114);
            lblEmail.Name = "lblEmail";
            lblEmail.Text = "E-mail";
            // 
            // txtEmail
            // 
            txtEmail.Location = new System.Drawing.Point(388, 132);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new System.Drawing.Size(368, 23);
            txtEmail.TabIndex = 9;
            // 
            // lblProfissao
            // 
            lblProfissao.AutoSize = true;
            lblProfissao.Location = new System.Drawing.Point(12, 160);
            lblProfissao.Name = "lblProfissao";
            lblProfissao.Text = "Profissão";
            // 
            // txtProfissao
            // 
            txtProfissao.Location = new System.Drawing.Point(12, 178);
            txtProfissao.Name = "txtProfissao";
            txtProfissao.Size = new System.Drawing.Size(180, 23);
            txtProfissao.TabIndex = 10;
            // 
            // lblCamiseta
            // 
            lblCamiseta.AutoSize = true;
            lblCamiseta.Location = new System.Drawing.Point(200, 160);
            lblCamiseta.Name = "lblCamiseta";
            lblCamiseta.Text = "Tamanho da camiseta";
            // 
            // txtCamiseta
            // 
            txtCamiseta.Location = new System.Drawing.Point(200, 178);
            txtCamiseta.Name = "txtCamiseta";
            txtCamiseta.Size = new System.Drawing.Size(180, 23);
            txtCamiseta.TabIndex = 11;
            // 
            // lblCalcado
            // 
            lblCalcado.AutoSize = true;
            lblCalcado.Location = new System.Drawing.Point(388, 160);
            lblCalcado.Name = "lblCalcado";
            lblCalcado.Text = "Número do calçado";
            // 
            // nstCalcado
            // 
            nstCalcado.Location = new System.Drawing.Point(388, 178);
            nstCalcado.Name = "nstCalcado";
            nstCalcado.Size = new System.Drawing.Size(180, 23);
            nstCalcado.TabIndex = 12;
            nstCalcado.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // lblAgente
            // 
            lblAgente.AutoSize = true;
            lblAgente.Location = new System.Drawing.Point(576, 160);
            lblAgente.Name = "lblAgente";
            lblAgente.Text = "Agente";
            // 
            // cmbAgente
            // 
            cmbAgente.Location = new System.Drawing.Point(576, 178);
            cmbAgente.Name = "cmbAgente";
            cmbAgente.Size = new System.Drawing.Size(180, 23);
            cmbAgente.TabIndex = 13;
            cmbAgente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbAgente.DisplayMember = "Nome";
            // 
            // lblEndereco
            // 
            lblEndereco.AutoSize = true;
            lblEndereco.Location = new System.Drawing.Point(12, 206);
            lblEndereco.Name = "lblEndereco";
            lblEndereco.Text = "Endereço";
            // 
            // txtEndereco
            // 
            txtEndereco.Location = new System.Drawing.Point(12, 224);
            txtEndereco.Name = "txtEndereco";
            txtEndereco.Size = new System.Drawing.Size(368, 23);
            txtEndereco.TabIndex = 14;
            // 
            // lblNumero
            // 
            lblNumero.AutoSize = true;
            lblNumero.Location = new System.Drawing.Point(388, 206);
            lblNumero.Name = "lblNumero";
            lblNumero.Text = "Número";
            // 
            // txtNumero
            // 
            txtNumero.Location = new System.Drawing.Point(388, 224);
            txtNumero.Name = "txtNumero";
            txtNumero.Size = new System.Drawing.Size(180, 23);
            txtNumero.TabIndex = 15;
            // 
            // lblComplemento
            // 
            lblComplemento.AutoSize = true;
            lblComplemento.Location = new System.Drawing.Point(576, 206);
            lblComplemento.Name = "lblComplemento";
            lblComplemento.Text = "Complemento";
            // 
            // txtComplemento
            // 
            txtComplemento.Location = new System.Drawing.Point(576, 224);
            txtComplemento.Name = "txtComplemento";
            txtComplemento.Size = new System.Drawing.Size(180, 23);
            txtComplemento.TabIndex = 16;
            // 
            // lblBairro
            // 
            lblBairro.AutoSize = true;
            lblBairro.Location = new System.Drawing.Point(12, 252);
            lblBairro.Name = "lblBairro";
            lblBairro.Text = "Bairro";
            // 
            // txtBairro
            // 
            txtBairro.Location = new System.Drawing.Point(12, 270);
            txtBairro.Name = "txtBairro";
            txtBairro.Size = new System.Drawing.Size(180, 23);
            txtBairro.TabIndex = 17;
            // 
            // lblCidade
            // 
            lblCidade.AutoSize = true;
            lblCidade.Location = new System.Drawing.Point(200, 252);
            lblCidade.Name = "lblCidade";
            lblCidade.Text = "Cidade";
            // 
            // txtCidade
            // 
            txtCidade.Location = new System.Drawing.Point(200, 270);
            txtCidade.Name = "txtCidade";
            txtCidade.Size = new System.Drawing.Size(180, 23);
            txtCidade.TabIndex = 18;
            // 
            // lblEstado
            // 
            lblEstado.AutoSize = true;
            lblEstado.Location = new System.Drawing.Point(388, 252);
            lblEstado.Name = "lblEstado";
            lblEstado.Text = "Estado";
            // 
            // txtEstado
            // 
            txtEstado.Location = new System.Drawing.Point(388, 270);
            txtEstado.Name = "txtEstado";
            txtEstado.Size = new System.Drawing.Size(180, 23);
            txtEstado.TabIndex = 19;
            // 
            // lblCEP
            // 
            lblCEP.AutoSize = true;
            lblCEP.Location = new System.Drawing.Point(576, 252);
            lblCEP.Name = "lblCEP";
            lblCEP.Text = "CEP";
            // 
            // txtCEP
            // 
            txtCEP.Location = new System.Drawing.Point(576, 270);
            txtCEP.Name = "txtCEP";
            txtCEP.Size = new System.Drawing.Size(180, 23);
            txtCEP.TabIndex = 20;
            // 
            // lblContatoNome
            // 
            lblContatoNome.AutoSize = true;
            lblContatoNome.Location = new System.Drawing.Point(12, 298);
            lblContatoNome.Name = "lblContatoNome";
            lblContatoNome.Text = "Contato de emergência";
            // 
            // txtContatoNome
            // 
            txtContatoNome.Location = new System.Drawing.Point(12, 316);
            txtContatoNome.Name = "txtContatoNome";
            txtContatoNome.Size = new System.Drawing.Size(180, 23);
            txtContatoNome.TabIndex = 21;
            // 
            // lblContatoTelefone
            // 
            lblContatoTelefone.AutoSize = true;
            lblContatoTelefone.Location = new System.Drawing.Point(200, 298);
            lblContatoTelefone.Name = "lblContatoTelefone";
            lblContatoTelefone.Text = "Telefone do contato";
            // 
            // txtContatoTelefone
            // 
            txtContatoTelefone.Location = new System.Drawing.Point(200, 316);
            txtContatoTelefone.Name = "txtContatoTelefone";
            txtContatoTelefone.Size = new System.Drawing.Size(180, 23);
            txtContatoTelefone.TabIndex = 22;
            // 
            // lblAlergias
            // 
            lblAlergias.AutoSize = true;
            lblAlergias.Location = new System.Drawing.Point(388, 298);
            lblAlergias.Name = "lblAlergias";
            lblAlergias.Text = "Alergias / problemas de saúde";
            // 
            // txtAlergias
            // 
            txtAlergias.Location = new System.Drawing.Point(388, 316);
            txtAlergias.Name = "txtAlergias";
            txtAlergias.Size = new System.Drawing.Size(180, 23);
            txtAlergias.TabIndex = 23;
            // 
            // lblRemedio
            // 
            lblRemedio.AutoSize = true;
            lblRemedio.Location = new System.Drawing.Point(576, 298);
            lblRemedio.Name = "lblRemedio";
            lblRemedio.Text = "Remédio contínuo";
            // 
            // txtRemedio
            // 
            txtRemedio.Location = new System.Drawing.Point(576, 316);
            txtRemedio.Name = "txtRemedio";
            txtRemedio.Size = new System.Drawing.Size(180, 23);
            txtRemedio.TabIndex = 24;
            // 
            // lblObservacoes
            // 
            lblObservacoes.AutoSize = true;
            lblObservacoes.Location = new System.Drawing.Point(12, 344);
            lblObservacoes.Name = "lblObservacoes";
            lblObservacoes.Text = "Observações";
            // 
            // txtObservacoes
            // 
            txtObservacoes.Location = new System.Drawing.Point(12, 362);
            txtObservacoes.Name = "txtObservacoes";
            txtObservacoes.Size = new System.Drawing.Size(556, 23);
            txtObservacoes.TabIndex = 25;
            txtObservacoes.Multiline = true;
            txtObservacoes.Size = new System.Drawing.Size(556, 46);
            // 
            // cbxRestricaoCredito
            // 
            cbxRestricaoCredito.AutoSize = true;
            cbxRestricaoCredito.Location = new System.Drawing.Point(576, 364);
            cbxRestricaoCredito.Name = "cbxRestricaoCredito";
            cbxRestricaoCredito.TabIndex = 26;
            cbxRestricaoCredito.Text = "Restrição de crédito (negativado)";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lblNome);
            groupBox1.Controls.Add(txtNome);
            groupBox1.Controls.Add(lblCPF);
            groupBox1.Controls.Add(txtCPF);
            groupBox1.Controls.Add(lblNascimento);
            groupBox1.Controls.Add(dtpNascimento);
            groupBox1.Controls.Add(lblDocumento);
            groupBox1.Controls.Add(txtDocumento);
            groupBox1.Controls.Add(lblEmissor);
            groupBox1.Controls.Add(txtEmissor);
            groupBox1.Controls.Add(lblPassaporte);
            groupBox1.Controls.Add(txtPassaporte);
            groupBox1.Controls.Add(lblLocalNascimento);
            groupBox1.Controls.Add(txtLocalNascimento);
            groupBox1.Controls.Add(lblTelefone);
            groupBox1.Controls.Add(txtTelefone);
            groupBox1.Controls.Add(lblCelular);
            groupBox1.Controls.Add(txtCelular);
            groupBox1.Controls.Add(lblEmail);
            groupBox1.Controls.Add(txtEmail);
            groupBox1.Controls.Add(lblProfissao);
            groupBox1.Controls.Add(txtProfissao);
            groupBox1.Controls.Add(lblCamiseta);
            groupBox1.Controls.Add(txtCamiseta);
            groupBox1.Controls.Add(lblCalcado);
            groupBox1.Controls.Add(nstCalcado);
            groupBox1.Controls.Add(lblAgente);
            groupBox1.Controls.Add(cmbAgente);
            groupBox1.Controls.Add(lblEndereco);
            groupBox1.Controls.Add(txtEndereco);
            groupBox1.Controls.Add(lblNumero);
            groupBox1.Controls.Add(txtNumero);
            groupBox1.Controls.Add(lblComplemento);
            groupBox1.Controls.Add(txtComplemento);
            groupBox1.Controls.Add(lblBairro);
            groupBox1.Controls.Add(txtBairro);
            groupBox1.Controls.Add(lblCidade);
            groupBox1.Controls.Add(txtCidade);
            groupBox1.Controls.Add(lblEstado);
            groupBox1.Controls.Add(txtEstado);
            groupBox1.Controls.Add(lblCEP);
            groupBox1.Controls.Add(txtCEP);
            groupBox1.Controls.Add(lblContatoNome);
            groupBox1.Controls.Add(txtContatoNome);
            groupBox1.Controls.Add(lblContatoTelefone);
            groupBox1.Controls.Add(txtContatoTelefone);
            groupBox1.Controls.Add(lblAlergias);
            groupBox1.Controls.Add(txtAlergias);
            groupBox1.Controls.Add(lblRemedio);
            groupBox1.Controls.Add(txtRemedio);
            groupBox1.Controls.Add(lblObservacoes);
            groupBox1.Controls.Add(txtObservacoes);
            groupBox1.Controls.Add(cbxRestricaoCredito);
            groupBox1.Location = new System.Drawing.Point(12, 28);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(770, 420);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Dados do cliente";
            // 
            // picFoto
            // 
            picFoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            picFoto.Location = new System.Drawing.Point(10, 22);
            picFoto.Name = "picFoto";
            picFoto.Size = new System.Drawing.Size(180, 220);
            picFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picFoto.TabStop = false;
            // 
            // btnFotoArquivo
            // 
            btnFotoArquivo.Image = JalveNor.Properties.Resources.folder;
            btnFotoArquivo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnFotoArquivo.Location = new System.Drawing.Point(10, 250);
            btnFotoArquivo.Name = "btnFotoArquivo";
            btnFotoArquivo.Size = new System.Drawing.Size(86, 27);
            btnFotoArquivo.TabIndex = 0;
            btnFotoArquivo.Text = "Arquivo";
            btnFotoArquivo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnFotoArquivo.Click += new System.EventHandler(btnFotoArquivo_Click);
            // 
            // btnFotoWebcam
            // 
            btnFotoWebcam.Image = JalveNor.Properties.Resources.camera;
            btnFotoWebcam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnFotoWebcam.Location = new System.Drawing.Point(104, 250);
            btnFotoWebcam.Name = "btnFotoWebcam";
            btnFotoWebcam.Size = new System.Drawing.Size(86, 27);
            btnFotoWebcam.TabIndex = 1;
            btnFotoWebcam.Text = "Webcam";
            btnFotoWebcam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnFotoWebcam.Click += new System.EventHandler(btnFotoWebcam_Click);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(picFoto);
            groupBox2.Controls.Add(btnFotoArquivo);
            groupBox2.Controls.Add(btnFotoWebcam);
            groupBox2.Location = new System.Drawing.Point(790, 28);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(200, 290);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Foto";
            // 
            // ClienteForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1002, 460);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(toolStrip1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "ClienteForm";
            ShowIcon = false;
            Text = "Cliente";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(ClienteForm_FormClosing);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picFoto).EndInit();
            ((System.ComponentModel.ISupportInitialize)nstCalcado).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSalvar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label lblNome;
        private System.Windows.Forms.TextBox txtCPF;
        private System.Windows.Forms.Label lblCPF;
        private System.Windows.Forms.DateTimePicker dtpNascimento;
        private System.Windows.Forms.Label lblNascimento;
        private System.Windows.Forms.TextBox txtDocumento;
        private System.Windows.Forms.Label lblDocumento;
        private System.Windows.Forms.TextBox txtEmissor;
        private System.Windows.Forms.Label lblEmissor;
        private System.Windows.Forms.TextBox txtPassaporte;
        private System.Windows.Forms.Label lblPassaporte;
        private System.Windows.Forms.TextBox txtLocalNascimento;
        private System.Windows.Forms.Label lblLocalNascimento;
        private System.Windows.Forms.TextBox txtTelefone;
        private System.Windows.Forms.Label lblTelefone;
        private System.Windows.Forms.TextBox txtCelular;
        private System.Windows.Forms.Label lblCelular;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtProfissao;
        private System.Windows.Forms.Label lblProfissao;
        private System.Windows.Forms.TextBox txtCamiseta;
        private System.Windows.Forms.Label lblCamiseta;
        private System.Windows.Forms.NumericUpDown nstCalcado;
        private System.Windows.Forms.Label lblCalcado;
        private System.Windows.Forms.ComboBox cmbAgente;
        private System.Windows.Forms.Label lblAgente;
        private System.Windows.Forms.TextBox txtEndereco;
        private System.Windows.Forms.Label lblEndereco;
        private System.Windows.Forms.TextBox txtNumero;
        private System.Windows.Forms.Label lblNumero;
        private System.Windows.Forms.TextBox txtComplemento;
        private System.Windows.Forms.Label lblComplemento;
        private System.Windows.Forms.TextBox txtBairro;
        private System.Windows.Forms.Label lblBairro;
        private System.Windows.Forms.TextBox txtCidade;
        private System.Windows.Forms.Label lblCidade;
        private System.Windows.Forms.TextBox txtEstado;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.TextBox txtCEP;
        private System.Windows.Forms.Label lblCEP;
        private System.Windows.Forms.TextBox txtContatoNome;
        private System.Windows.Forms.Label lblContatoNome;
        private System.Windows.Forms.TextBox txtContatoTelefone;
        private System.Windows.Forms.Label lblContatoTelefone;
        private System.Windows.Forms.TextBox txtAlergias;
        private System.Windows.Forms.Label lblAlergias;
        private System.Windows.Forms.TextBox txtRemedio;
        private System.Windows.Forms.Label lblRemedio;
        private System.Windows.Forms.TextBox txtObservacoes;
        private System.Windows.Forms.Label lblObservacoes;
        private System.Windows.Forms.CheckBox cbxRestricaoCredito;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox picFoto;
        private System.Windows.Forms.Button btnFotoArquivo;
        private System.Windows.Forms.Button btnFotoWebcam;
    }
}
