/*
 * Lists the active cost spreadsheets from the shared data context in a read-only grid, with
 * toolbar actions to insert, edit, soft-delete, reload and, in selection mode, pick a row. Refresh
 * is the one loading path: it runs on form load, on the reload button and after every delete
 * click, and it rebuilds the items list that the header-click sort later reorders in memory.
 * Insert and edit open PlanilhaCustoForm as a modal dialog, handing it this list, while selection
 * passes the chosen row to ReturnFunction and closes the form.
 */
using Microsoft.EntityFrameworkCore;
using JalveNor.model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalveNor.views;

public class PlanilhaCustoList : Form, ILista
{
    /// <summary>
    /// Receives the chosen row in selection mode and must be set before the select button is used,
    /// otherwise the call throws and the user only sees the generic error message.
    /// </summary>
    public ISelector ReturnFunction;
    /// <summary>
    /// Rows currently bound to the grid; null until the first Refresh, then replaced by a reordered
    /// copy on each header sort.
    /// </summary>
    private List<PlanilhaCusto> items = null;
    public IContainer components;
    public DataGridView dgv;
    public ToolStrip toolStrip;
    public ToolStripButton btnNovo;
    public ToolStripButton btnEditar;
    public ToolStripButton btnExcluir;
    public ToolStripButton btnAtualizar;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton btnSelecionar;
    /// <summary>
    /// Write-only switch: true shows the select button and disables insert, edit and delete, so the
    /// list works only as a picker.
    /// </summary>
    public bool SelectionMode { set { btnSelecionar.Visible = value; btnNovo.Enabled = !value; btnEditar.Enabled = !value; btnExcluir.Enabled = !value; } }

    public PlanilhaCustoList()
    {
        InitializeComponent();
        Utils.ApplyToAllTextBoxes(this);
    }

    private void btnEditar_Click(object sender, EventArgs e)
    {
        try
        {
            PlanilhaCusto item;
            // The current row is preferred; the selected-rows fallback is used only when no cell
            // is current, since the grid allows a single full-row selection.
            if (dgv.CurrentRow != null)
            {
                item = (PlanilhaCusto)dgv.CurrentRow.DataBoundItem;
            }
            else if (dgv.SelectedRows.Count > 0)
            {
                item = (PlanilhaCusto)dgv.SelectedRows[0].DataBoundItem;
            }
            else
            {
                Utils.Alert("Selecione um item.");
                return;
            }
            new PlanilhaCustoForm(item, this).ShowDialog();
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
            new PlanilhaCustoForm(new PlanilhaCusto(), this).ShowDialog();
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
            PlanilhaCusto item;
            if (dgv.CurrentRow != null)
            {
                item = (PlanilhaCusto)dgv.CurrentRow.DataBoundItem;
            }
            else if (dgv.SelectedRows.Count > 0)
            {
                item = (PlanilhaCusto)dgv.SelectedRows[0].DataBoundItem;
            }
            else
            {
                Utils.Alert("Selecione um item.");
                return;
            }
            if (!Utils.Confirm("Deseja realmente excluir?"))
            {
                return;
            }
            // Deletion is logical: the record keeps existing with Ativo false and drops out of the
            // list because Refresh loads only rows with Ativo true.
            item.Ativo = false;
            Cursor.Current = Cursors.WaitCursor;
            Utils.GetContext().SaveChanges();
            Cursor.Current = Cursors.Default;
        }
        catch (DbUpdateException)
        {
            // A failed database update is reported to the user as the record still being
            // referenced by other records.
            Utils.RevertContext();
            Utils.Erro("Não é possível excluir, há outros registros associados a este.");
        }
        catch (Exception ex)
        {
            Utils.Erro("Falha ao executar operação.\r" + ex.Message);
        }
        finally
        {
            // Runs even after the early returns for no selection or a declined confirmation, so
            // every delete click reloads the list.
            Cursor.Current = Cursors.Default;
            this.Refresh();
        }
    }

