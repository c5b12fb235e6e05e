/*
 * Lists the active agents in a read-only grid and drives their create, edit and delete actions.
 * New and Editar open AgenteForm as a modal dialog and pass this form as its ILista, so the dialog
 * can call Refresh after saving. Excluir does a soft delete: it clears Ativo and saves, and the
 * Ativo filter in Refresh then hides the row. In selection mode, the chosen agent is handed to
 * ReturnFunction instead of being edited. Clicking a column header reorders the cached items list,
 * switching the direction on each click.
 */
using JalveNor.model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JalveNor.views
{
    public partial class AgenteList : Form, ILista
    {
        /// <summary>
        /// Must be set before a row is picked in selection mode, because btnSelecionar_Click calls
        /// it directly.
        /// </summary>
        public ISelector ReturnFunction;
        /// <summary>
        /// Holds the rows from the last load. Header sorting reorders this list and binds it again,
        /// without querying.
        /// </summary>
        List<Agente> items = default;
        /// <summary>
        /// Write-only. True shows the Selecionar button and disables the insert, edit and delete
        /// buttons, so the list is used only to pick a row.
        /// </summary>
        public bool SelectionMode
        {
            set
            {
                btnSelecionar.Visible = value;
                btnNovo.Enabled = !value;
                btnEditar.Enabled = !value;
                btnExcluir.Enabled = !value;
            }
        }
        public AgenteList()
        {
            InitializeComponent();
            Utils.ApplyToAllTextBoxes(this);
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            try
            {
                Agente ent;
                // Uses the row under the cursor first and falls back to the first selected row;
                // with neither, the user is alerted and nothing opens.
                if (dgv.CurrentRow != null)
                    ent = (Agente)dgv.CurrentRow.DataBoundItem;
                else if (dgv.SelectedRows.Count > 0)
                    ent = (Agente)dgv.SelectedRows[0].DataBoundItem;
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                // Runs modally, so this handler returns only after the dialog closes; by then
                // AgenteForm has already called Refresh on this list if it saved.
                Telas.agenteForm = new(ent, this);
                Telas.agenteForm.ShowDialog();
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
                // AgenteForm adds this fresh entity to the context on save, because its Id is 0.
                Telas.agenteForm = new(new Agente(), this);
                Telas.agenteForm.ShowDialog();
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
                Agente ent;
                if (dgv.CurrentRow != null)
                    ent = (Agente)dgv.CurrentRow.DataBoundItem;
                else if (dgv.SelectedRows.Count > 0)
                    ent = (Agente)dgv.SelectedRows[0].DataBoundItem;
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                // A declined confirmation returns here, but the finally block below still runs.
                if (!Utils.Confirm("Deseja realmente excluir?"))
                    return;

                // Soft delete: the record stays in the database, and only the Ativo flag changes.
                // A DbUpdateException from the save is reported as the record having associated
                // records.
                ent.Ativo = false;
                Cursor.Current = Cursors.WaitCursor;
                Utils.GetContext().SaveChanges();
                Cursor.Current = Cursors.Default;
            }
            catch (Microsoft.EntityFrameworkCore.DbUpdateException)
            {
                Utils.Erro("Não é possível excluir, há outros registros associados a este.");
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                // Runs on every exit path, including the early returns for no selection or a
                // declined confirmation, so the grid is reloaded in those cases too.
                Cursor.Current = Cursors.Default;
                Refresh();
            }
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            Refresh();
        }
        /// <summary>
        /// Public because ILista requires it; AgenteForm calls it after saving. Only rows with
        /// Ativo true are loaded, and items is replaced, which resets any header sort.
        /// </summary>
        public void Refresh()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                items = Utils.GetContext().Agentes.Where(f => f.Ativo == true).ToList();
                dgv.Bind(items, true);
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
                Agente ent;
                if (dgv.CurrentRow != null)
                    ent = (Agente)dgv.CurrentRow.DataBoundItem;
                else if (dgv.SelectedRows.Count > 0)
                    ent = (Agente)dgv.SelectedRows[0].DataBoundItem;
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                ReturnFunction.Selecionar(ent);
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void MasterList_Load(object sender, EventArgs e)
        {
            Refresh();
        }

        private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Sorting needs at least two rows. The direction comes from comparing the first
                // and last items in the current order. If the first is smaller, the list looks
                // ascending, so it is sorted descending, and the other way round. Example: dates
                // Jan 1 first and Mar 1 last give descending; on the next click Mar 1 is first, so
                // the sort becomes ascending.
                if (items.Count > 1)
                {
                    var ordenarDescending = true;
                    if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime))
                    {
                        var value1 = (DateTime)Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        var value2 = (DateTime)Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        ordenarDescending = value1 < value2;
                    }
                    else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) ||
                        dgv.Columns[e.ColumnIndex].ValueType == typeof(int))
                    {
                        var value1 = Convert.ToDecimal(Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        var value2 = Convert.ToDecimal(Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        ordenarDescending = value1 < value2;
                    }
                    else
                    {
                        var value1 = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                        var value2 = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                        // Currency text is turned into a number before comparing. For example, "R$
                        // 1.234,56" loses "R$" and the dots, and its comma becomes a dot, giving
                        // "1234.56".
                        if (value1.Length > 2 && value1.StartsWith("R$"))
                        {
                            var valor1 = decimal.Parse(value1.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            var valor2 = decimal.Parse(value2.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            ordenarDescending = valor1 < valor2;
                        }
                        else
                            ordenarDescending = string.Compare(value1, value2, StringComparison.OrdinalIgnoreCase) < 0;
                    }

                    // The sort itself uses the raw property values with the default comparer, not
                    // the parsed values used above to pick the direction.
                    if (ordenarDescending)
                        items = items.OrderByDescending(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    else
                        items = items.OrderBy(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    dgv.Bind(items, true);
                }
            }
            catch (Exception)
            { }
        }
    }
}
