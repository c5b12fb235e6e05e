/*
 * A Windows Forms screen for listing and managing commissions on represented sales. The filter
 * combos are filled from the data context, and Refresh turns the current filter values into one
 * query whose result is cached in items. Each toolbar action reads items or the selected grid row:
 * marking a commission paid, cancelling or reopening it changes Status and saves through the
 * shared context, then calls Refresh. The receipt, Excel and PDF actions only read data. Users
 * whose profile contains "VENDAS" get the toolbar disabled and the seller filter locked to
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalveNor.views
{
    /// <summary>
    /// Commission list form. It relies on the grid rows being bound to ComissaoRepresentada
    /// objects, because every action casts DataBoundItem to that type.
    /// </summary>
    public class ComissaoRepresentadaList : Form, ILista
    {
        /// <summary>
        /// Result of the last Refresh, later reordered by header clicks. Exports use this list, so
        /// they follow the on-screen order. It stays null until a query succeeds.
        /// </summary>
        private List<JalveNor.model.ComissaoRepresentada> items;

        public IContainer components = null;
        public DataGridView dgv;
        private GroupBox groupFiltros;
        public ToolStrip toolStrip;
        private ToolStripButton btnRecibo;
        private ToolStripButton btnLiquidar;
        private DateTimePicker dtpFim;
        private Label label9;
        private DateTimePicker dtpInicio;
        private Label label3;
        private ComboBox cmbStatus;
        private Label label26;
        private Label label1;
        private Button btnFiltrar;
        private ToolStripSeparator toolStripSeparator1;
        public ToolStripButton btnAtualizar;
        private ComboBox cmbVendedor;
        private ComboBox cmbOperadora;
        private Label label2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnExcel;
        private ToolStripButton btnPdf;
        private ToolStripButton btnCancelar;
        private ToolStripButton btnReabrir;
        private ComboBox cmbInternaExterna;
        private Label label4;
        private DateTimePicker dtpViagemFim;
        private Label label5;
        private DateTimePicker dtpViagemInicio;
        private Label label6;

        /// <summary>
        /// The setter discards its value, so assigning this property changes nothing on this form.
        /// </summary>
        public bool SelectionMode { set { } }

        public ComissaoRepresentadaList()
        {
            InitializeComponent();
            CarregarCombos();

            // ToUpper plus Contains matches both "Vendas" and "Vendas Externo" profiles. The
            // Filtrar button is outside the toolbar, so these users can still filter.
            if (Utils.UsuarioLogado.Perfil.ToUpper().Contains("VENDAS"))
            {
                toolStrip.Enabled = false;
                cmbVendedor.SelectedItem = Utils.UsuarioLogado;
                cmbVendedor.Enabled = false;
            }

            Utils.ApplyToAllTextBoxes(this);
        }

        /// <summary>
        /// Loads the type, seller and operator combos. On any database failure it shows the error
        /// and closes the form.
        /// </summary>
        private void CarregarCombos()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (cmbInternaExterna.SelectedIndex < 0)
                {
                    cmbInternaExterna.SelectedIndex = 0;
                }

                CarregarComboVendedor();

                var ops = new List<JalveNor.model.Operadora>();
                ops.Add(new JalveNor.model.Operadora() { Nome = "Todos" });

                List<JalveNor.model.Operadora> operadoras = Utils.GetContext().Operadoras
                                                    .OrderBy(op => op.Nome)
                                                    .ToList();

                ops.AddRange(operadoras);

                cmbOperadora.DataSource = ops;

                Cursor.Current = Cursors.Default;
            }

            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha na conexão do banco de dados.\r" + exc.Message);
                Close();
                return;
            }
        }

        private void CarregarComboVendedor()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                var usuarios = new List<JalveNor.model.User>();
                usuarios.Add(new JalveNor.model.User() { Nome = "Todos" });

                var query = Utils.GetContext().Users
                    .Where(u => u.Ativo);

                if (cmbInternaExterna.Text == "Internas")
                {
                    query = query.Where(v => v.Perfil == "Vendas");
                }
                else if (cmbInternaExterna.Text == "Externas")
                {
                    query = query.Where(v => v.Perfil == "Vendas Externo");
                }
                else
                {
                    query = query.Where(v => v.Perfil.Contains("Vendas"));
                }


                var vendedores = query
                    .OrderBy(u => u.Nome)
                    .ToList();

                usuarios.AddRange(vendedores);

                // Replacing the DataSource drops the previous selection, so the caller must
                // reselect if needed.
                cmbVendedor.DataSource = usuarios;

                Cursor.Current = Cursors.Default;
            }

            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha na conexão do banco de dados.\r" + exc.Message);
                Close();
                return;
            }
        }

        /// <summary>
        /// Re-runs the query with the current filters and, unlike btnAtualizar_Click_1, does not
        /// reset them.
        /// </summary>
        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// This method hides the inherited Control.Refresh, so a call made through a Control
        /// reference repaints the form instead of requerying. Exceptions are reported and leave
        /// items and the grid as they were.
        /// </summary>
        public void Refresh()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // All four date bounds compare dates only and include both ends. A commission must
                // fall inside the interval pickers, and its trip must start on or after the
                // trip-start picker and end on or before the trip-end picker, so a trip that runs
                // partly outside the window is excluded.
                var query = Utils.GetContext().ComissoesRepresentadas
                                .Where(c => c.Data.Date >= dtpInicio.Value.Date && c.Data.Date <= dtpFim.Value.Date
                                            && c.VendaRepresentada.DataViagem.Date >= dtpViagemInicio.Value.Date 
                                            && c.VendaRepresentada.DataFimViagem.Date <= dtpViagemFim.Value.Date);

                // The lambdas capture the controls themselves, so their values are read when
                // ToList runs, not when Where is called.
                if (cmbStatus.Text != "Todos")
                {
                    query = query.Where(c => c.Status == cmbStatus.Text);
                }

                if (cmbVendedor.Text != "Todos")
                {
                    query = query.Where(c => c.Vendedor.Id == ((JalveNor.model.User)cmbVendedor.SelectedItem).Id);
                }

                if (cmbOperadora.Text != "Todos")
                {
                    query = query.Where(c => c.VendaRepresentada.Operadora.Id == ((JalveNor.model.Operadora)cmbOperadora.SelectedItem).Id);
                }

                if (cmbInternaExterna.Text == "Internas")
                {
                    query = query.Where(c => !c.Externa);
                }

                if (cmbInternaExterna.Text == "Externas")
                {
                    query = query.Where(c => c.Externa);
                }


                // Materialising the query here gives the header sort and the exports a stable
                // in-memory list.
                items = query.ToList();

                dgv.Bind(items, true);
                Telas.OrganizarColunas(dgv, JalveNor.model.ComissaoRepresentada.Exibir, true, false);
            }
            catch (Exception exc)
            {
                Utils.Erro("Falha ao executar operação.\r" + exc.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// On load, the sales-user lock is applied again after the combos exist, then the filters
        /// are reset and the grid is filled.
        /// </summary>
        private void MasterList_Load(object sender, EventArgs e)
        {
            if (Utils.UsuarioLogado.Perfil.ToUpper().Contains("VENDAS"))
            {
                toolStrip.Enabled = false;
                // The user is selected only if the seller list holds an entry equal to the
                // logged-in user object.
                cmbVendedor.SelectedItem = Utils.UsuarioLogado;
                cmbVendedor.Enabled = false;
            }

            btnAtualizar_Click_1(null, null);
        }

        /// <summary>
        /// While the seller combo is locked, it is not reloaded, because replacing its DataSource
        /// would lose the forced selection.
        /// </summary>
        private void cmbInternaExterna_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbVendedor.Enabled)
                CarregarComboVendedor();
        }

        /// <summary>
        /// Resets every filter to its default and requeries. The seller is reset only when
        /// unlocked, so sales users keep their own filter.
        /// </summary>
        private void btnAtualizar_Click_1(object sender, EventArgs e)
        {
            // Setting Text on a DropDownList combo selects the matching item. If this changes the
            // type, SelectedIndexChanged reloads the sellers.
            cmbInternaExterna.Text = "Todos";
            if (cmbVendedor.Enabled)
                cmbVendedor.Text = "Todos";
            cmbStatus.Text = "Todos";
            cmbOperadora.Text = "Todos";
            // By default, only commissions dated today are shown.
            dtpInicio.Value = DateTime.Now;
            dtpFim.Value = DateTime.Now;
            // The trip window runs from the first day of the current month to 31 December of the
            // next year. For example, in March it covers March 1 up to the end of the following
            // year.
            dtpViagemInicio.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpViagemFim.Value = new DateTime(DateTime.Now.Year + 1, 12, 31);
            Refresh();
        }

        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Marks the chosen commission as paid. Only "Paga" is refused here, so a cancelled
        /// commission can go straight to paid.
        /// </summary>
        private void btnLiquidar_Click(object sender, EventArgs e)
        {
            try
            {
                JalveNor.model.ComissaoRepresentada item;
                // The current row is preferred, and the first selected row is the fallback. The
                // grid allows a single full-row selection, so both normally point to the same
                // item.
                if (dgv.CurrentRow != null)
                {
                    item = (JalveNor.model.ComissaoRepresentada)dgv.CurrentRow.DataBoundItem;
                }

                else if (dgv.SelectedRows.Count > 0)
                {
                    item = (JalveNor.model.ComissaoRepresentada)dgv.SelectedRows[0].DataBoundItem;
                }

                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                if (item.Status == "Paga")
                {
                    Utils.Alert("Comissão já paga.");
                    return;
                }

                if (!Utils.Confirm("Confirma o pagamento dessa comissão?"))
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                // The object is the grid's bound instance. The save only persists it if
                // Utils.GetContext returns the context that loaded it.
                item.Status = "Paga";
                Utils.GetContext().SaveChanges();

                Cursor.Current = Cursors.Default;
                Refresh();
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + exc.Message);
            }
        }

        /// <summary>
        /// Builds an HTML receipt for a paid commission, converts it to a PDF file through
        /// HTMLReports and opens that file.
        /// </summary>
        private void btnRecibo_Click(object sender, EventArgs e)
        {
            try
            {
                JalveNor.model.ComissaoRepresentada item;
                if (dgv.CurrentRow != null)
                {
                    item = (JalveNor.model.ComissaoRepresentada)dgv.CurrentRow.DataBoundItem;
                }

                else if (dgv.SelectedRows.Count > 0)
                {
                    item = (JalveNor.model.ComissaoRepresentada)dgv.SelectedRows[0].DataBoundItem;
                }

                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                if (item.Status != "Paga")
                {
                    Utils.Alert("A comissão precisa estar paga.");
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                // The string is verbatim and interpolated, so CSS braces are doubled to stay
                // literal. The sale title and notes are HTML-encoded. The configuration values and
                // the formatted amounts are inserted as they are. A null Obs makes Length throw,
                // which ends in the error message below.
                string arquivoPdf = HTMLReports.HTML2PDFFile(
                    $@"
                                <!DOCTYPE html>
                                <html lang='pt-BR'>
                                <head>
                                    <meta charset='UTF-8'>
                                    <meta name='viewport' content='width=device-width, initial-scale=1.0'>
                                    <title>Recibo</title>
                                    <style>
                                        body {{
                                            font-family: Arial, sans-serif;
                                            margin: 20px;
                                        }}
                                        .recibo {{
                                            border: 1px solid #000;
                                            padding: 20px;
                                            max-width: 600px;
                                            margin: 0 auto;
                                        }}
                                        .recibo h1 {{
                                            text-align: center;
                                        }}
                                        .recibo p {{
                                            line-height: 1.6;
                                        }}
                                        .recibo .assinatura {{
                                            margin-top: 50px;
                                        }}
                                    </style>
                                </head>
                                <body>
                                    <div class='recibo'>
                                        <h1>RECIBO</h1>
                                        <p>Recebi de <strong>{Utils.GetConfig("RAZAO_SOCIAL", false)}</strong> a quantia de <strong>{Utils.FormatarMoeda(item.Valor)}</strong> ({Utils.EscreverValorPorExtenso(item.Valor)}), referente à Comissão da venda representada {item.Id.ToString()}- {System.Net.WebUtility.HtmlEncode(item.VendaTitulo)}.</p>
                                        <p>Observações: {System.Net.WebUtility.HtmlEncode(item.Obs.Length > 0 ? item.Obs : "Nada consta.")}</p>
                                        <p>{Utils.GetConfig("END_CIDADE", false)}-{Utils.GetConfig("END_UF", false)}, {DateTime.Today.ToString("dd/MM/yyyy")}</p>
                                        <div class='assinatura'>
                                            <p>Assinatura do recebedor: ______________________________</p>
                                        </div>
                                    </div>
                                </body>
                                </html>
                                ", true
                );

                Utils.ViewFile(arquivoPdf);
            }
            catch (Exception exc)
            {
                // The cursor is reset here and again in finally, so it is restored whichever path
                // ends the method.
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao gerar recibo.\r" + exc.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Exports the cached list, in its current order, with the columns named in
        /// ComissaoRepresentada.Exibir. If no query has filled items, the null list throws and the
        /// failure is reported.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sv = new SaveFileDialog();
                sv.Filter = "Planilha Excel|*.xls";
                sv.Title = "Exportar como planilha";
                if (sv.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ExportTools.ExportToExcel(items.Cast<object>().ToList(), JalveNor.model.ComissaoRepresentada.Exibir.ToArray(), sv.FileName);
                    Utils.ViewFile(sv.FileName);
                }
            }
            catch (Exception exc)
            {
                Utils.Erro("Falha ao exportar.\r\n" + exc.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Works like the Excel export but produces a PDF titled "COMISSÕES" through
        /// ExportTools.GeneratePDF.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sv = new SaveFileDialog();
                sv.Filter = "Documento PDF|*.pdf";
                sv.Title = "Exportar como PDF";
                if (sv.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ExportTools.GeneratePDF(items.Cast<object>().ToList(), JalveNor.model.ComissaoRepresentada.Exibir.ToArray(), "COMISSÕES", sv.FileName, true);
                    Utils.ViewFile(sv.FileName);
                }
            }
            catch (Exception exc)
            {
                Utils.Erro("Falha ao exportar.\r\n" + exc.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancels the selected commission after confirmation and a non-empty justification. A
        /// record of the action is appended to Obs.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                JalveNor.model.ComissaoRepresentada item;
                if (dgv.CurrentRow != null)
                {
                    item = (JalveNor.model.ComissaoRepresentada)dgv.CurrentRow.DataBoundItem;
                }

                else if (dgv.SelectedRows.Count > 0)
                {
                    item = (JalveNor.model.ComissaoRepresentada)dgv.SelectedRows[0].DataBoundItem;
                }

                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                if (item.Status == "Cancelada")
                {
                    Utils.Alert("Comissão já cancelada.");
                    return;
                }

                if (!Utils.Confirm("Confirma o cancelamento dessa comissão?"))
                {
                    return;
                }

                var justificativa = Telas.ShowInputDialog("Justifique:");
                if (justificativa.Length <= 0)
                {
                    Utils.Alert("Prrencha a justificativa.");
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                // For example, if user Ana cancels with the justification "erro", the text reads
                // "Cancelada em", then the day and time in dd/MM/yyyy HH:mm, then "por Ana
                // Justificativa: erro".
                string cancelamento = $"Cancelada em {DateTime.Now:dd/MM/yyyy HH:mm} por {Utils.UsuarioLogado.Nome} Justificativa: {justificativa}";
                // A comma separator is added only when Obs already has text. For example, "abc"
                // becomes "abc, Cancelada em …".
                item.Obs += (item.Obs.Length > 0 ? ", " : "") + cancelamento;
                item.Status = "Cancelada";
                Utils.GetContext().SaveChanges();

                Cursor.Current = Cursors.Default;
                Refresh();
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + exc.Message);
            }
        }

        /// <summary>
        /// Sets a paid or cancelled commission back to "Pendente". It requires the same
        /// confirmation and justification as cancelling, and the record is appended to Obs the same
        /// way.
        /// </summary>
        private void btnReabrir_Click(object sender, EventArgs e)
        {
            try
            {
                JalveNor.model.ComissaoRepresentada item;
                if (dgv.CurrentRow != null)
                {
                    item = (JalveNor.model.ComissaoRepresentada)dgv.CurrentRow.DataBoundItem;
                }

                else if (dgv.SelectedRows.Count > 0)
                {
                    item = (JalveNor.model.ComissaoRepresentada)dgv.SelectedRows[0].DataBoundItem;
                }

                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                if (item.Status == "Pendente")
                {
                    Utils.Alert("Comissão já está pendente.");
                    return;
                }

                if (!Utils.Confirm("Confirma a reabertura dessa comissão?"))
                {
                    return;
                }

                var justificativa = Telas.ShowInputDialog("Justifique:");
                if (justificativa.Length <= 0)
                {
                    Utils.Alert("Prrencha a justificativa.");
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                string reabertura = $"Reaberta em {DateTime.Now:dd/MM/yyyy HH:mm} por {Utils.UsuarioLogado.Nome} Justificativa: {justificativa}";
                item.Obs += (item.Obs.Length > 0 ? ", " : "") + reabertura;
                item.Status = "Pendente";
                Utils.GetContext().SaveChanges();

                Cursor.Current = Cursors.Default;
                Refresh();
            }
            catch (Exception exc)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + exc.Message);
            }
        }

        /// <summary>
        /// Sorts the cached list by the clicked column and toggles the direction. If the first
        /// item's value is less than the last item's, the list is taken to be ascending and is
        /// re-sorted descending. Otherwise, including equal values, it is sorted ascending. With
        /// zero or one item nothing happens, and any exception leaves the grid unchanged.
        /// </summary>
        private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (items.Count > 1)
                {
                    bool ordenarAscendente = true;

                    // Dates and numbers are compared as typed values. Everything else is compared
                    // through ToString.
                    if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime))
                    {
                        DateTime menorData = (DateTime)Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        DateTime maiorData = (DateTime)Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);

                        ordenarAscendente = menorData < maiorData;
                    }
                    else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) || dgv.Columns[e.ColumnIndex].ValueType == typeof(int))
                    {
                        decimal menorValor = Convert.ToDecimal(Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        decimal maiorValor = Convert.ToDecimal(Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName));

                        ordenarAscendente = menorValor < maiorValor;
                    }
                    else
                    {
                        string menorValorString = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                        string maiorValorString = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();

                        // Currency text is normalised before comparing. For example, "R$ 1.234,56"
                        // loses "R$" and the dot, and its comma becomes a point, giving "1234.56".
                        // Both ends go through the same steps, so they are compared on the same
                        // basis.
                        if (menorValorString.Length > 2 && menorValorString.StartsWith("R$"))
                        {
                            decimal menorValorDecimal = decimal.Parse(menorValorString.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            decimal maiorValorDecimal = decimal.Parse(maiorValorString.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());

                            ordenarAscendente = menorValorDecimal < maiorValorDecimal;
                        }
                        else
                        {
                            // Plain text is compared ordinally and without regard to case.
                            ordenarAscendente = String.Compare(menorValorString, maiorValorString, StringComparison.OrdinalIgnoreCase) < 0;
                        }
                    }

                    if (ordenarAscendente)
                    {
                        // The sort key is the raw property value as object, so the default
                        // comparer needs those values to be mutually comparable. Otherwise the
                        // sort throws and the catch below returns silently.
                        items =
                            items.OrderByDescending(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }
                    else
                    {
                        items =
                            items.OrderBy(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }

                    dgv.Bind(items, true);
                    Telas.OrganizarColunas(dgv, JalveNor.model.ComissaoRepresentada.Exibir, true, false);
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Disposes the designer container, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the filter group, toolbar and read-only single-row grid, and wires
        /// every event handler used by this form. The fixed items in the type and status combos are
        /// the exact strings that CarregarComboVendedor, Refresh and the status checks compare
        /// against. The refresh button runs btnAtualizar_Click_1, which resets the filters, and the
        /// form's Load event runs MasterList_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ComissaoRepresentadaList));
            dgv = new DataGridView();
            groupFiltros = new GroupBox();
            dtpViagemFim = new DateTimePicker();
            label5 = new Label();
            dtpViagemInicio = new DateTimePicker();
            label6 = new Label();
            cmbInternaExterna = new ComboBox();
            label4 = new Label();
            cmbOperadora = new ComboBox();
            label2 = new Label();
            cmbVendedor = new ComboBox();
            btnFiltrar = new Button();
            label1 = new Label();
            cmbStatus = new ComboBox();
            label26 = new Label();
            dtpFim = new DateTimePicker();
            label9 = new Label();
            dtpInicio = new DateTimePicker();
            label3 = new Label();
            toolStrip = new ToolStrip();
            btnLiquidar = new ToolStripButton();
            btnCancelar = new ToolStripButton();
            btnReabrir = new ToolStripButton();
            btnRecibo = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            btnAtualizar = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            btnExcel = new ToolStripButton();
            btnPdf = new ToolStripButton();
            ((ISupportInitialize)dgv).BeginInit();
            groupFiltros.SuspendLayout();
            toolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // dgv
            // 
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Location = new Point(12, 113);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new Size(1080, 412);
            dgv.TabIndex = 1;
            dgv.ColumnHeaderMouseClick += dgv_ColumnHeaderMouseClick;
            // 
            // groupFiltros
            // 
            groupFiltros.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupFiltros.Controls.Add(dtpViagemFim);
            groupFiltros.Controls.Add(label5);
            groupFiltros.Controls.Add(dtpViagemInicio);
            groupFiltros.Controls.Add(label6);
            groupFiltros.Controls.Add(cmbInternaExterna);
            groupFiltros.Controls.Add(label4);
            groupFiltros.Controls.Add(cmbOperadora);
            groupFiltros.Controls.Add(label2);
            groupFiltros.Controls.Add(cmbVendedor);
            groupFiltros.Controls.Add(btnFiltrar);
            groupFiltros.Controls.Add(label1);
            groupFiltros.Controls.Add(cmbStatus);
            groupFiltros.Controls.Add(label26);
            groupFiltros.Controls.Add(dtpFim);
            groupFiltros.Controls.Add(label9);
            groupFiltros.Controls.Add(dtpInicio);
            groupFiltros.Controls.Add(label3);
            groupFiltros.Location = new Point(12, 28);
            groupFiltros.Name = "groupFiltros";
            groupFiltros.Size = new Size(1080, 79);
            groupFiltros.TabIndex = 126;
            groupFiltros.TabStop = false;
            groupFiltros.Text = "Filtros";
            // 
            // dtpViagemFim
            // 
            dtpViagemFim.Format = DateTimePickerFormat.Short;
            dtpViagemFim.Location = new Point(509, 47);
            dtpViagemFim.Name = "dtpViagemFim";
            dtpViagemFim.Size = new Size(81, 23);
            dtpViagemFim.TabIndex = 65;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(509, 28);
            label5.Name = "label5";
            label5.Size = new Size(68, 15);
            label5.TabIndex = 66;
            label5.Text = "Viagem fim";
            // 
            // dtpViagemInicio
            // 
            dtpViagemInicio.Format = DateTimePickerFormat.Short;
            dtpViagemInicio.Location = new Point(422, 47);
            dtpViagemInicio.Name = "dtpViagemInicio";
            dtpViagemInicio.Size = new Size(81, 23);
            dtpViagemInicio.TabIndex = 64;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(422, 28);
            label6.Name = "label6";
            label6.Size = new Size(79, 15);
            label6.TabIndex = 63;
            label6.Text = "Viagem início";
            // 
            // cmbInternaExterna
            // 
            cmbInternaExterna.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbInternaExterna.FormattingEnabled = true;
            cmbInternaExterna.Items.AddRange(new object[] { "Todos", "Internas", "Externas" });
            cmbInternaExterna.Location = new Point(291, 47);
            cmbInternaExterna.Name = "cmbInternaExterna";
            cmbInternaExterna.Size = new Size(125, 23);
            cmbInternaExterna.TabIndex = 61;
            cmbInternaExterna.SelectedIndexChanged += cmbInternaExterna_SelectedIndexChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(291, 28);
            label4.Name = "label4";
            label4.Size = new Size(30, 15);
            label4.TabIndex = 62;
            label4.Text = "Tipo";
            // 
            // cmbOperadora
            // 
            cmbOperadora.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmbOperadora.DisplayMember = "Nome";
            cmbOperadora.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOperadora.FormattingEnabled = true;
            cmbOperadora.Location = new Point(762, 47);
            cmbOperadora.Name = "cmbOperadora";
            cmbOperadora.Size = new Size(235, 23);
            cmbOperadora.TabIndex = 60;
            cmbOperadora.ValueMember = "Id";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(762, 28);
            label2.Name = "label2";
            label2.Size = new Size(63, 15);
            label2.TabIndex = 59;
            label2.Text = "Operadora";
            // 
            // cmbVendedor
            // 
            cmbVendedor.DisplayMember = "Nome";
            cmbVendedor.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbVendedor.FormattingEnabled = true;
            cmbVendedor.Location = new Point(596, 47);
            cmbVendedor.Name = "cmbVendedor";
            cmbVendedor.Size = new Size(160, 23);
            cmbVendedor.TabIndex = 58;
            cmbVendedor.ValueMember = "Id";
            // 
            // btnFiltrar
            // 
            btnFiltrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFiltrar.Image = Properties.Resources.zoom;
            btnFiltrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnFiltrar.Location = new Point(1003, 46);
            btnFiltrar.Name = "btnFiltrar";
            btnFiltrar.Size = new Size(66, 25);
            btnFiltrar.TabIndex = 57;
            btnFiltrar.Text = "Filtrar";
            btnFiltrar.TextAlign = ContentAlignment.MiddleRight;
            btnFiltrar.UseVisualStyleBackColor = true;
            btnFiltrar.Click += btnFiltrar_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(596, 28);
            label1.Name = "label1";
            label1.Size = new Size(57, 15);
            label1.TabIndex = 56;
            label1.Text = "Vendedor";
            // 
            // cmbStatus
            // 
            cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStatus.FormattingEnabled = true;
            cmbStatus.Items.AddRange(new object[] { "Todos", "Pendente", "Paga", "Cancelada" });
            cmbStatus.Location = new Point(185, 47);
            cmbStatus.Name = "cmbStatus";
            cmbStatus.Size = new Size(100, 23);
            cmbStatus.TabIndex = 53;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new Point(185, 28);
            label26.Name = "label26";
            label26.Size = new Size(39, 15);
            label26.TabIndex = 54;
            label26.Text = "Status";
            // 
            // dtpFim
            // 
            dtpFim.Format = DateTimePickerFormat.Short;
            dtpFim.Location = new Point(98, 47);
            dtpFim.Name = "dtpFim";
            dtpFim.Size = new Size(81, 23);
            dtpFim.TabIndex = 14;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(98, 28);
            label9.Name = "label9";
            label9.Size = new Size(74, 15);
            label9.TabIndex = 15;
            label9.Text = "Intervalo fim";
            // 
            // dtpInicio
            // 
            dtpInicio.Format = DateTimePickerFormat.Short;
            dtpInicio.Location = new Point(11, 47);
            dtpInicio.Name = "dtpInicio";
            dtpInicio.Size = new Size(81, 23);
            dtpInicio.TabIndex = 13;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(11, 28);
            label3.Name = "label3";
            label3.Size = new Size(85, 15);
            label3.TabIndex = 12;
            label3.Text = "Intervalo início";
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new ToolStripItem[] { btnLiquidar, btnCancelar, btnReabrir, btnRecibo, toolStripSeparator1, btnAtualizar, toolStripSeparator2, btnExcel, btnPdf });
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new Size(1104, 25);
            toolStrip.TabIndex = 127;
            toolStrip.Text = "toolStrip";
            // 
            // btnLiquidar
            // 
            btnLiquidar.Image = Properties.Resources.accept;
            btnLiquidar.ImageTransparentColor = Color.Magenta;
            btnLiquidar.Name = "btnLiquidar";
            btnLiquidar.Size = new Size(127, 22);
            btnLiquidar.Text = "Marcar como paga";
            btnLiquidar.Click += btnLiquidar_Click;
            // 
            // btnCancelar
            // 
            btnCancelar.Image = Properties.Resources.delete;
            btnCancelar.ImageTransparentColor = Color.Magenta;
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(73, 22);
            btnCancelar.Text = "Cancelar";
            btnCancelar.Click += btnCancelar_Click;
            // 
            // btnReabrir
            // 
            btnReabrir.Image = Properties.Resources.arrow_undo;
            btnReabrir.ImageTransparentColor = Color.Magenta;
            btnReabrir.Name = "btnReabrir";
            btnReabrir.Size = new Size(64, 22);
            btnReabrir.Text = "Reabrir";
            btnReabrir.Click += btnReabrir_Click;
            // 
            // btnRecibo
            // 
            btnRecibo.Image = Properties.Resources.page_white_text;
            btnRecibo.ImageTransparentColor = Color.Magenta;
            btnRecibo.Name = "btnRecibo";
            btnRecibo.Size = new Size(94, 22);
            btnRecibo.Text = "Emitir recibo";
            btnRecibo.Click += btnRecibo_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // btnAtualizar
            // 
            btnAtualizar.Image = (Image)resources.GetObject("btnAtualizar.Image");
            btnAtualizar.ImageTransparentColor = Color.Magenta;
            btnAtualizar.Name = "btnAtualizar";
            btnAtualizar.Size = new Size(73, 22);
            btnAtualizar.Text = "Atualizar";
            btnAtualizar.Click += btnAtualizar_Click_1;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            // 
            // btnExcel
            // 
            btnExcel.Image = Properties.Resources.page_white_excel;
            btnExcel.ImageTransparentColor = Color.Magenta;
            btnExcel.Name = "btnExcel";
            btnExcel.Size = new Size(85, 22);
            btnExcel.Text = "Gerar Excel";
            btnExcel.Click += btnExcel_Click;
            // 
            // btnPdf
            // 
            btnPdf.Image = Properties.Resources.page_white_acrobat;
            btnPdf.ImageTransparentColor = Color.Magenta;
            btnPdf.Name = "btnPdf";
            btnPdf.Size = new Size(79, 22);
            btnPdf.Text = "Gerar PDF";
            btnPdf.Click += btnPdf_Click;
            // 
            // ComissaoRepresentadaList
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1104, 537);
            Controls.Add(toolStrip);
            Controls.Add(groupFiltros);
            Controls.Add(dgv);
            Name = "ComissaoRepresentadaList";
            ShowIcon = false;
            Text = "Comissões de venda representada";
            Load += MasterList_Load;
            ((ISupportInitialize)dgv).EndInit();
            groupFiltros.ResumeLayout(false);
            groupFiltros.PerformLayout();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
