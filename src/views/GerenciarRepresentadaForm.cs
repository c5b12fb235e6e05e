/*
 * Binds a Representada to controls built in code and saves it through the shared context.
 * MontarEntidade copies the controls back and keeps the internal and external pending commissions
 * in line with the sellers and the operator's percentages. Attachments are added or removed in
 * memory; removed stored ones wait in removidos. Saving runs SaveChanges first, then uploads
 * attachments holding Dados and deletes the removed ones from storage, so a failed database save
 * touches no file. Every close calls Utils.RevertContext.
 */
namespace JalveNor.views
{
    using JalveNor.model;

    // Edits a represented sale and its attached files; its commissions follow the operator's percentages over the sale value.
    public partial class GerenciarRepresentadaForm : Form
    {
        private Representada entidade;
        private ILista lista;
        /// <summary>
        /// Holds only attachments already stored (Id above zero) that the user removed; their files
        /// are deleted after SaveChanges succeeds.
        /// </summary>
        private List<Anexo> removidos = new List<Anexo>();

        private ToolStrip toolStrip1;
        private ToolStripButton btnSalvar;
        private Label label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11, label12, label13, label14;
        private TextBox txtTitulo;
        private TextBox txtIdentificador;
        private ComboBox cmbCliente;
        private ComboBox cmbOperadora;
        private ComboBox cmbVendedor;
        private ComboBox cmbVendedorExterno;
        private DateTimePicker dtpDataVenda;
        private DateTimePicker dtpDataViagem;
        private DateTimePicker dtpDataFimViagem;
        private NumericUpDown nstValor;
        private NumericUpDown nstRav;
        private CheckBox chkRavPaga;
        private NumericUpDown nstOver;
        private TextBox txtObservacao;
        private ListBox lstAnexos;
        private Button btnAddAnexo;
        private Button btnVerAnexo;
        private Button btnRemoverAnexo;

        public GerenciarRepresentadaForm(Representada ent, ILista lst = null)
        {
            InitializeComponent();
            entidade = ent;
            lista = lst;
            entidade.Comissoes ??= new List<ComissaoRepresentada>();
            entidade.Anexos ??= new List<Anexo>();

            var ctx = Utils.GetContext();
            // Active clients plus the sale's own client, so an inactive client stays selectable;
            // Cliente and Operadora must be set before the form opens.
            cmbCliente.DataSource = ctx.Clientes.Where(c => c.Ativo || c.Id == entidade.Cliente.Id).OrderBy(c => c.Nome).ToList();
            cmbOperadora.DataSource = ctx.Operadoras.Where(o => o.Ativo || o.Id == entidade.Operadora.Id).OrderBy(o => o.Nome).ToList();
            // && binds tighter than ||, so this lists active users whose Perfil contains "Vendas",
            // including "Vendas Externo", plus the current seller whatever their state.
            cmbVendedor.DataSource = ctx.Users.Where(u => u.Ativo && u.Perfil.Contains("Vendas") || u == entidade.VendedorResponsavel).OrderBy(u => u.Nome).ToList();
            // The "Nenhum" placeholder at index 0 means no external seller; MontarEntidade turns
            // index 0 into null, so it is never saved as a User.
            var externos = new List<User> { new User { Nome = "Nenhum" } };
            externos.AddRange(ctx.Users.Where(u => u.Ativo && u.Perfil == "Vendas Externo" || u == entidade.VendedorExterno).OrderBy(u => u.Nome).ToList());
            cmbVendedorExterno.DataSource = externos;

            txtTitulo.Text = entidade.Titulo;
            txtIdentificador.Text = entidade.Identificador;
            cmbCliente.SelectedItem = entidade.Cliente;
            cmbOperadora.SelectedItem = entidade.Operadora;
            cmbVendedor.SelectedItem = entidade.VendedorResponsavel;
            cmbVendedorExterno.SelectedItem = entidade.VendedorExterno ?? externos[0];
            dtpDataVenda.Value = entidade.DataVenda;
            dtpDataViagem.Value = entidade.DataViagem;
            dtpDataFimViagem.Value = entidade.DataFimViagem;
            nstValor.Value = entidade.Valor;
            nstRav.Value = entidade.Rav;
            chkRavPaga.Checked = entidade.RavPaga;
            nstOver.Value = entidade.Over;
            txtObservacao.Text = entidade.Observacao;
            MostrarAnexos();
            Utils.ApplyToAllTextBoxes(this);
        }

        private void MostrarAnexos()
        {
            // Clearing DataSource first forces the ListBox to rebind to the new copy of the list.
            lstAnexos.DataSource = null;
            lstAnexos.DataSource = entidade.Anexos.ToList();
            lstAnexos.DisplayMember = "Key";
        }

