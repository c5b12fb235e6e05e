/*
 * Builds a sale in memory and writes it to the database only when it is saved. The selector
 * dialogs call back through Selecionar, and the selecionandoPassageiro flag decides whether a
 * returned client is the next passenger or the buyer. Adding a passenger or an extra appends it to
 * the in-memory Venda and calls Atualizar, which rebinds the grids, rebuilds the free-seat list
 * and recomputes the total. Saving stamps the sale as a reservation, adds it to the shared context
 * and saves it, and the closing handler then reverts that context.
 */
using JalveNor.model;

namespace JalveNor.views
{
    // New sale: client, package, passengers (fare, seat, room), boarding point and extras, saved as a provisional Venda (reservation).
    public partial class NovaVendaForm : Form, ISelector
    {
        /// <summary>
        /// The collections are created here so that passengers and extras can be added, counted and
        /// summed before anything is saved. Contas and Comissoes start empty.
        /// </summary>
        private Venda entidade = new Venda { Passagens = new List<Passagem>(), ExtrasVenda = new List<VendaExtra>(), ContasReceber = new List<ContaReceber>(), Comissoes = new List<Comissao>() };
        /// <summary>
        /// This is the passenger who has been picked but not yet added. It is cleared after each
        /// add, so the next passenger must be chosen again.
        /// </summary>
        private Cliente passageiro;
        /// <summary>
        /// SelecionarCliente sets this before the client list opens, and Selecionar reads it when
        /// the chosen client comes back.
        /// </summary>
        private bool selecionandoPassageiro;

        public NovaVendaForm()
        {
            InitializeComponent();
            // The reservation expiry defaults to three days after today, and only the date part is
            // stored when the sale is saved.
            dtpExpiracao.Value = DateTime.Today.AddDays(3);
            Utils.ApplyToAllTextBoxes(this);
        }

        public void Selecionar(object e)
        {
            if (e is Pacote pacote)
            {
                entidade.Pacote = pacote;
                // Changing the package drops the passengers and extras already added, because
                // their fares, seats and rooms came from the previous package.
                entidade.Passagens.Clear();
                entidade.ExtrasVenda.Clear();
                txtPacote.Text = pacote.TituloCombo;
                cmbEmbarque.DataSource = pacote.LocaisEmbarque.ToList();
                cmbTarifa.DataSource = pacote.TiposTarifa.ToList();
                cmbOnibus.DataSource = pacote.OnibusPacote.ToList();
                // The lists were just cleared, so the grids empty out and the total becomes zero.
                Atualizar();
            }
            else if (e is Cliente cliente && selecionandoPassageiro)
            {
                // This branch runs only while the flag is set. Otherwise the next branch takes the
                // same client as the buyer.
                passageiro = cliente;
                txtPassageiro.Text = cliente.Nome;
            }
            else if (e is Cliente contratante)
            {
                entidade.Cliente = contratante;
                txtCliente.Text = contratante.Nome;
            }
        }

        private void btnCliente_Click(object sender, EventArgs e) => SelecionarCliente(false);

        private void btnPassageiro_Click(object sender, EventArgs e) => SelecionarCliente(true);

        private void SelecionarCliente(bool paraPassageiro)
        {
            selecionandoPassageiro = paraPassageiro;
            // A fresh list is created on each call. ShowDialog blocks until the user chooses, so
            // the flag still holds when Selecionar is called back.
            Telas.clienteList = new ClienteList();
            Telas.clienteList.SelectionMode = true;
            Telas.clienteList.ReturnFunction = this;
            Telas.clienteList.ShowDialog();
        }

        private void btnPacote_Click(object sender, EventArgs e)
        {
            Telas.pacoteCatalogoList = new PacoteCatalogoList();
            Telas.pacoteCatalogoList.SelectionMode = true;
            Telas.pacoteCatalogoList.ReturnFunction = this;
            Telas.pacoteCatalogoList.ShowDialog();
        }

