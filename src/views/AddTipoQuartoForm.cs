/*
 * Links a room type to package fares through the Incluir flag of the package's own TipoTarifa
 * objects. The constructor sets each flag from the room type's existing links, and the grid edits
 * the flags. Salvar turns them back into TarifaQuarto links before handing the room type to
 * PacoteForm.AddTipoQuarto. Closing without saving leaves the flags changed but the room type
 * untouched.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // A room type of a hotel of the package: beds and which of the package's fares it takes.
    public partial class AddTipoQuartoForm : Form
    {
        TipoQuarto entidade;
        PacoteForm parentPacoteForm;
        List<TipoTarifa> tarifas;

        public AddTipoQuartoForm(TipoQuarto ent, PacoteForm parent, List<TipoTarifa> tarifasPacote)
        {
            InitializeComponent();
            entidade = ent;
            parentPacoteForm = parent;
            tarifas = tarifasPacote;
            txtTitulo.Text = entidade.Titulo;
            nstSolteiro.Value = entidade.QtdCamasSolteiro;
            nstCasal.Value = entidade.QtdCamasCasal;
            foreach (var t in tarifas)
                t.Incluir = entidade.TarifasQuarto != null && entidade.TarifasQuarto.Exists(tq => tq.TipoTarifa == t);
            // ToList copies the list, not the fares, so a checkbox in the grid still writes
            // Incluir on the shared objects.
            dgvTarifas.DataSource = tarifas.ToList();
            Utils.ApplyToAllTextBoxes(this);
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a cell still being edited, so the last checkbox click reaches Incluir
                // before it is read.
                dgvTarifas.EndEdit();
                if (txtTitulo.Text.Trim().Length == 0)
                {
                    Utils.Alert("Preencha o título.");
                    return;
                }
                entidade.Titulo = txtTitulo.Text;
                entidade.QtdCamasSolteiro = Convert.ToInt32(nstSolteiro.Value);
                entidade.QtdCamasCasal = Convert.ToInt32(nstCasal.Value);
                if (entidade.TarifasQuarto == null) entidade.TarifasQuarto = new List<TarifaQuarto>();
                if (entidade.Quartos == null) entidade.Quartos = new List<Quarto>();
                // Existing links are kept, not rebuilt: with links to A and B, and B and C
                // checked, A's link goes, B's stays the same object and one for C is added.
                entidade.TarifasQuarto.RemoveAll(tq => !tq.TipoTarifa.Incluir);
                foreach (var t in tarifas.Where(t => t.Incluir && !entidade.TarifasQuarto.Exists(tq => tq.TipoTarifa == t)))
                    entidade.TarifasQuarto.Add(new TarifaQuarto { TipoTarifa = t, TipoQuarto = entidade });
                parentPacoteForm.AddTipoQuarto(entidade);
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }
    }
}