        private void MontarEntidade()
        {
            entidade.Titulo = txtTitulo.Text;
            entidade.Identificador = txtIdentificador.Text;
            entidade.Cliente = (Cliente)cmbCliente.SelectedItem;
            entidade.Operadora = (Operadora)cmbOperadora.SelectedItem;
            entidade.VendedorResponsavel = (User)cmbVendedor.SelectedItem;
            // Index 0 is the placeholder, so only a real seller is stored.
            entidade.VendedorExterno = cmbVendedorExterno.SelectedIndex > 0 ? (User)cmbVendedorExterno.SelectedItem : null;
            entidade.DataVenda = dtpDataVenda.Value;
            entidade.DataViagem = dtpDataViagem.Value;
            entidade.DataFimViagem = dtpDataFimViagem.Value;
            entidade.Valor = nstValor.Value;
            entidade.Rav = nstRav.Value;
            entidade.RavPaga = chkRavPaga.Checked;
            entidade.Over = nstOver.Value;
            entidade.Observacao = txtObservacao.Text;

            // The internal commission uses ComissaoVendedorInterno and the external one
            // ComissaoVendedorExterno, both taken from the selected operator.
            AjustarComissao(false, entidade.VendedorResponsavel, entidade.Operadora.ComissaoVendedorInterno);
            AjustarComissao(true, entidade.VendedorExterno, entidade.Operadora.ComissaoVendedorExterno);
        }

