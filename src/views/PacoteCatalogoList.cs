/*
 * Lists Pacote records from the data context in a read-only grid, filtered by title,
 * departure-date range and status, and can hand a chosen record back to a caller. On load, Refresh
 * fills the grid with active records only when HEAVYLIST_AUTOLOAD is enabled; otherwise the grid
 * stays empty until Buscar is pressed. The date boxes are filled through a calendar dialog into
 * filtroInicio and filtroFim, which the search query reads. The shared items list is replaced by
 * each load or search, reordered by header clicks and rebound to the grid. Setting SelectionMode
 * shows Selecionar, which passes the current row to ReturnFunction and closes the form.
 */
using JalveNor.model;
using JalveNor.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace JalveNor.views
{
    public class PacoteCatalogoList : Form, ILista
    {
        /// <summary>
        /// InitializeComponent must run first because it creates the controls whose minimum sizes
        /// are set next.
        /// </summary>
        public PacoteCatalogoList()
        {
            InitializeComponent();
            // Mono sizes a ToolStripTextBox by its text box's preferred width (none when empty): keep the designed widths.
            txtTitulo.TextBox.MinimumSize = new System.Drawing.Size(200, 0);
            // The chained assignment gives both date boxes the same 100-pixel minimum width.
            txtInicio.TextBox.MinimumSize = txtFim.TextBox.MinimumSize = new System.Drawing.Size(100, 0);

            //Configuração de estilo a ser aplicado nas textbox deste Form.
            Utils.ApplyToAllTextBoxes(this);
        }

        /// <summary>
        /// Write-only: it shows or hides Selecionar, and that visibility also decides whether a
        /// double-click on a cell selects the row.
        /// </summary>
        public bool SelectionMode
        {
            set
            {
                btnSelecionar.Visible = value;
            }
        }

        /// <summary>
        /// Null until Refresh loads data or a search runs. A header click before then fails inside
        /// the sort handler, whose empty catch swallows the exception.
        /// </summary>
        private List<Pacote> items;
        /// <summary>
        /// MinValue and MaxValue mean the range is open on that side, so an empty date box filters
        /// nothing.
        /// </summary>
        private DateTime filtroInicio = DateTime.MinValue;
        private DateTime filtroFim = DateTime.MaxValue;
        /// <summary>
        /// Must be set by the caller before Selecionar is used. If it is null, the call throws and
        /// the error handler shows the failure.
        /// </summary>
        public ISelector ReturnFunction;

        public System.ComponentModel.IContainer components;
        public DataGridView dgv;
        public ToolStrip toolStrip;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox txtTitulo;
        private ToolStripLabel toolStripLabel3;
        private ToolStripTextBox txtInicio;
        private ToolStripLabel toolStripLabel4;
        private ToolStripTextBox txtFim;
        private ToolStripLabel toolStripLabel5;
        private ToolStripComboBox cmbStatus;
        private ToolStripButton btnFiltrar;
        private ToolStripLabel toolStripLabel7;
        private ToolStripLabel toolStripLabel6;
        private ToolStripLabel toolStripLabel8;
        private ToolStripButton btnSelecionar;
        private ToolStripSeparator toolStripSeparator2;
        public ToolStripButton btnDetalhes;

        /// <summary>
        /// Resets every filter and loads only packages whose status is Ativo, but only when the
        /// config value converts to true. The default false leaves the grid untouched.
        /// </summary>
        public void Refresh()
        {
            try
            {
                if (Convert.ToBoolean(Utils.GetConfig("HEAVYLIST_AUTOLOAD", false)))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    txtTitulo.Text = "";
                    txtInicio.Text = "";
                    txtFim.Text = "";
                    filtroInicio = DateTime.MinValue;
                    filtroFim = DateTime.MaxValue;
                    cmbStatus.Text = "Ativo";
                    // The lambda reads cmbStatus.Text when ToList runs, so the Text assignment
                    // just above is what selects "Ativo".
                    items = Utils.GetContext().Pacotes.Where(p => p.Status == cmbStatus.Text).ToList();
                    DataGridViewExtensions.Bind<Pacote>(dgv, items, true);
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                // Runs whether or not autoload happened, so the cursor is always restored.
                Cursor.Current = Cursors.Default;
            }
        }
        private void MasterList_Load(object sender, EventArgs e)
        {
            Refresh();
        }

        private void txtInicio_Click(object sender, EventArgs e)
        {
            try
            {
                // The calendar opens on today's date. Taking .Date drops the time part, so the
                // lower bound includes the whole chosen day.
                filtroInicio = Telas.ShowCalendarControl(DateTime.Now).Date;
                txtInicio.Text = filtroInicio.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao configrar data.\r" + ex.Message);
            }
        }

        private void txtInicio_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace or Delete clears the bound back to MinValue. Any other key opens the
                // calendar instead of editing the text directly.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    filtroInicio = DateTime.MinValue;
                    txtInicio.Text = "";
                }
                else
                {
                    filtroInicio = Telas.ShowCalendarControl(DateTime.Now).Date;
                    txtInicio.Text = filtroInicio.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao configurar data.\r" + ex.Message);
            }
        }

        private void txtFim_Click(object sender, EventArgs e)
        {
            try
            {
                filtroFim = Telas.ShowCalendarControl(DateTime.Now).Date;
                txtFim.Text = filtroFim.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao configurar data.\r" + ex.Message);
            }
        }

        private void txtFim_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Same as the start box: clearing restores MaxValue, and any other key picks a
                // date through the calendar.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    filtroFim = DateTime.MaxValue;
                    txtFim.Text = "";
                }
                else
                {
                    filtroFim = Telas.ShowCalendarControl(DateTime.Now).Date;
                    txtFim.Text = filtroFim.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao configurar data.\r" + ex.Message);
            }
        }
        /// <summary>
        /// Both date bounds are inclusive on whole days. For example, a start of 10/03 and an end
        /// of 15/03 keep departures from the 10th through the 15th at any hour, because both sides
        /// compare .Date.
        /// </summary>
        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (cmbStatus.Text == "Todos")
                {
                    items = Utils.GetContext().Pacotes
                        .Where(p => p.Titulo.Contains(txtTitulo.Text)
                        && p.DataPartida.Date >= filtroInicio.Date
                        && p.DataPartida.Date <= filtroFim.Date)
                        .ToList();
                }
                else
                {
                    items = Utils.GetContext().Pacotes
                        .Where(p => p.Titulo.Contains(txtTitulo.Text)
                        && p.DataPartida.Date >= filtroInicio.Date
                        && p.DataPartida.Date <= filtroFim.Date
                        && p.Status == cmbStatus.Text)
                        .ToList();
                }
                DataGridViewExtensions.Bind<Pacote>(dgv, items, true);
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao carregar dados.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// The current row is tried first, with the selected rows as a fallback. MultiSelect is
        /// off, so at most one row is selected.
        /// </summary>
        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                Pacote item = null;

                if (dgv.CurrentRow != null)
                {
                    item = (Pacote)dgv.CurrentRow.DataBoundItem;
                }
                else if (dgv.SelectedRows.Count > 0)
                {
                    item = (Pacote)dgv.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um pacote na lista.");
                    return;
                }

                this.ReturnFunction.Selecionar(item);
                // The form closes only after the callback returns. If the callback throws, the
                // catch shows an error and the form stays open.
                this.Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        /// <summary>
        /// Finds the package the same way as Selecionar, but without a try/catch. Any exception
        /// from the details dialog propagates to the caller.
        /// </summary>
        private void btnDetalhes_Click(object sender, EventArgs e)
        {
            Pacote pacote = null;
            if (dgv.CurrentRow != null)
            {
                pacote = (Pacote)dgv.CurrentRow.DataBoundItem;
            }
            else if (dgv.SelectedRows.Count > 0)
            {
                pacote = (Pacote)dgv.SelectedRows[0].DataBoundItem;
            }
            else
            {
                Utils.Alert("Selecione um pacote na lista.");
                return;
            }
            PacoteCatalogoForm frm = new(pacote);
            frm.ShowDialog();
            // ShowDialog blocks until the details form closes, and only then is it disposed.
            frm.Dispose();
        }
        private void dgv_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (btnSelecionar.Visible)
            {
                // Reuses the Selecionar handler, which ignores its sender and args, so passing
                // nulls is enough.
                btnSelecionar_Click(null, null);
            }
        }

        /// <summary>
        /// Chooses the sort direction by comparing the clicked column's value in the first and last
        /// items. If first is below last, the list counts as ascending and is re-sorted descending.
        /// Otherwise it is sorted ascending. For example, with values 5 first and 20 last, it sorts
        /// descending.
        /// </summary>
        private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // With zero or one item there is nothing to reorder.
                if (items.Count > 1)
                {
                    bool ordenacao = true;

                    if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime))
                    {
                        DateTime ordemInicio = (DateTime)Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        DateTime ordemFim = (DateTime)Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);

                        ordenacao = ordemInicio < ordemFim;
                    }
                    else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) ||
                             dgv.Columns[e.ColumnIndex].ValueType == typeof(int))
                    {
                        decimal ordemInicio = Convert.ToDecimal(Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        decimal ordemFim = Convert.ToDecimal(Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName));

                        ordenacao = ordemInicio < ordemFim;
                    }
                    else
                    {
                        string ordemInicio = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                        string ordemFim = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();

                        if (
                            ordemInicio.Length > 2 &&
                            ordemInicio.Substring(0, 2) == "R$")
                        {
                            // Text starting with "R$" is treated as currency for this comparison.
                            // For example, "R$ 1.234,56" loses the prefix and the dot, and the
                            // comma becomes a dot, giving "1234.56" before parsing.
                            decimal ordemInicioD = decimal.Parse(ordemInicio.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            decimal ordemFimD = decimal.Parse(ordemFim.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            ordenacao = ordemInicioD < ordemFimD;
                        }
                        else
                        {
                            // Other text compares ordinally without regard to case. This only
                            // picks the direction; the actual sort below uses the raw property
                            // values.
                            ordenacao = string.Compare(ordemInicio, ordemFim, StringComparison.OrdinalIgnoreCase) < 0;
                        }
                    }

                    if (ordenacao)
                    {
                        // Sorts on the raw property object read by reflection through
                        // ObterValorPropriedade, using the default comparer for that value's type.
                        items = items.OrderByDescending(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }
                    else
                    {
                        items = items.OrderBy(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }

                    // Rebinding with the reordered list is what makes the new order appear in the
                    // grid.
                    DataGridViewExtensions.Bind<Pacote>(dgv, items, true);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Releases the designer container's components before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two toolstrips and the grid and wires their events. Selecionar starts hidden.
        /// The grid is read-only with full-row single selection, so CurrentRow is the chosen
        /// package. The status combo is a drop-down list, so its Text is one of the listed values
        /// once set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PacoteCatalogoList));
            toolStrip = new ToolStrip();
            btnDetalhes = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            btnSelecionar = new ToolStripButton();
            dgv = new DataGridView();
            toolStrip1 = new ToolStrip();
            toolStripLabel1 = new ToolStripLabel();
            txtTitulo = new ToolStripTextBox();
            toolStripLabel7 = new ToolStripLabel();
            toolStripLabel3 = new ToolStripLabel();
            txtInicio = new ToolStripTextBox();
            toolStripLabel4 = new ToolStripLabel();
            txtFim = new ToolStripTextBox();
            toolStripLabel6 = new ToolStripLabel();
            toolStripLabel5 = new ToolStripLabel();
            cmbStatus = new ToolStripComboBox();
            toolStripLabel8 = new ToolStripLabel();
            btnFiltrar = new ToolStripButton();
            toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new ToolStripItem[] { btnDetalhes, toolStripSeparator2, btnSelecionar });
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(846, 25);
            toolStrip.TabIndex = 0;
            toolStrip.Text = "toolStrip1";
            // 
            // btnDetalhes
            // 
            btnDetalhes.Image = Resources.color_swatch;
            btnDetalhes.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnDetalhes.Name = "btnDetalhes";
            btnDetalhes.Size = new System.Drawing.Size(123, 22);
            btnDetalhes.Text = "Visualizar detalhes";
            btnDetalhes.Click += btnDetalhes_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnSelecionar
            // 
            btnSelecionar.Image = (System.Drawing.Image)resources.GetObject("btnSelecionar.Image");
            btnSelecionar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnSelecionar.Name = "btnSelecionar";
            btnSelecionar.Size = new System.Drawing.Size(81, 22);
            btnSelecionar.Text = "Selecionar";
            btnSelecionar.Visible = false;
            btnSelecionar.Click += btnSelecionar_Click;
            // 
            // dgv
            // 
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Location = new System.Drawing.Point(12, 53);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new System.Drawing.Size(822, 398);
            dgv.TabIndex = 1;
            dgv.CellContentDoubleClick += dgv_CellContentDoubleClick;
            dgv.ColumnHeaderMouseClick += dgv_ColumnHeaderMouseClick;
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripLabel1, txtTitulo, toolStripLabel7, toolStripLabel3, txtInicio, toolStripLabel4, txtFim, toolStripLabel6, toolStripLabel5, cmbStatus, toolStripLabel8, btnFiltrar });
            toolStrip1.Location = new System.Drawing.Point(0, 25);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(846, 25);
            toolStrip1.TabIndex = 3;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new System.Drawing.Size(40, 22);
            toolStripLabel1.Text = "Título:";
            // 
            // txtTitulo
            // 
            txtTitulo.Name = "txtTitulo";
            txtTitulo.Size = new System.Drawing.Size(200, 25);
            // 
            // toolStripLabel7
            // 
            toolStripLabel7.Name = "toolStripLabel7";
            toolStripLabel7.Size = new System.Drawing.Size(16, 22);
            toolStripLabel7.Text = "   ";
            // 
            // toolStripLabel3
            // 
            toolStripLabel3.Name = "toolStripLabel3";
            toolStripLabel3.Size = new System.Drawing.Size(51, 22);
            toolStripLabel3.Text = "Período:";
            // 
            // txtInicio
            // 
            txtInicio.Name = "txtInicio";
            txtInicio.Size = new System.Drawing.Size(100, 25);
            txtInicio.KeyDown += txtInicio_KeyDown;
            txtInicio.Click += txtInicio_Click;
            // 
            // toolStripLabel4
            // 
            toolStripLabel4.Name = "toolStripLabel4";
            toolStripLabel4.Size = new System.Drawing.Size(13, 22);
            toolStripLabel4.Text = "a";
            // 
            // txtFim
            // 
            txtFim.Name = "txtFim";
            txtFim.Size = new System.Drawing.Size(100, 25);
            txtFim.KeyDown += txtFim_KeyDown;
            txtFim.Click += txtFim_Click;
            // 
            // toolStripLabel6
            // 
            toolStripLabel6.Name = "toolStripLabel6";
            toolStripLabel6.Size = new System.Drawing.Size(16, 22);
            toolStripLabel6.Text = "   ";
            // 
            // toolStripLabel5
            // 
            toolStripLabel5.Name = "toolStripLabel5";
            toolStripLabel5.Size = new System.Drawing.Size(42, 22);
            toolStripLabel5.Text = "Status:";
            // 
            // cmbStatus
            // 
            cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStatus.Items.AddRange(new object[] { "Todos", "Ativo", "Realizado", "Suspenso", "Transferido", "Cancelado", "Apagado" });
            cmbStatus.Name = "cmbStatus";
            cmbStatus.Size = new System.Drawing.Size(121, 25);
            // 
            // toolStripLabel8
            // 
            toolStripLabel8.Name = "toolStripLabel8";
            toolStripLabel8.Size = new System.Drawing.Size(16, 22);
            toolStripLabel8.Text = "   ";
            // 
            // btnFiltrar
            // 
            btnFiltrar.Image = Resources.magnifier;
            btnFiltrar.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnFiltrar.Name = "btnFiltrar";
            btnFiltrar.Size = new System.Drawing.Size(62, 22);
            btnFiltrar.Text = "Buscar";
            btnFiltrar.Click += btnFiltrar_Click;
            // 
            // PacoteCatalogoList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(846, 463);
            Controls.Add(toolStrip1);
            Controls.Add(dgv);
            Controls.Add(toolStrip);
            Name = "PacoteCatalogoList";
            ShowIcon = false;
            Text = "Catálogo de Pacotes";
            Load += MasterList_Load;
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
