/*
 * Lists provisional sales (reservations) in a grid, filtered by a sale-date range, a status, a
 * seller, a package and a client or passenger name, with each row colored by its status. The
 * constructor fills the seller and package combos. Load resets the filters and runs the first
 * query through Refresh, which builds the query from the filter controls and keeps the result in
 * items. Header clicks re-sort items in memory without querying again. Gerenciar opens a modal
 * dialog for the chosen row; in selection mode the row is handed to ReturnFunction and the form
 * closes.
 */
using JalveNor.model;

namespace JalveNor.views
{
    public partial class ReservaList : Form, ILista
    {
        /// <summary>
        /// Receives the chosen Venda in btnSelecionar_Click. If it is null when Selecionar is used,
        /// the call throws, and the exception is caught and reported through Utils.Erro.
        /// </summary>
        public ISelector ReturnFunction;
        /// <summary>
        /// Holds the rows currently bound to the grid. Refresh replaces it and header sorting
        /// reorders it. It is null until Refresh first succeeds.
        /// </summary>
        List<Venda> items;
        /// <summary>
        /// Has a setter only. True shows Selecionar and disables Gerenciar, which also lets a
        /// double click on a cell pick the row.
        /// </summary>
        public bool SelectionMode
        {
            set
            {
                btnSelecionar.Visible = value;
                btnGerenciar.Enabled = !value;
            }
        }

        public ReservaList()
        {
            // Must run before CarregarCombos, because that method assigns data sources to the
            // controls created here.
            InitializeComponent();
            CarregarCombos();
            Utils.ApplyToAllTextBoxes(this);
        }

        private void CarregarCombos()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                List<User> listaVendedor = new List<User>();
                listaVendedor.Add(new User() { Nome = "Todos" });
                // Sellers are active users whose Perfil contains "Vendas", ordered by name.
                // Packages are ordered by title, descending.
                var Userbanco = Utils.GetContext().Users.Where(u => u.Ativo)
                                                        .Where(v => v.Perfil.Contains("Vendas"))
                                                        .OrderBy(u => u.Nome).ToList();
                listaVendedor.AddRange(Userbanco);
                cmbVendedor.DataSource = listaVendedor;
                List<Pacote> listaPacotes = new List<Pacote>();
                listaPacotes.Add(new Pacote() { Titulo = "Todos" });
                var pacotes = Utils.GetContext().Pacotes.OrderByDescending(p => p.Titulo).ToList();
                listaPacotes.AddRange(pacotes);
                cmbPacote.DataSource = listaPacotes;
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao carregar dados dos seletores.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Declared without override, so it hides the inherited Control.Refresh. Calls made through
        /// this type run the query, but a call through a plain Control reference only repaints.
        /// </summary>
        public void Refresh()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Both ends compare whole dates and are inclusive. With start and end both set to
                // today, every provisional sale made at any time today is shown.
                var query = Utils.GetContext().Vendas.Where(v=> v.Provisoria && v.DataVenda.Date >= dtpInicio.Value.Date && v.DataVenda.Date <= dtpFim.Value.Date);

                if (cmbStatus.Text == "Ativa")
                {
                    query = query.Where(c => c.Ativo && c.ExpiracaoProvisoria >= DateTime.Now.Date);
                }
                else if (cmbStatus.Text == "Expirada")
                {
                    query = query.Where(c => c.Ativo && c.ExpiracaoProvisoria < DateTime.Now.Date);
                }
                else if (cmbStatus.Text == "Cancelada")
                {
                    query = query.Where(c => c.Ativo == false);
                }


                // Users whose profile is exactly "Vendas" are forced to their own sales, and the
                // seller combo is locked before the seller filter below is read.
                if (Utils.UsuarioLogado.Perfil == "Vendas")
                {
                    cmbVendedor.SelectedItem = Utils.UsuarioLogado;
                    cmbVendedor.Enabled = false;
                }

                // Filtering is decided by the combo text, so the placeholder entry never turns
                // into a query condition.
                if (cmbVendedor.Text != "Todos")
                {
                    query = query.Where(v => v.VendedorResponsavel == (User)cmbVendedor.SelectedItem);
                }

                if (cmbPacote.Text != "Todos")
                {
                    query = query.Where(v => v.Pacote == (Pacote)cmbPacote.SelectedItem);
                }

                // Matches the client's name or any passenger's name. The text is copied to a local
                // variable so the query captures a plain string.
                if (txtClientePassageiro.TextLength > 0)
                {
                    string nome = txtClientePassageiro.Text;
                    query = query.Where(v => v.Cliente.Nome.Contains(nome) || v.Passagens.Any(p => p.Passageiro.Nome.Contains(nome)));
                }

                // The query runs here. The list is kept so header sorting can reorder it without
                // going back to the database.
                items = query.ToList();

