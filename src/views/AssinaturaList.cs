/*
 * Loads every Assinatura, newest DataSolicitacao first, into a read-only grid that allows one
 * selected row. It reloads on the Load event and on the Atualizar button.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // The signature requests (Assinatura.Exibir); "Inserir" opens AssinaturaForm for a new one.
    public class AssinaturaList : Form, ILista
    {
        private ToolStrip toolStrip;
        private ToolStripButton btnNovo;
        private ToolStripButton btnAtualizar;
        private DataGridView dgv;

        public AssinaturaList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Because of new, this hides Control.Refresh: a call made through a Form or Control
        /// reference repaints instead of reloading.
        /// </summary>
        public new void Refresh()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var items = Utils.GetContext().Assinaturas.OrderByDescending(a => a.DataSolicitacao).ToList();
                dgv.Bind(items);
                // The Assinatura.Exibir list is applied after Bind, so it acts on the columns just
                // bound.
                Telas.OrganizarColunas(dgv, Assinatura.Exibir);
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                // The finally block restores the cursor whether the query succeeds or fails.
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is passed along with the new Assinatura; after the dialog closes, this
                // handler does not reload the grid itself.
                new AssinaturaForm(new Assinatura(), this).ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            btnNovo = new ToolStripButton();
            btnAtualizar = new ToolStripButton();
            dgv = new DataGridView();
            toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new ToolStripItem[] { btnNovo, btnAtualizar });
            toolStrip.Name = "toolStrip";
            toolStrip.TabIndex = 0;
            // 
            // btnNovo
            // 
            btnNovo.Image = Properties.Resources.add;
            btnNovo.Name = "btnNovo";
            btnNovo.Text = "Inserir";
            btnNovo.Click += btnNovo_Click;
            // 
            // btnAtualizar
            // 
            btnAtualizar.Image = Properties.Resources.arrow_refresh;
            btnAtualizar.Name = "btnAtualizar";
            btnAtualizar.Text = "Atualizar";
            btnAtualizar.Click += (s, e) => Refresh();
            // 
            // dgv
            // 
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.Dock = DockStyle.Fill;
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.TabIndex = 1;
            // 
            // AssinaturaList
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(760, 400);
            Controls.Add(dgv);
            Controls.Add(toolStrip);
            Name = "AssinaturaList";
            ShowIcon = false;
            Text = "Assinaturas";
            Load += (s, e) => Refresh();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
