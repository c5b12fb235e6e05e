/*
 * Subclasses supply a loader, a factory that builds the record form for an item, and the columns
 * to show. Refresh, run on Load and by Atualizar, reloads and rebinds the grid. Inserir opens the
 * form for a new T and Editar for the selected row's object, each modally and with this list
 * passed as ILista.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalveNor.views
{
    // A list of active records with Inserir/Editar/Atualizar, opening the record's own form (shaped like AgenteList).
    public class ListaCadastro<T> : Form, ILista where T : new()
    {
        private readonly Func<List<T>> carregar;
        private readonly Func<T, ILista, Form> abrirForm;
        private readonly List<string> exibir;
        private readonly DataGridView dgv;

        protected ListaCadastro(string titulo, Func<List<T>> carregar, Func<T, ILista, Form> abrirForm, List<string> exibir)
        {
            this.carregar = carregar;
            this.abrirForm = abrirForm;
            this.exibir = exibir;
            var toolStrip = new ToolStrip();
            toolStrip.Items.Add(new ToolStripButton("Inserir", null, (s, e) => Abrir(new T())) { Name = "btnNovo" });
            // The lambda reads dgv at click time, when the field is already set; with no row
            // selected it passes default, which Abrir turns into an alert.
            toolStrip.Items.Add(new ToolStripButton("Editar", null, (s, e) => Abrir(dgv.CurrentRow == null ? default : (T)dgv.CurrentRow.DataBoundItem)) { Name = "btnEditar" });
            toolStrip.Items.Add(new ToolStripButton("Atualizar", null, (s, e) => Refresh()) { Name = "btnAtualizar" });
            dgv = new DataGridView { Name = "dgv", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            Controls.Add(dgv);
            Controls.Add(toolStrip);
            ClientSize = new System.Drawing.Size(505, 350);
            ShowIcon = false;
            Text = titulo;
            Load += (s, e) => Refresh();
        }

        private void Abrir(T item)
        {
            try
            {
                if (item == null)
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                // ShowDialog blocks until the record form closes; nothing is reloaded here, so
                // reloading is left to that form through ILista, or to Atualizar.
                abrirForm(item, this).ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        /// <summary>
        /// Hides Control.Refresh: a call through a ListaCadastro or ILista reloads data, but a call
        /// through a plain Control reference only repaints.
        /// </summary>
        public new void Refresh()
        {
            try
            {
                dgv.Bind(carregar(), true);
                Telas.OrganizarColunas(dgv, exibir);
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }
    }
}