        // Free seats of the chosen bus (neither taken nor chosen in this sale).
        private void cmbOnibus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(cmbOnibus.SelectedItem is OnibusPacote onibus))
            {
                return;
            }
            // Seats whose model type is ES, WC or GE are also left out, and the list is ordered by
            // seat number. A seat given to a passenger in this sale disappears on the next
            // Atualizar.
            cmbPoltrona.DataSource = onibus.PoltronasOnibusPacote
                .Where(p => !p.Ocupada && !entidade.Passagens.Any(pa => pa.Poltrona == p) && !new[] { "ES", "WC", "GE" }.Contains(p.PoltronaModelo.Tipo))
                .OrderBy(p => p.PoltronaModelo.Numero).ToList();
        }

        // Rooms of the package's lodgings whose room type takes the chosen fare.
        private void cmbTarifa_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(cmbTarifa.SelectedItem is TipoTarifa tarifa))
            {
                return;
            }
            // This relies on entidade.Pacote, which Selecionar sets before it fills the fare
            // combo. A room is listed when any fare entry of its room type matches the chosen
            // fare, and rooms already given to passengers here stay in the list.
            cmbQuarto.DataSource = entidade.Pacote.Acomodacoes.SelectMany(a => a.Quartos)
                .Where(q => q.TipoQuarto.TarifasQuarto.Exists(tq => tq.TipoTarifa == tarifa)).ToList();
        }

        private void cmbPoltrona_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = ((PoltronaOnibusPacote)e.ListItem).PoltronaModelo.Numero.ToString();
        }

        private void cmbQuarto_Format(object sender, ListControlConvertEventArgs e)
        {
            Quarto q = (Quarto)e.ListItem;
            e.Value = q.Acomodacao.Titulo + " - " + q.Tipo + " " + q.QuartoDesc;
        }

        private void btnAddPassageiro_Click(object sender, EventArgs e)
        {
            try
            {
                if (entidade.Pacote == null)
                {
                    Utils.Alert("Selecione o pacote.");
                    return;
                }
                if (passageiro == null)
                {
                    Utils.Alert("Selecione o passageiro.");
                    return;
                }
                if (!(cmbTarifa.SelectedItem is TipoTarifa tarifa))
                {
                    Utils.Alert("Selecione a tarifa.");
                    return;
                }
                // Lap (Colo) fares need no seat, and the passenger is added with neither a seat
                // nor a room.
                bool colo = tarifa.Categoria == TipoTarifa.CategoriasType.Colo;
                if (!colo && cmbPoltrona.SelectedItem == null)
                {
                    Utils.Alert("Selecione a poltrona.");
                    return;
                }
                // If the passenger has no emergency contact name, a modal form opens to fill it
                // in, and the add then goes on whatever happens there.
                if (string.IsNullOrEmpty(passageiro.ContatoEmergenciaNome))
                {
                    new ContatoEmergenciaForm(passageiro).ShowDialog();
                }
                // The cash and installment values are copied from the fare when the passenger is
                // added, and each ticket gets its own new Guid.
                Passagem pass = new Passagem { Venda = entidade, Pacote = entidade.Pacote, Passageiro = passageiro, TipoTarifa = tarifa, ValorTarifaVista = tarifa.ValorVista, ValorTarifaPrazo = tarifa.ValorPrazo, Ativo = true, Guid = Guid.NewGuid(), Quartos = new List<QuartoPax>() };
                if (!colo)
                {
                    pass.Poltrona = (PoltronaOnibusPacote)cmbPoltrona.SelectedItem;
                    // The room is optional. If none is selected, the ticket has an empty Quartos
                    // list.
                    if (cmbQuarto.SelectedItem is Quarto quarto)
                    {
                        pass.Quartos.Add(new QuartoPax { Quarto = quarto, Passagem = pass, Guid = Guid.NewGuid() });
                    }
                }
                entidade.Passagens.Add(pass);
                // After this, clicking add again without choosing a new passenger shows the
                // "select passenger" alert.
                passageiro = null;
                txtPassageiro.Text = "";
                Atualizar();
            }
            catch (Exception ex)
            {
                Utils.Erro(ex);
            }
        }

        private void btnAddExtra_Click(object sender, EventArgs e)
        {
            if (entidade.Pacote == null)
            {
                Utils.Alert("Selecione o pacote.");
                return;
            }
            new AddExtraPaxForm(entidade, this).ShowDialog();
        }

        /// <summary>
        /// Binds an extra to this sale, gives it a new Guid and refreshes the grids and the total.
        /// </summary>
        public void AdicionarExtraPax(VendaExtra extra)
        {
            extra.Venda = entidade;
            extra.Guid = Guid.NewGuid();
            entidade.ExtrasVenda.Add(extra);
            Atualizar();
        }

        private void Atualizar()
        {
            dgvPassagens.Bind(entidade.Passagens);
            Telas.OrganizarColunas(dgvPassagens, Passagem.Exibir);
            dgvExtras.Bind(entidade.ExtrasVenda);
            Telas.OrganizarColunas(dgvExtras, VendaExtra.Exibir);
            // This is called directly so the seat list drops seats just taken. It returns at once
            // when no bus is selected.
            cmbOnibus_SelectedIndexChanged(null, null);
            // The total sums each ticket's cash fare and each extra's Extra.Preco. For example,
            // two tickets at 500 and one extra at 80 give 1080.
            entidade.PrecoTotal = entidade.Passagens.Sum(p => p.ValorTarifaVista) + entidade.ExtrasVenda.Sum(x => x.Extra.Preco);
            txtTotal.Text = Utils.FormatarMoeda(entidade.PrecoTotal);
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (entidade.Cliente == null)
                {
                    Utils.Alert("Selecione o contratante.");
                    return;
                }
                if (entidade.Passagens.Count == 0)
                {
                    Utils.Alert("Adicione ao menos um passageiro.");
                    return;
                }
                if (cmbEmbarque.SelectedItem == null)
                {
                    Utils.Alert("Selecione o local de embarque.");
                    return;
                }
                // One boarding point applies to every passenger in the sale.
                entidade.LocalEmbarquePassageiros = (LocalEmbarque)cmbEmbarque.SelectedItem;
                entidade.DataVenda = DateTime.Now;
                entidade.ExpiracaoProvisoria = dtpExpiracao.Value.Date;
                // The sale is saved as provisional, meaning a reservation that expires on the
                // chosen date.
                entidade.Provisoria = true;
                entidade.Ativo = true;
                entidade.VendedorResponsavel = Utils.UsuarioLogado;
                entidade.Guid = Guid.NewGuid();
                Utils.GetContext().Vendas.Add(entidade);
                Utils.GetContext().SaveChanges();
                // Cod is read only after SaveChanges has run.
                Utils.Info("Reserva " + entidade.Cod + " registrada com sucesso!");
                // Refresh is called only when the reservation list exists and has not been
                // disposed.
                if (Telas.reservaList != null && !Telas.reservaList.IsDisposed)
                {
                    Telas.reservaList.Refresh();
                }
                Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open with its data, and only the exception message is
                // shown.
                Utils.Erro("Falha ao salvar a reserva.\r\n" + ex.Message);
            }
        }

        private void NovaVendaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close, after a successful save as well as on cancel.
            Utils.RevertContext();
        }
    }
}
