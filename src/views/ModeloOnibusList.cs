/*
 * Shows the active bus models in a grid and offers toolbar actions to insert, soft-delete, reload
 * and, in selection mode, pick a row. Refresh loads every model whose Ativo is true into items and
 * binds the grid. The header-click sort reorders that same list in place. Deleting marks the model
 * inactive, removes its photo Anexo rows, saves, and only then removes each stored file by its
 * Key. Selecting passes the row's model to ReturnFunction and closes the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalveNor.model;

namespace JalveNor.views;

public class ModeloOnibusList : Form, ILista
{
    /// <summary>
    /// Receives the chosen model in btnSelecionar_Click, which calls it with no null check, so it
    /// must be set before selection is used.
    /// </summary>
    public ISelector ReturnFunction;
    /// <summary>
    /// Null until Refresh first runs; a header click before that ends in the sort's empty catch.
    /// </summary>
    private List<ModeloOnibus> items;

    public IContainer components;
    public DataGridView dgv;
    public ToolStrip toolStrip;
    public ToolStripButton btnNovo;
    public ToolStripButton btnExcluir;
    public ToolStripButton btnAtualizar;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton btnSelecionar;

    /// <summary>
    /// Write-only switch: true shows Selecionar and disables Inserir and Excluir, so a picker
    /// cannot create or delete records; false reverses all three.
    /// </summary>
    public bool SelectionMode
    {
        set
        {
            btnSelecionar.Visible = value;
            btnNovo.Enabled = !value;
            btnExcluir.Enabled = !value;
        }
    }

    public ModeloOnibusList()
    {
        InitializeComponent();
        Utils.ApplyToAllTextBoxes(this);
    }

    private void btnNovo_Click(object sender, EventArgs e) 
    {
        try {
            Telas.modeloOnibusForm = new ModeloOnibusForm(new ModeloOnibus(), this);
            Telas.modeloOnibusForm.ShowDialog();
        }
        catch (Exception ex) { Utils.Erro($"Falha ao executar operação.\r{ex.Message}"); }
    }

    private void btnExcluir_Click(object sender, EventArgs e) 
    {
        try
        {
            ModeloOnibus item;
            // CurrentRow is tried first and SelectedRows second; since MultiSelect is off, at most
            // one row is selected.
            if (dgv.CurrentRow != null)
                item = (ModeloOnibus) dgv.CurrentRow.DataBoundItem;
            else if (dgv.SelectedRows.Count > 0)
                item = (ModeloOnibus) dgv.SelectedRows[0].DataBoundItem;
            else
            {
                Utils.Alert("Selecione um item.");
                return;
            }

            if (!Utils.Confirm("Deseja realmente excluir?"))
                return;

            Cursor.Current = Cursors.WaitCursor;
            // Deletion is soft for the model itself, which Refresh then hides, while its photo
            // Anexo rows are really removed.
            item.Ativo = false;
            // The photos are copied to a separate list before RemoveRange, so their keys are still
            // at hand for file removal after the save.
            var fotos = item.Fotos?.ToList();
            if (item.Fotos != null)
                Utils.GetContext().Anexos.RemoveRange(item.Fotos);
            // Stored files are removed only after the save succeeds; if SaveChanges throws,
            // control jumps to a catch and no file is touched.
            Utils.GetContext().SaveChanges();
            if (fotos != null)
            {
                foreach(Anexo a in fotos) 
                    Utils.RemoveFileAmazon(a.Key);
            }
        }
        catch (Microsoft.EntityFrameworkCore.DbUpdateException) { Utils.RevertContext(); Utils.Erro("Não é possível excluir, há outros registros associados a este."); }
        catch (Exception ex) { Utils.Erro($"Falha ao executar operação.\r{ex.Message}"); }
        finally { Cursor.Current = Cursors.Default; Refresh(); }
    }

    private void btnAtualizar_Click(object sender, EventArgs e) 
        => Refresh();

    /// <summary>
    /// Queries only Ativo models, replaces items and rebinds the grid; errors are shown to the user
    /// and the cursor is restored in every case.
    /// </summary>
    public void Refresh()
    {
        try {
            Cursor.Current = Cursors.WaitCursor;
            var query = Utils.GetContext().ModelosOnibus.Where(e => e.Ativo == true);
            items = query.ToList();
            dgv.Bind(items);
        }
        catch (Exception ex) { Utils.Erro($"Falha ao executar operação.\r{ex.Message}"); }
        finally { Cursor.Current = Cursors.Default; }
    }

    private void btnSelecionar_Click(object sender, EventArgs e)
    {
        try
        {
            ModeloOnibus item;
            if (dgv.CurrentRow != null)
                item = (ModeloOnibus) dgv.CurrentRow.DataBoundItem;
            else if (dgv.SelectedRows.Count > 0)
                item = (ModeloOnibus) dgv.SelectedRows[0].DataBoundItem;
            else
            {
                Utils.Alert("Selecione um item.");
                return;
            }
            ReturnFunction.Selecionar(item);
            Close();
        }
        catch (Exception ex) { Utils.Erro($"Falha ao executar operação.\r{ex.Message}"); }
    }

    private void MasterList_Load(object sender, EventArgs e) 
        => Refresh();

    private void dgv_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        // Double-clicking a cell selects only when Selecionar is visible, that is, in selection
        // mode.
        if (btnSelecionar.Visible) 
            btnSelecionar_Click(null, null);
    }

    private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        try {
            // One or no item needs no sorting.
            if (items.Count > 1)
            {
                // The direction is inferred from the current order: if the first item's value is
                // below the last item's, the list is treated as ascending and sorted descending,
                // otherwise ascending. Example: first 3, last 9 gives descending.
                var ordemCrescente = true;
                if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime)) {
                    var a = (DateTime) Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                    var b = (DateTime) Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                    ordemCrescente = a < b;
                } else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) || dgv.Columns[e.ColumnIndex].ValueType == typeof(int)) {
                    var a = Convert.ToDecimal(Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                    var b = Convert.ToDecimal(Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                    ordemCrescente = a < b;
                } else {
                    var a = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                    var b = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                    // A currency text such as "R$ 1.234,56" becomes "1234.56" before parsing, so
                    // it is compared by amount rather than as text.
                    if (a.Length > 2 && a.StartsWith("R$")) {
                        decimal valorA = decimal.Parse(a.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                        decimal valorB = decimal.Parse(b.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                        ordemCrescente = valorA < valorB;
                    } else 
                        ordemCrescente = String.Compare(a, b, System.StringComparison.OrdinalIgnoreCase) < 0;
                }

                // The sort itself orders by the raw property value, not by the parsed amounts used
                // to pick the direction.
                if (ordemCrescente)
                    items = items.OrderByDescending(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                else
                    items = items.OrderBy(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();

                dgv.Bind(items);
            }
        } catch (Exception) { }   // Não executa nada caso um erro na ordenação por qualquer que seja o motivo            
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Selecionar starts hidden, the grid is read-only with full-row single selection, and the Load
    /// event triggers the first Refresh.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(ModeloOnibusList));
        toolStrip = new ToolStrip();
        btnNovo = new ToolStripButton();
        btnExcluir = new ToolStripButton();
        btnAtualizar = new ToolStripButton();
        toolStripSeparator1 = new ToolStripSeparator();
        btnSelecionar = new ToolStripButton();
        dgv = new DataGridView();
        toolStrip.SuspendLayout();
        ((ISupportInitialize) dgv).BeginInit();
        SuspendLayout();
        // 
        // toolStrip
        // 
        toolStrip.Items.AddRange(new ToolStripItem[] { btnNovo, btnExcluir, btnAtualizar, toolStripSeparator1, btnSelecionar });
        toolStrip.Location = new Point(0, 0);
        toolStrip.Name = "toolStrip";
        toolStrip.Size = new Size(846, 25);
        toolStrip.TabIndex = 0;
        toolStrip.Text = "toolStrip1";
        // 
        // btnNovo
        // 
        btnNovo.Image = (Image) resources.GetObject("btnNovo.Image");
        btnNovo.ImageTransparentColor = Color.Magenta;
        btnNovo.Name = "btnNovo";
        btnNovo.Size = new Size(56, 22);
        btnNovo.Text = "Inserir";
        btnNovo.Click += btnNovo_Click;
        // 
        // btnExcluir
        // 
        btnExcluir.Image = (Image) resources.GetObject("btnExcluir.Image");
        btnExcluir.ImageTransparentColor = Color.Magenta;
        btnExcluir.Name = "btnExcluir";
        btnExcluir.Size = new Size(62, 22);
        btnExcluir.Text = "Excluir";
        btnExcluir.Click += btnExcluir_Click;
        // 
        // btnAtualizar
        // 
        btnAtualizar.Image = (Image) resources.GetObject("btnAtualizar.Image");
        btnAtualizar.ImageTransparentColor = Color.Magenta;
        btnAtualizar.Name = "btnAtualizar";
        btnAtualizar.Size = new Size(73, 22);
        btnAtualizar.Text = "Atualizar";
        btnAtualizar.Click += btnAtualizar_Click;
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new Size(6, 25);
        // 
        // btnSelecionar
        // 
        btnSelecionar.Image = (Image) resources.GetObject("btnSelecionar.Image");
        btnSelecionar.ImageTransparentColor = Color.Magenta;
        btnSelecionar.Name = "btnSelecionar";
        btnSelecionar.Size = new Size(81, 22);
        btnSelecionar.Text = "Selecionar";
        btnSelecionar.Visible = false;
        btnSelecionar.Click += btnSelecionar_Click;
        // 
        // dgv
        // 
        dgv.AllowUserToAddRows = false;
        dgv.AllowUserToDeleteRows = false;
        dgv.AllowUserToResizeRows = false;
        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgv.Dock = DockStyle.Fill;
        dgv.Location = new Point(0, 25);
        dgv.MultiSelect = false;
        dgv.Name = "dgv";
        dgv.ReadOnly = true;
        dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgv.Size = new Size(846, 375);
        dgv.TabIndex = 1;
        dgv.CellContentDoubleClick += dgv_CellContentDoubleClick;
        dgv.ColumnHeaderMouseClick += dgv_ColumnHeaderMouseClick;
        // 
        // ModeloOnibusList
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(846, 400);
        Controls.Add(dgv);
        Controls.Add(toolStrip);
        Name = "ModeloOnibusList";
        ShowIcon = false;
        Text = "Modelos de Ônibus";
        Load += MasterList_Load;
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        ((ISupportInitialize) dgv).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
