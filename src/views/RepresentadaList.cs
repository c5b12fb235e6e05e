namespace JalveNor.views
{
    using Microsoft.EntityFrameworkCore;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    using JalveNor.model;

    public partial class RepresentadaList : Form, ILista
    {
        /// <summary>
        /// Holds the last query result in the order the grid shows it. Exports and header sorting
        /// use this list, so they reflect the last Refresh or sort, not filter controls changed
        /// since.
        /// </summary>
        List<Representada> items = new List<Representada>();
        /// <summary>
        /// Receives the picked row in selection mode; the caller must set it before the Selecionar
        /// button is used.
        /// </summary>
        public ISelector ReturnFunction;

        public RepresentadaList()
        {
            InitializeComponent();

            CarregarCombos();

            Utils.ApplyToAllTextBoxes(this);
        }

        private void CarregarCombos()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var vendedores = new List<User>();
                vendedores.Add(new User { Nome = "Todos" });
                var sellers = Utils.GetContext().Users.Where(u => u.Ativo && u.Perfil.Contains("Vendas")).OrderBy(u => u.Nome).ToList();
                vendedores.AddRange(sellers);

                cmbVendedor.DataSource = vendedores;

                var operadoras = new List<Operadora>();
                // Same placeholder pattern for operators, but every operator is listed, with no
                // active check.
                operadoras.Add(new Operadora { Nome = "Todos" });
                var ops = Utils.GetContext().Operadoras.OrderBy(p => p.Nome).ToList();
                operadoras.AddRange(ops);

                cmbOperadora.DataSource = operadoras;


            }
            catch (Exception e)
            {
                // If the operator load fails after the seller load succeeded, the seller combo
                // stays bound and the operator combo stays empty.
                Utils.Erro("Falha ao carregar dados dos seletores.\r" + e.Message);
            }
            finally { Cursor.Current = Cursors.Default; }
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Each filter is added to the IQueryable, so nothing is fetched until ToList, and all the
        /// conditions are sent together.
        /// </summary>
        public void Refresh()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Dates are compared by day, so both ends of each range are inclusive. A trip must
                // lie wholly inside the travel window: one that starts a day before
                // dtpViagemInicio is excluded even if it ends inside it.
                var lista = Utils.GetContext().Representadas.Where(v => v.DataVenda.Date >= dtpInicio.Value.Date && v.DataVenda.Date <= dtpFim.Value.Date && v.DataViagem.Date >= dtpViagemInicio.Value.Date && v.DataFimViagem.Date <= dtpViagemFim.Value.Date);

                if (cmbStatus.Text != "Todos")
                {
                    // "Ativa" keeps rows with Ativo true, and "Cancelada" keeps rows with Ativo
                    // false.
                    lista = lista.Where(c => c.Ativo == (cmbStatus.Text == "Ativa"));
                }

                // A user whose Perfil is exactly "Vendas" is locked to their own sales. This runs
                // on every Refresh, so the seller filter cannot be widened from the combo.
                if (Utils.UsuarioLogado.Perfil == "Vendas")
                {
                    cmbVendedor.SelectedItem = Utils.UsuarioLogado;
                    cmbVendedor.Enabled = false;
                }

                if (cmbVendedor.Text != "Todos")
                {
                    // Keeps sales with at least one commission whose Vendedor is the selected
                    // user.
                    lista = lista.Where(v => v.Comissoes.Any(c => c.Vendedor == (User)cmbVendedor.SelectedItem));
                }

                if (cmbOperadora.Text != "Todos")
                {
                    // Operators are matched by Id, not by name.
                    lista = lista.Where(v => v.Operadora.Id == ((Operadora)cmbOperadora.SelectedItem).Id);
                }

                if (txtClientePassageiro.TextLength > 0)
                {
                    // The text is read once, and the match is a substring test on the client name.
                    var nome = txtClientePassageiro.Text;

                    lista = lista.Where(v => (v.Cliente.Nome.Contains(nome)));

                }

                // ToList runs the query. The grid is then bound, and its columns are arranged by
                // Representada.Exibir.
                items = lista.ToList();
                dgv.Bind(items);
                Telas.OrganizarColunas(dgv, Representada.Exibir);

                // The totals are summed in memory over items; with no rows, the count is 0 and
                // each sum is zero.
                txtContagem.Text = items.Count.ToString();
                txtTotalValor.Text = Utils.FormatarMoeda(items.Sum(v => v.Valor));
                txtTotalRav.Text = Utils.FormatarMoeda(items.Sum(v => v.Rav));
                txtTotalOver.Text = Utils.FormatarMoeda(items.Sum(v => v.Over));

            }
            catch (Exception e)
            {
                Utils.Erro("Falha ao executar operação.\r" + e.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void MasterList_Load(object sender, EventArgs e)
        {
            // Only Status is reset here; btnAtualizar_Click_1 resets the other filters and then
            // refreshes.
            cmbVendedor.Text = "Todos";
            cmbStatus.Text = "Todos";
            cmbOperadora.Text = "Todos";

            btnAtualizar_Click_1(null, null);
        }

        private void btnAtualizar_Click_1(object sender, EventArgs e)
        {
            try
            {
                cmbVendedor.Text = "Todos";
                cmbOperadora.Text = "Todos";
                txtClientePassageiro.Text = string.Empty;
                // By default the sale range covers only today. The travel window runs from the
                // first day of the current month to December 31 of next year; in May of year Y,
                // for example, it covers 1 May Y to 31 Dec Y+1.
                dtpInicio.Value = DateTime.Now;
                dtpFim.Value = DateTime.Now;
                dtpViagemInicio.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                dtpViagemFim.Value = new DateTime(DateTime.Now.Year + 1, 12, 31);
                Refresh();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao carregar dados.\r" + ex.Message);
            }
        }

        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        private void dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        /// <summary>
        /// Uses the current row, or else the first selected row, and alerts when neither exists.
        /// The management form gets this list as its owner and is disposed when its modal dialog
        /// closes.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                Representada entity;
                if (dgv.CurrentRow != null)
                    entity = (Representada)dgv.CurrentRow.DataBoundItem;
                else if ((dgv.SelectedRows.Count > 0))
                    entity = (Representada)dgv.SelectedRows[0].DataBoundItem;
                else
                {
                    Utils.Alert("Selecione um item na lista.");
                    return;
                }


                Cursor.Current = Cursors.WaitCursor;
                using GerenciarRepresentadaForm f = new GerenciarRepresentadaForm(entity, this);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao abrir tela de gerenciamento de Representada.\r" + ex.Message);
            }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// Write-only: any assignment, true or false, disables Gerenciar, and only true shows
        /// Selecionar.
        /// </summary>
        public bool SelectionMode
        {
            set
            {
                btnSelecionar.Visible = value;
                btnGerenciar.Enabled = false;
            }
        }

        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                Representada entity;
                if (dgv.CurrentRow != null)
                    entity = (Representada)dgv.CurrentRow.DataBoundItem;
                else if ((dgv.SelectedRows.Count > 0))
                    entity = (Representada)dgv.SelectedRows[0].DataBoundItem;
                else
                {
                    Utils.Alert("Selecione um item na lista.");
                    return;
                }
                // The entity goes to the caller first; the form closes only if that call does not
                // throw.
                ReturnFunction.Selecionar(entity);
                this.Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void dgv_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // In selection mode, double-click selects; otherwise it opens management only while
            // Gerenciar is enabled.
            if (btnSelecionar.Visible)
            {
                btnSelecionar_Click(null, null);
                return;
            }

            if (btnGerenciar.Enabled)
            {
                toolStripButton1_Click(null, null);
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                using SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Planilha Excel|*.xls";
                saveFileDialog.Title = "Exportar como planilha";
                var result = saveFileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Exports items in their current order with the Exibir columns and then opens
                    // the file; cancelling the dialog does nothing.
                    ExportTools.ExportToExcel(items.Cast<object>().ToList(), Representada.Exibir.ToArray(), saveFileDialog.FileName);
                    Utils.ViewFile(saveFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao exportar.\r\n" + ex.Message);
            }
            finally { Cursor.Current = Cursors.Default; }
        }

        private void btnPdf_Click(object sender, EventArgs e)
        {
            try
            {
                using SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Documento PDF|*.pdf";
                saveFileDialog.Title = "Exportar como PDF";
                var result = saveFileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Same flow as the Excel export, with a fixed report title.
                    ExportTools.GeneratePDF(items.Cast<object>().ToList(), Representada.Exibir.ToArray(), "VENDAS REPRESENTADAS", saveFileDialog.FileName);
                    Utils.ViewFile(saveFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao exportar.\r\n" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // With fewer than two rows there is nothing to sort.
                if (items.Count > 1)
                {
                    // The direction is inferred by comparing the first and last rows in this
                    // column. If first < last, the list is taken as ascending and sorted
                    // descending, otherwise ascending. Example for Valor: first 100 and last 250
                    // give a descending sort, so the next click sees 250 and 100 and sorts
                    // ascending. Equal values give ascending.
                    bool asc = true;
                    if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime))
                    {
                        var first = (DateTime)Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        var last = (DateTime)Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        asc = first < last;
                    }
                    else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) || dgv.Columns[e.ColumnIndex].ValueType == typeof(int))
                    {
                        var first = Convert.ToDecimal(Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        var last = Convert.ToDecimal(Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        asc = first < last;
                    }
                    else
                    {
                        var first = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                        var last = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                        // Non-numeric, non-date values are compared as strings, ignoring case.
                        asc = string.Compare(first, last, StringComparison.OrdinalIgnoreCase) < 0;
                    }

                    if (asc)
                    {
                        items = items.OrderByDescending(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }
                    else
                    {
                        items = items.OrderBy(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }
                    // Rebinding resets the grid columns, so they are arranged again.
                    dgv.Bind(items);
                    Telas.OrganizarColunas(dgv, Representada.Exibir);
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
