/*
 * Implements a Windows Forms list of clients that loads rows through an Entity Framework context
 * into a grid, filtered by name and by the active flag. Refresh is the single load path: it reads
 * the search text and combo choice, caps the row count from configuration, stores the result in
 * items and binds it to dgv. The toolbar handlers take the current or selected grid row and open a
 * modal edit form, mark the row inactive, or pass it to ReturnFunction when the list is used as a
 * picker. Header clicks re-sort items in memory and rebind, so items must mirror the grid's
 * contents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;

namespace JalveNor.views
{
    /// <summary>
    /// Hosts the grid, toolbar and filter box; the Load handler sets the defaults and may run the
    /// first query.
    /// </summary>
    public class ClienteList : Form, ILista
    {
        /// <summary>
        /// Receives the chosen client in selection mode; it must be set before btnSelecionar can
        /// succeed, or the call fails and is reported through Utils.Erro.
        /// </summary>
        public ISelector ReturnFunction;
        /// <summary>
        /// Holds the rows last bound to dgv, shared by Refresh and the header sort; it stays null
        /// until the first load.
        /// </summary>
        private List<model.Cliente> items;

        public IContainer components;
        public DataGridView dgv;
        public ToolStrip toolStrip;
        public ToolStripButton btnNovo;
        public ToolStripButton btnEditar;
        public ToolStripButton btnExcluir;
        public ToolStripButton btnAtualizar;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnSelecionar;
        private ToolStripComboBox cmbMostraAtivos;
        private GroupBox groupFiltros;
        private Label label1;
        private Button btnBuscar;
        private TextBox txtBuscar;
        private Button btnFiltrar;

        public bool SelectionMode
        {
            // Switches between picker and maintenance use, because a picker should only choose a
            // row and must not create, edit or delete one.
            set
            {
                btnSelecionar.Visible = value;
                btnNovo.Enabled = !value;
                btnEditar.Enabled = !value;
                btnExcluir.Enabled = !value;
            }
        }

        public ClienteList()
        {
            InitializeComponent();
            Utils.ApplyToAllTextBoxes(this);
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            try
            {
                model.Cliente item;
                // The current row is preferred, and the first selected row is the fallback; with
                // MultiSelect off there is at most one selected row.
                if (dgv.CurrentRow != null)
                    item = (model.Cliente)dgv.CurrentRow.DataBoundItem;
                else if (dgv.SelectedRows.Count > 0)
                    item = (model.Cliente)dgv.SelectedRows[0].DataBoundItem;
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                // Passes this list to the form, and ShowDialog blocks until the form is closed.
                Telas.clienteForm = new ClienteForm(item, this);
                Telas.clienteForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            try
            {
                Telas.clienteForm = new ClienteForm(new model.Cliente(), this);
                Telas.clienteForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            try
            {
                model.Cliente item;
                if (dgv.CurrentRow != null)
                    item = (model.Cliente)dgv.CurrentRow.DataBoundItem;
                else if (dgv.SelectedRows.Count > 0)
                    item = (model.Cliente)dgv.SelectedRows[0].DataBoundItem;
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                if (!Utils.Confirm("Deseja realmente excluir?"))
                    return;

                Cursor.Current = Cursors.WaitCursor;

                // Deletion is soft: the client is only flagged inactive and saved, so with
                // "Ocultar inativos" chosen it disappears after the reload below.
                item.Ativo = false;
                Utils.GetContext().SaveChanges();

                Refresh();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            // Clears the name filter before reloading so the whole list is queried again.
            txtBuscar.Text = "";
            Refresh();
        }


        public void Refresh()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                var buscar = txtBuscar.Text;
                // Index 0 is "Ocultar inativos", so only active clients are kept; index 1 lets
                // inactive ones through the `!soAtivos` branch.
                var soAtivos = cmbMostraAtivos.SelectedIndex == 0;

                // Falls back to 10 rows when the setting is missing or not a number; the alert
                // explains this, and loading continues with 10.
                var limit = 10;
                try
                {
                    limit = Convert.ToInt32(Utils.GetConfig("LIMIT_CLIENTELIST", false));
                }
                catch (Exception ex)
                {
                    Utils.Alert("Falta configuração LIMIT_CLIENTELIST.\rPor hora serão exibidos apenas 10 registros.");
                }

                // A limit of 0 means no cap. For example, a setting of 50 adds Take(50) after
                // ordering by name, so the first 50 names in alphabetical order are kept.
                if (limit == 0)
                    items = Utils.GetContext().Clientes.Include("UserCadastro").Include("Foto").Include("UserAlteracao")
                        .Where(c => c.Nome.Contains(buscar) && (!soAtivos || c.Ativo))
                        .OrderBy(c => c.Nome)
                        .ToList();
                else
                    items = Utils.GetContext().Clientes.Include("UserCadastro").Include("Foto").Include("UserAlteracao")
                        .Where(c => c.Nome.Contains(buscar) && (!soAtivos || c.Ativo))
                        .OrderBy(c => c.Nome)
                        .Take(limit)
                        .ToList();

                dgv.Bind(items);

                // Column layout is applied after every bind because binding regenerates the
                // columns.
                Telas.OrganizarColunas(dgv, model.Cliente.Exibir);
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                model.Cliente item;
                if (dgv.CurrentRow != null)
                    item = (model.Cliente)dgv.CurrentRow.DataBoundItem;
                else if (dgv.SelectedRows.Count > 0)
                    item = (model.Cliente)dgv.SelectedRows[0].DataBoundItem;
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                ReturnFunction.Selecionar(item);
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void MasterList_Load(object sender, EventArgs e)
        {
            cmbMostraAtivos.SelectedIndex = 0;

            // Only profiles other than "Vendas" can switch to showing inactive clients; for
            // "Vendas" the combo stays hidden at index 0.
            if (Utils.UsuarioLogado.Perfil != "Vendas")
                cmbMostraAtivos.Visible = true;

            txtBuscar.Text = "";

            // Unless HEAVYLIST_AUTOLOAD is true, the grid stays empty until the user searches.
            if (Convert.ToBoolean(Utils.GetConfig("HEAVYLIST_AUTOLOAD", false)))
                Refresh();

            txtBuscar.Focus();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnBuscar_Click(null, null);
        }

        private void dgv_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click chooses a row only in picker mode; otherwise it does nothing.
            if (btnSelecionar.Visible)
                btnSelecionar_Click(null, null);
        }

        private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Assegura que os dados já foram carregados
            try
            {
                // The direction comes from comparing the first and last rows, so at least two rows
                // are needed.
                if (items.Count > 1)
                {
                    var ordemCrescente = true;

                    // Essa verificação é necessária para saber se é a primeira vez que a coluna foi ordenada ou se deve inverter a ordem
                    if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime))
                    {
                        // Não precisa tratar exceção, porque tem 100% de certeza que vou receber DateTime
                        var valor1 = (DateTime)Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        // Dates: if the first row's date is earlier than the last row's, the
                        // column is treated as ascending and will be flipped.
                        var valor2 = (DateTime)Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);

                        ordemCrescente = valor1 < valor2;
                    }
                    else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) || dgv.Columns[e.ColumnIndex].ValueType == typeof(int))
                    {
                        // Não precisa tratar exceção, porque tem 100% de certeza que vou receber decimal ou integer
                        var valor1 = Convert.ToDecimal(Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        // Numbers: with a first value of 5 and a last value of 12, ordemCrescente
                        // is true and the next sort is descending.
                        var valor2 = Convert.ToDecimal(Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName));

                        ordemCrescente = valor1 < valor2;
                    }
                    else    // string
                    {
                        var valor1 = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                        var valor2 = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();

                        // Testa se é realmente string, ou se é monetário
                        if (valor1.Length > 2 && valor1.StartsWith("R$"))
                        {
                            // Tenta converter para numérico, retira os separadores de milhar '.'
                            var v1 = decimal.Parse(valor1.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            // Removes the thousands dots and turns the decimal comma into a dot,
                            // so "R$ 1.234,50" becomes "1234.50" and parses as 1234.50.
                            var v2 = decimal.Parse(valor2.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());

                            ordemCrescente = v1 < v2;
                        }
                        else
                            ordemCrescente = string.Compare(valor1, valor2, StringComparison.OrdinalIgnoreCase) < 0;
                    }

                    // Toggles the order: a column found ascending is re-sorted descending, and any
                    // other column is sorted ascending. The sort uses the raw property value.
                    if (ordemCrescente)
                    {
                        items = items.OrderByDescending(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }
                    else
                    {
                        items = items.OrderBy(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }

                    // Efetua a troca das posições na DataGridView
                    dgv.Bind(items);

                    // After reordering, items is rebound and the column layout is applied again.
                    Telas.OrganizarColunas(dgv, model.Cliente.Exibir);
                }
            }
            catch (Exception ex)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer components container along with the form.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. btnAtualizar is hidden and disabled, cmbMostraAtivos stays hidden
        /// until Load, and btnSelecionar appears only through SelectionMode.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ClienteList));
            toolStrip = new ToolStrip();
            btnNovo = new ToolStripButton();
            btnEditar = new ToolStripButton();
            btnExcluir = new ToolStripButton();
            btnAtualizar = new ToolStripButton();
            cmbMostraAtivos = new ToolStripComboBox();
            toolStripSeparator1 = new ToolStripSeparator();
            btnSelecionar = new ToolStripButton();
            dgv = new DataGridView();
            groupFiltros = new GroupBox();
            label1 = new Label();
            btnBuscar = new Button();
            txtBuscar = new TextBox();
            btnFiltrar = new Button();
            toolStrip.SuspendLayout();
            ((ISupportInitialize)dgv).BeginInit();
            groupFiltros.SuspendLayout();
            SuspendLayout();

            // toolStrip
            toolStrip.Items.AddRange(new ToolStripItem[] { btnNovo, btnEditar, btnExcluir, btnAtualizar, cmbMostraAtivos, toolStripSeparator1, btnSelecionar });
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new Size(1031, 25);
            toolStrip.TabIndex = 0;
            toolStrip.Text = "toolStrip1";

            // btnNovo
            btnNovo.Image = (Image)resources.GetObject("btnNovo.Image");
            btnNovo.ImageTransparentColor = Color.Magenta;
            btnNovo.Name = "btnNovo";
            btnNovo.Size = new Size(56, 22);
            btnNovo.Text = "Inserir";
            btnNovo.Click += new EventHandler(btnNovo_Click);

            // btnEditar
            btnEditar.Image = (Image)resources.GetObject("btnEditar.Image");
            btnEditar.ImageTransparentColor = Color.Magenta;
            btnEditar.Name = "btnEditar";
            btnEditar.Size = new Size(57, 22);
            btnEditar.Text = "Editar";
            btnEditar.Click += new EventHandler(btnEditar_Click);

            // btnExcluir
            btnExcluir.Image = (Image)resources.GetObject("btnExcluir.Image");
            btnExcluir.ImageTransparentColor = Color.Magenta;
            btnExcluir.Name = "btnExcluir";
            btnExcluir.Size = new Size(62, 22);
            btnExcluir.Text = "Excluir";
            btnExcluir.Click += new EventHandler(btnExcluir_Click);

            // btnAtualizar
            btnAtualizar.Enabled = false;
            btnAtualizar.Image = (Image)resources.GetObject("btnAtualizar.Image");
            btnAtualizar.ImageTransparentColor = Color.Magenta;
            btnAtualizar.Name = "btnAtualizar";
            btnAtualizar.Size = new Size(73, 22);
            btnAtualizar.Text = "Atualizar";
            btnAtualizar.Visible = false;
            btnAtualizar.Click += new EventHandler(btnAtualizar_Click);

            // cmbMostraAtivos
            cmbMostraAtivos.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMostraAtivos.Items.AddRange(new object[] { "Ocultar inativos", "Mostrar inativos" });
            cmbMostraAtivos.Name = "cmbMostraAtivos";
            cmbMostraAtivos.Size = new Size(121, 25);
            cmbMostraAtivos.Visible = false;

            // toolStripSeparator1
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);

            // btnSelecionar
            btnSelecionar.Image = (Image)resources.GetObject("btnSelecionar.Image");
            btnSelecionar.ImageTransparentColor = Color.Magenta;
            btnSelecionar.Name = "btnSelecionar";
            btnSelecionar.Size = new Size(81, 22);
            btnSelecionar.Text = "Selecionar";
            btnSelecionar.Visible = false;
            btnSelecionar.Click += new EventHandler(btnSelecionar_Click);

            // dgv
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Location = new Point(7, 91);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new Size(1017, 357);
            dgv.TabIndex = 0;
            dgv.CellContentDoubleClick += new DataGridViewCellEventHandler(dgv_CellContentDoubleClick);
            dgv.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dgv_ColumnHeaderMouseClick);

            // groupFiltros
            groupFiltros.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupFiltros.Controls.Add(label1);
            groupFiltros.Controls.Add(btnBuscar);
            groupFiltros.Controls.Add(txtBuscar);
            groupFiltros.Controls.Add(btnFiltrar);
            groupFiltros.Location = new Point(7, 28);
            groupFiltros.Name = "groupFiltros";
            groupFiltros.Size = new Size(1017, 57);
            groupFiltros.TabIndex = 127;
            groupFiltros.TabStop = false;
            groupFiltros.Text = "Filtros";

            // label1
            label1.AutoSize = true;
            label1.Location = new Point(6, 25);
            label1.Name = "label1";
            label1.Size = new Size(100, 15);
            label1.TabIndex = 60;
            label1.Text = "Buscar por nome:";

            // btnBuscar
            btnBuscar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBuscar.Image = JalveNor.Properties.Resources.magnifier;
            btnBuscar.ImageAlign = ContentAlignment.MiddleLeft;
            btnBuscar.Location = new Point(917, 22);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(92, 23);
            btnBuscar.TabIndex = 1;
            btnBuscar.Text = "      Pesquisar";
            btnBuscar.UseVisualStyleBackColor = true;
            btnBuscar.Click += new EventHandler(btnBuscar_Click);

            // txtBuscar
            txtBuscar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtBuscar.Location = new Point(112, 22);
            txtBuscar.Name = "txtBuscar";
            txtBuscar.Size = new Size(799, 23);
            txtBuscar.TabIndex = 0;
            txtBuscar.KeyDown += new KeyEventHandler(txtBuscar_KeyDown);

            // btnFiltrar
            btnFiltrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFiltrar.Image = JalveNor.Properties.Resources.zoom;
            btnFiltrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnFiltrar.Location = new Point(1772, 46);
            btnFiltrar.Name = "btnFiltrar";
            btnFiltrar.Size = new Size(66, 25);
            btnFiltrar.TabIndex = 57;
            btnFiltrar.Text = "Filtrar";
            btnFiltrar.TextAlign = ContentAlignment.MiddleRight;
            btnFiltrar.UseVisualStyleBackColor = true;

            // ClienteList
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1031, 455);
            Controls.Add(groupFiltros);
            Controls.Add(dgv);
            Controls.Add(toolStrip);
            Name = "ClienteList";
            ShowIcon = false;
            Text = "Pessoas";
            Load += new EventHandler(MasterList_Load);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((ISupportInitialize)dgv).EndInit();
            groupFiltros.ResumeLayout(false);
            groupFiltros.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