        // The pending commission of each kind follows the seller and the operator's percentage; paid or cancelled ones stay as they are.
        private void AjustarComissao(bool externa, User vendedor, decimal percentual)
        {
            // Once any commission of this kind is not Pendente, the kind is left untouched, even
            // if seller or value changed.
            if (entidade.Comissoes.Any(c => c.Externa == externa && c.Status != "Pendente"))
            {
                return;
            }
            // Only the first commission of this kind is adjusted.
            var comissao = entidade.Comissoes.FirstOrDefault(c => c.Externa == externa);
            if (vendedor == null)
            {
                if (comissao != null)
                {
                    entidade.Comissoes.Remove(comissao);
                    // It is taken out of both the collection and the context, so SaveChanges
                    // deletes the row.
                    Utils.GetContext().ComissoesRepresentadas.Remove(comissao);
                }
                return;
            }
            if (comissao == null)
            {
                comissao = new ComissaoRepresentada { Externa = externa, Status = "Pendente", Obs = "", Data = DateTime.Now, VendaRepresentada = entidade };
                entidade.Comissoes.Add(comissao);
            }
            comissao.Vendedor = vendedor;
            // Example: Valor 1234.56 at 3 percent gives 37.0368, stored as 37.04; Math.Round
            // rounds midpoints to even, so 0.125 becomes 0.12.
            comissao.Valor = Math.Round(entidade.Valor * percentual / 100, 2);
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                MontarEntidade();
                Utils.GetContext().SaveChanges();
                // Only attachments carrying Dados are uploaded; if an upload throws, the database
                // has already been saved.
                foreach (var anexo in entidade.Anexos.Where(a => a.Dados != null))
                {
                    Utils.SaveFileAmazon(anexo);
                }
                foreach (var anexo in removidos)
                {
                    Utils.RemoveFileAmazon(anexo.Key);
                }
                Cursor.Current = Cursors.Default;
                Utils.Info("Salvo com sucesso!");
                if (lista != null)
                {
                    lista.Refresh();
                }
                Close();
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void btnAddAnexo_Click(object sender, EventArgs e)
        {
            // A null result ends here with nothing changed.
            var anexo = Utils.OpenLocalFile("Todos os arquivos|*.*");
            if (anexo == null)
            {
                return;
            }
            // The file is only kept in memory until btnSalvar_Click uploads it.
            entidade.Anexos.Add(anexo);
            MostrarAnexos();
        }

        private void btnVerAnexo_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstAnexos.SelectedItem == null)
                {
                    Utils.Alert("Selecione um arquivo.");
                    return;
                }
                Utils.ViewFile((Anexo)lstAnexos.SelectedItem);
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao abrir arquivo.\r" + ex.Message);
            }
        }

        private void btnRemoverAnexo_Click(object sender, EventArgs e)
        {
            if (lstAnexos.SelectedItem == null)
            {
                Utils.Alert("Selecione um arquivo.");
                return;
            }
            if (!Utils.Confirm("Deseja realmente excluir?"))
            {
                return;
            }
            var anexo = (Anexo)lstAnexos.SelectedItem;
            entidade.Anexos.Remove(anexo);
            // An attachment that was never stored is simply dropped from the list; a stored one is
            // also removed from the context and queued for file deletion.
            if (anexo.Id > 0)
            {
                Utils.GetContext().Anexos.Remove(anexo);
                removidos.Add(anexo);
            }
            MostrarAnexos();
        }

        private void GerenciarRepresentadaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Utils.RevertContext();
        }

        /// <summary>
        /// Builds the money fields: two decimals, from the default minimum of 0 up to 10,000,000.
        /// </summary>
        private static NumericUpDown Numero(string nome, int x, int y) =>
            new NumericUpDown { Name = nome, DecimalPlaces = 2, Maximum = 10000000m, Location = new Point(x, y), Size = new Size(120, 23) };

        /// <summary>
        /// The ToolStrip gets no Location, so it sits at its default top dock.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            btnSalvar = new ToolStripButton();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1 / btnSalvar
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnSalvar });
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Text = "toolStrip";
            btnSalvar.Image = JalveNor.Properties.Resources.disk;
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Text = "Salvar";
            btnSalvar.Click += btnSalvar_Click;
            // 
            // fields
            // 
            label1 = new Label { AutoSize = true, Location = new Point(12, 35), Text = "Título" };
            txtTitulo = new TextBox { Name = "txtTitulo", Location = new Point(12, 53), Size = new Size(360, 23) };
            label2 = new Label { AutoSize = true, Location = new Point(384, 35), Text = "Identificador" };
            txtIdentificador = new TextBox { Name = "txtIdentificador", Location = new Point(384, 53), Size = new Size(180, 23) };
            label3 = new Label { AutoSize = true, Location = new Point(12, 82), Text = "Cliente" };
            cmbCliente = new ComboBox { Name = "cmbCliente", DisplayMember = "Nome", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 100), Size = new Size(360, 23) };
            label4 = new Label { AutoSize = true, Location = new Point(384, 82), Text = "Operadora" };
            cmbOperadora = new ComboBox { Name = "cmbOperadora", DisplayMember = "Nome", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(384, 100), Size = new Size(180, 23) };
            label5 = new Label { AutoSize = true, Location = new Point(12, 129), Text = "Vendedor responsável" };
            cmbVendedor = new ComboBox { Name = "cmbVendedor", DisplayMember = "Nome", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 147), Size = new Size(270, 23) };
            label6 = new Label { AutoSize = true, Location = new Point(294, 129), Text = "Vendedor externo" };
            cmbVendedorExterno = new ComboBox { Name = "cmbVendedorExterno", DisplayMember = "Nome", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(294, 147), Size = new Size(270, 23) };
            label7 = new Label { AutoSize = true, Location = new Point(12, 176), Text = "Data da venda" };
            dtpDataVenda = new DateTimePicker { Name = "dtpDataVenda", Format = DateTimePickerFormat.Short, Location = new Point(12, 194), Size = new Size(98, 23) };
            label8 = new Label { AutoSize = true, Location = new Point(122, 176), Text = "Viagem início" };
            dtpDataViagem = new DateTimePicker { Name = "dtpDataViagem", Format = DateTimePickerFormat.Short, Location = new Point(122, 194), Size = new Size(98, 23) };
            label9 = new Label { AutoSize = true, Location = new Point(232, 176), Text = "Viagem fim" };
            dtpDataFimViagem = new DateTimePicker { Name = "dtpDataFimViagem", Format = DateTimePickerFormat.Short, Location = new Point(232, 194), Size = new Size(98, 23) };
            label10 = new Label { AutoSize = true, Location = new Point(12, 223), Text = "Valor" };
            nstValor = Numero("nstValor", 12, 241);
            label11 = new Label { AutoSize = true, Location = new Point(144, 223), Text = "RAV" };
            nstRav = Numero("nstRav", 144, 241);
            chkRavPaga = new CheckBox { Name = "chkRavPaga", AutoSize = true, Location = new Point(272, 242), Text = "RAV paga" };
            label12 = new Label { AutoSize = true, Location = new Point(384, 223), Text = "Over" };
            nstOver = Numero("nstOver", 384, 241);
            label13 = new Label { AutoSize = true, Location = new Point(12, 270), Text = "Observação" };
            txtObservacao = new TextBox { Name = "txtObservacao", Multiline = true, Location = new Point(12, 288), Size = new Size(552, 70) };
            label14 = new Label { AutoSize = true, Location = new Point(12, 364), Text = "Arquivos" };
            lstAnexos = new ListBox { Name = "lstAnexos", Location = new Point(12, 382), Size = new Size(450, 94) };
            btnAddAnexo = new Button { Name = "btnAddAnexo", Text = "Adicionar", Location = new Point(470, 382), Size = new Size(94, 25) };
            btnAddAnexo.Click += btnAddAnexo_Click;
            btnVerAnexo = new Button { Name = "btnVerAnexo", Text = "Abrir", Location = new Point(470, 413), Size = new Size(94, 25) };
            btnVerAnexo.Click += btnVerAnexo_Click;
            btnRemoverAnexo = new Button { Name = "btnRemoverAnexo", Text = "Remover", Location = new Point(470, 444), Size = new Size(94, 25) };
            btnRemoverAnexo.Click += btnRemoverAnexo_Click;
            // 
            // GerenciarRepresentadaForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(576, 488);
            Controls.AddRange(new Control[] { label1, txtTitulo, label2, txtIdentificador, label3, cmbCliente, label4, cmbOperadora, label5, cmbVendedor,
                label6, cmbVendedorExterno, label7, dtpDataVenda, label8, dtpDataViagem, label9, dtpDataFimViagem, label10, nstValor, label11, nstRav,
                chkRavPaga, label12, nstOver, label13, txtObservacao, label14, lstAnexos, btnAddAnexo, btnVerAnexo, btnRemoverAnexo, toolStrip1 });
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "GerenciarRepresentadaForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Gerenciar venda representada";
            FormClosing += GerenciarRepresentadaForm_FormClosing;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
