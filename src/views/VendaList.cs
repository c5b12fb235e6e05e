using JalveNor.model;

namespace JalveNor.views
{
    // The confirmed sales, with filters like ReservaList's; each opens in GerenciarVendaForm.
    public partial class VendaList : Form, ILista
    {
        /// <summary>
        /// Holds the sales last bound to the grid, in the order of the query.
        /// </summary>
        List<Venda> items;

        public VendaList()
        {
            InitializeComponent();
            CarregarCombos();
            Utils.ApplyToAllTextBoxes(this);
        }

        private void CarregarCombos()
        {
            try
            {
                List<User> listaVendedor = new List<User> { new User() { Nome = "Todos" } };
                // Only active users whose Perfil contains "Vendas" are offered as sellers.
                listaVendedor.AddRange(Utils.GetContext().Users.Where(u => u.Ativo && u.Perfil.Contains("Vendas")).OrderBy(u => u.Nome).ToList());
                cmbVendedor.DataSource = listaVendedor;
                List<Pacote> listaPacotes = new List<Pacote> { new Pacote() { Titulo = "Todos" } };
                // Packages are listed in descending title order, after the placeholder.
                listaPacotes.AddRange(Utils.GetContext().Pacotes.OrderByDescending(p => p.Titulo).ToList());
                cmbPacote.DataSource = listaPacotes;
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao carregar dados dos seletores.\r" + ex.Message);
            }
        }

        private void VendaList_Load(object sender, EventArgs e)
        {
            cmbStatus.Text = "Todos";
            dtpInicio.Value = DateTime.Today.AddMonths(-1);
            dtpFim.Value = DateTime.Today;
            Refresh();
        }

        /// <summary>
        /// With new, this hides Control.Refresh: a call through a Control or Form reference still
        /// runs the base repaint, not this query.
        /// </summary>
        public new void Refresh()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Only the date parts are compared, and both ends are inclusive. A start after the
                // end gives an empty list.
                var query = Utils.GetContext().Vendas.Where(v => !v.Provisoria && v.DataVenda.Date >= dtpInicio.Value.Date && v.DataVenda.Date <= dtpFim.Value.Date);
                if (cmbStatus.Text != "Todos")
                {
                    bool ativa = cmbStatus.Text == "Ativa";
                    query = query.Where(v => v.Ativo == ativa);
                }
                // This runs on every refresh, so a user whose Perfil is exactly "Vendas" always
                // stays locked to their own sales.
                if (Utils.UsuarioLogado.Perfil == "Vendas")
                {
                    cmbVendedor.SelectedItem = Utils.UsuarioLogado;
                    cmbVendedor.Enabled = false;
                }
                if (cmbVendedor.Text != "Todos")
                {
                    // The Id is copied to a local so the query captures a plain int, not the
                    // combo.
                    int vendedor = ((User)cmbVendedor.SelectedItem).Id;
                    // A sale matches when any of its commissions belongs to the chosen seller.
                    query = query.Where(v => v.Comissoes.Any(c => c.Vendedor.Id == vendedor));
                }
                if (cmbPacote.Text != "Todos")
                {
                    int pacote = ((Pacote)cmbPacote.SelectedItem).Id;
                    query = query.Where(v => v.Pacote.Id == pacote);
                }
                if (txtClientePassageiro.TextLength > 0)
                {
                    string nome = txtClientePassageiro.Text;
                    // The text matches as a substring of the client's name or of any passenger's
                    // name.
                    query = query.Where(v => v.Cliente.Nome.Contains(nome) || v.Passagens.Any(p => p.Passageiro.Nome.Contains(nome)));
                }
                items = query.OrderByDescending(v => v.DataVenda).ToList();
                dgv.Bind(items, true);
                Telas.OrganizarColunas(dgv, Venda.ExibirLista, true, false);
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                // The finally block resets the cursor on success and on failure alike.
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        private void btnGerenciar_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.CurrentRow == null)
                {
                    Utils.Alert("Selecione um item na lista.");
                    return;
                }
                // The row's DataBoundItem is the Venda from items.
                new GerenciarVendaForm((Venda)dgv.CurrentRow.DataBoundItem, this).ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao abrir tela de gerenciamento de venda.\r" + ex.Message);
            }
        }
    }
}