    private void btnAtualizar_Click(object sender, EventArgs e)
    {
        this.Refresh();
    }

    /// <summary>
    /// Reloads only active spreadsheets, rebinds the grid and reapplies the column layout from
    /// PlanilhaCusto.Exibir; on error it restores the cursor and shows the message.
    /// </summary>
    public void Refresh()
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;
            this.items = Utils.GetContext().PlanilhasCustos.Where(f => f.Ativo == true).ToList();
            dgv.Bind(items, true);
            Telas.OrganizarColunas(dgv, PlanilhaCusto.Exibir, true, false);
            Cursor.Current = Cursors.Default;
        }
        catch (Exception ex)
        {
            Cursor.Current = Cursors.Default;
            Utils.Erro("Falha ao executar operação.\r" + ex.Message);
        }
    }

    private void btnSelecionar_Click(object sender, EventArgs e)
    {
        try
        {
            PlanilhaCusto item;
            if (dgv.CurrentRow != null)
            {
                item = (PlanilhaCusto)dgv.CurrentRow.DataBoundItem;
            }
            else if (dgv.SelectedRows.Count > 0)
            {
                item = (PlanilhaCusto)dgv.SelectedRows[0].DataBoundItem;
            }
            else
            {
                Utils.Alert("Selecione um item.");
                return;
            }
            // Hands the row to the caller before closing; an unset ReturnFunction throws here and
            // is shown as the generic error.
            ReturnFunction.Selecionar(item);
            this.Close();
        }
        catch (Exception ex)
        {
            Utils.Erro("Falha ao executar operação.\r" + ex.Message);
        }
    }

    /// <summary>
    /// Wired to the form's Load event, so the grid is filled when the form first opens.
    /// </summary>
    private void MasterList_Load(object sender, EventArgs e)
    {
        this.Refresh();
    }

    /// <summary>
    /// Toggles the clicked column's order by comparing its values in the first and last bound rows:
    /// if the first is smaller the list counts as ascending and is re-sorted descending, otherwise
    /// ascending. Lists with zero or one row stay as they are, and any exception, including a null
    /// items list before the first load, is silently ignored.
    /// </summary>
    private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        try
        {
            if (items.Count > 1)
            {
                bool crescente = true;
                if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime))
                {
                    DateTime primeiro = (DateTime)Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                    DateTime ultimo = (DateTime)Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                    crescente = primeiro < ultimo;
                }
                else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) || dgv.Columns[e.ColumnIndex].ValueType == typeof(int))
                {
                    decimal primeiro = Convert.ToDecimal(Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                    decimal ultimo = Convert.ToDecimal(Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                    crescente = primeiro < ultimo;
                }
                else
                {
                    string primeiro = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                    string ultimo = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                    // Text starting with "R$" is read as a currency amount: "R$ 1.234,56" loses
                    // the prefix and the thousands dot and turns its decimal comma into a point,
                    // giving 1234.56.
                    if (primeiro.Length > 2 && primeiro.StartsWith("R$"))
                    {
                        decimal prim = decimal.Parse(primeiro.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                        decimal ult = decimal.Parse(ultimo.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                        crescente = prim < ult;
                    }
                    else
                    {
                        crescente = string.Compare(primeiro, ultimo, StringComparison.OrdinalIgnoreCase) < 0;
                    }
                }
                if (crescente)
                {
                    // The reordering compares the raw property values, not the parsed currency
                    // amounts used to pick the direction.
                    items = items.OrderByDescending(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                }
                else
                {
                    items = items.OrderBy(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                }
                dgv.Bind(items, true);
                Telas.OrganizarColunas(dgv, PlanilhaCusto.Exibir, true, false);
            }
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Releases the designer component container together with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(PlanilhaCustoList));
        this.toolStrip = new ToolStrip();
        this.btnNovo = new ToolStripButton();
        this.btnEditar = new ToolStripButton();
        this.btnExcluir = new ToolStripButton();
        this.btnAtualizar = new ToolStripButton();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.btnSelecionar = new ToolStripButton();
        this.dgv = new DataGridView();
        this.toolStrip.SuspendLayout();
        ((ISupportInitialize)this.dgv).BeginInit();
        this.SuspendLayout();
        // 
        // toolStrip
        // 
        this.toolStrip.Items.AddRange(new ToolStripItem[] { this.btnNovo, this.btnEditar, this.btnExcluir, this.btnAtualizar, this.toolStripSeparator1, this.btnSelecionar });
        this.toolStrip.Location = new Point(0, 0);
        this.toolStrip.Name = "toolStrip";
        this.toolStrip.Size = new Size(527, 25);
        this.toolStrip.TabIndex = 0;
        this.toolStrip.Text = "toolStrip1";
        // 
        // btnNovo
        // 
        this.btnNovo.Image = (Image)resources.GetObject("btnNovo.Image");
        this.btnNovo.ImageTransparentColor = Color.Magenta;
        this.btnNovo.Name = "btnNovo";
        this.btnNovo.Size = new Size(56, 22);
        this.btnNovo.Text = "Inserir";
        this.btnNovo.Click += new EventHandler(this.btnNovo_Click);
        // 
        // btnEditar
        // 
        this.btnEditar.Image = (Image)resources.GetObject("btnEditar.Image");
        this.btnEditar.ImageTransparentColor = Color.Magenta;
        this.btnEditar.Name = "btnEditar";
        this.btnEditar.Size = new Size(57, 22);
        this.btnEditar.Text = "Editar";
        this.btnEditar.Click += new EventHandler(this.btnEditar_Click);
        // 
        // btnExcluir
        // 
        this.btnExcluir.Image = (Image)resources.GetObject("btnExcluir.Image");
        this.btnExcluir.ImageTransparentColor = Color.Magenta;
        this.btnExcluir.Name = "btnExcluir";
        this.btnExcluir.Size = new Size(62, 22);
        this.btnExcluir.Text = "Excluir";
        this.btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
        // 
        // btnAtualizar
        // 
        this.btnAtualizar.Image = (Image)resources.GetObject("btnAtualizar.Image");
        this.btnAtualizar.ImageTransparentColor = Color.Magenta;
        this.btnAtualizar.Name = "btnAtualizar";
        this.btnAtualizar.Size = new Size(73, 22);
        this.btnAtualizar.Text = "Atualizar";
        this.btnAtualizar.Click += new EventHandler(this.btnAtualizar_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new Size(6, 25);
        // 
        // btnSelecionar
        // 
        this.btnSelecionar.Image = (Image)resources.GetObject("btnSelecionar.Image");
        this.btnSelecionar.ImageTransparentColor = Color.Magenta;
        this.btnSelecionar.Name = "btnSelecionar";
        this.btnSelecionar.Size = new Size(81, 22);
        this.btnSelecionar.Text = "Selecionar";
        this.btnSelecionar.Visible = false;
        this.btnSelecionar.Click += new EventHandler(this.btnSelecionar_Click);
        // 
        // dgv
        // 
        this.dgv.AllowUserToAddRows = false;
        this.dgv.AllowUserToDeleteRows = false;
        this.dgv.AllowUserToResizeRows = false;
        this.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgv.Dock = DockStyle.Fill;
        this.dgv.Location = new Point(0, 25);
        this.dgv.MultiSelect = false;
        this.dgv.Name = "dgv";
        this.dgv.ReadOnly = true;
        this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dgv.Size = new Size(527, 350);
        this.dgv.TabIndex = 1;
        this.dgv.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgv_ColumnHeaderMouseClick);
        // 
        // PlanilhaCustoList
        // 
        this.AutoScaleDimensions = new SizeF(7f, 15f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(527, 375);
        this.Controls.Add(this.dgv);
        this.Controls.Add(this.toolStrip);
        this.Name = "PlanilhaCustoList";
        this.ShowIcon = false;
        this.Text = "Planilhas de Custos";
        this.Load += new EventHandler(this.MasterList_Load);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        ((ISupportInitialize)this.dgv).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