                dgv.Bind(items, true);
                Telas.OrganizarColunas(dgv, Venda.ExibirListaReserva, true,false);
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

        private void MasterList_Load(object sender, EventArgs e)
        {
            // Status is reset only here, because the reset handler called next leaves cmbStatus
            // untouched.
            cmbVendedor.Text = "Todos";
            cmbStatus.Text = "Todos";
            cmbPacote.Text = "Todos";
            this.btnAtualizar_Click_1(null, null);
        }

        /// <summary>
        /// Clears the seller, package and name filters and sets both dates to today, then reloads.
        /// The status selection is kept.
        /// </summary>
        private void btnAtualizar_Click_1(object sender, EventArgs e)
        {
            try
            {
                cmbVendedor.Text = "Todos";
                cmbPacote.Text = "Todos";
                txtClientePassageiro.Text = string.Empty;
                dtpInicio.Value = DateTime.Now;
                dtpFim.Value = DateTime.Now;
                this.Refresh();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao carregar dados.\r" + ex.Message);
            }
        }

        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Colors each row by the text in its StatusReserva cell: Cancelada is light gray, Ativa is
        /// light green, and any other value, including null, is crimson with white text. The grid
        /// must have a column named StatusReserva.
        /// </summary>
        private void dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridView dv = sender as DataGridView;
            string status = dv.Rows[e.RowIndex].Cells["StatusReserva"].Value?.ToString();

            if (status == "Cancelada")
            {
                dv.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            }
            else if(status == "Ativa")
            {
                dv.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                dv.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Crimson;
                dv.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Uses the current row if there is one, then the first selected row, and otherwise shows
        /// an alert. The form passes itself to the modal management dialog.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                Venda item;
                if (dgv.CurrentRow != null)
                {
                    item = (Venda)dgv.CurrentRow.DataBoundItem;
                }
                else if (dgv.SelectedRows.Count > 0)
                {
                    item = (Venda)dgv.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item na lista.");
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                GerenciarReservaForm frm = new GerenciarReservaForm(item,this);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {

                Utils.Erro("Falha ao abrir tela de gerenciamento de reserva.\r"+ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Picks the row the same way as Gerenciar, hands it to ReturnFunction and then closes the
        /// list.
        /// </summary>
        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                Venda item;
                if (dgv.CurrentRow != null)
                {
                    item = (Venda)dgv.CurrentRow.DataBoundItem;
                }
                else if (dgv.SelectedRows.Count > 0)
                {
                    item = (Venda)dgv.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item na lista.");
                    return;
                }
                this.ReturnFunction.Selecionar(item);
                this.Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r"+ex.Message);
            }
        }

        private void dgv_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click acts only while Selecionar is visible, that is, in selection mode.
            if(btnSelecionar.Visible)
            {
                btnSelecionar_Click(null,null);
            }
        }

        /// <summary>
        /// Chooses the sort direction by comparing the clicked column's values on the first and
        /// last items. If first is less than last, the list is taken to be ascending and is sorted
        /// descending; otherwise it is sorted ascending. With fewer than two items nothing happens.
        /// Any exception, such as a null value or an unparseable amount, is swallowed and the grid
        /// stays as it was.
        /// </summary>
        private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if(items.Count > 1)
                {
                    bool crescente = true;
                    if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime))
                    {
                        DateTime coluna1 = (DateTime)Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        DateTime coluna2 = (DateTime)Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        crescente = coluna1 < coluna2;
                    }
                    else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) || dgv.Columns[e.ColumnIndex].ValueType == typeof(int))
                    {
                        decimal coluna1 = Convert.ToDecimal(Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        decimal coluna2 = Convert.ToDecimal(Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        crescente = coluna1 < coluna2;
                    }
                    else
                    {
                        string coluna1 = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                        string coluna2 = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();

                        // Text starting with "R$" is read as Brazilian currency. For example, "R$
                        // 1.234,56" loses the symbol and the dots, and its comma becomes a dot,
                        // giving "1234.56" before parsing.
                        if (coluna1.Length > 2 && coluna1.StartsWith("R$"))
                        {
                            var col1 = decimal.Parse(coluna1.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            var col2 = decimal.Parse(coluna2.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            crescente = col1 < col2;
                        }
                        else
                        {
                            crescente = string.Compare(coluna1 , coluna2, StringComparison.OrdinalIgnoreCase) < 0;
                        }
                    }

                    // The final ordering uses the raw property values, not the parsed numbers.
                    // After sorting, the grid is rebound and the column layout is applied again.
                    if (crescente)
                        items = items.OrderByDescending(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    else
                        items = items.OrderBy(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();

                    dgv.Bind(items, true);
                    Telas.OrganizarColunas(dgv, Venda.ExibirListaReserva, true, false);
                }
            }
            catch (Exception)
            {
                //nothing                
            }
        }
    }
}
