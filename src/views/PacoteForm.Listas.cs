using System;
using Microsoft.EntityFrameworkCore;
using JalveNor.model;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JalveNor.views
{
    public partial class PacoteForm : Form
    {
        /// <summary>
        /// Clicking cell content in the accommodation grid only redraws the rooms through
        /// MostrarQuartos. Any exception is shown to the user rather than rethrown.
        /// </summary>
        private void dgvAcomodacaoLocais_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                MostrarQuartos();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Recomputes the seat totals over every bus of the package, then rebuilds the seat-map
        /// panel for the bus selected in lstOnibus. The total is the sum of each model's
        /// Capacidade, occupied is the count of seat records with Ocupada, and free is their
        /// difference. Example: two buses with capacities 46 and 42 and 10 occupied seats show 88
        /// total, 78 free and 10 occupied.
        /// </summary>
        private void AtualizaDadosOnibus()
        {
            try
            {
                // With no bus collection, the totals and the existing panel buttons are left
                // exactly as they were.
                if (entidade.OnibusPacote == null)
                {
                    return;
                }

                int poltronasOcupadas = 0;
                // A bus whose seat list is null adds zero occupied seats instead of failing.
                foreach (OnibusPacote ob in entidade.OnibusPacote)
                {
                    if (ob.PoltronasOnibusPacote != null)
                    {
                        poltronasOcupadas += ob.PoltronasOnibusPacote.Where(p => p.Ocupada).Count();
                    }
                }

                // The total comes from each bus model's Capacidade, not from counting seat
                // records, so ModeloOnibus must be loaded for every bus. If it is not, the
                // exception is caught below.
                int poltronasTotais = entidade.OnibusPacote.Sum(e => e.ModeloOnibus.Capacidade);

                txtTotalPoltronas.Text = poltronasTotais.ToString();
                txtPoltronasLivres.Text = (poltronasTotais - poltronasOcupadas).ToString();
                txtPoltronasOcupadas.Text = poltronasOcupadas.ToString();

                // The buttons are copied to a list before Clear so they can still be disposed
                // after removal. Each button's Font is disposed as well, because every button gets
                // its own bold Font further down.
                var antigos = pnlOnibus.Controls.Cast<Control>().ToList();
                pnlOnibus.Controls.Clear();
                foreach (Control c in antigos)
                {
                    var fonte = c.Font;
                    c.Dispose();
                    fonte.Dispose();
                }

                // At this point the totals are already updated. With no buses or no selection, the
                // panel simply stays empty.
                if (lstOnibus.Items.Count == 0)
                {
                    return;
                }

                if (lstOnibus.SelectedItem == null)
                {
                    return;
                }

                OnibusPacote onibusSelecionado = (OnibusPacote)lstOnibus.SelectedItem;
                // One button is made per layout cell of the selected bus model, and that includes
                // the non-seat cells handled below.
                List<PoltronaModelo> polModelos = onibusSelecionado.ModeloOnibus.PoltronasModelo;

                foreach (PoltronaModelo pol in polModelos)
                {
                    Button btn = new Button();
                    btn.Font = new System.Drawing.Font(btn.Font, System.Drawing.FontStyle.Bold);
                    btn.Text = pol.Numero.ToString();
                    // Background colours mean: light green is free, yellow is occupied through a
                    // provisional sale, and red with white text is occupied through any other
                    // sale. btnPoltrona_Click treats LightGreen as the only sign of a free seat.
                    if (onibusSelecionado.PoltronasOnibusPacote.Exists(pop => pop.PoltronaModelo == pol && pop.Ocupada))
                    {
                        // Checking for a provisional sale reads Passagem.Venda on each occupied
                        // record for this seat, so those must be loaded.
                        if (onibusSelecionado.PoltronasOnibusPacote.Exists(pop => pop.PoltronaModelo == pol && (pop.Passagem.Venda.Provisoria)))
                        { //provisório
                            btn.BackColor = System.Drawing.Color.Yellow;
                        }
                        else
                        { //ocupado
                            btn.BackColor = System.Drawing.Color.Red;
                            btn.ForeColor = System.Drawing.Color.White;
                        }
                    }
                    else btn.BackColor = System.Drawing.Color.LightGreen; //livre

                    // The type code then sets the text colour, and this overrides the white text
                    // given to occupied seats. For example, an occupied "CO" seat ends up black on
                    // red.
                    if (pol.Tipo == "CO")
                    {
                        btn.ForeColor = System.Drawing.Color.Black;
                    }
                    else if (pol.Tipo == "SL")
                    {
                        btn.ForeColor = System.Drawing.Color.Blue;
                    }
                    else if (pol.Tipo == "LE")
                    {
                        btn.ForeColor = System.Drawing.Color.Green;
                    }
                    else if (pol.Tipo == "LC" && btn.BackColor != System.Drawing.Color.Red)
                    {
                        btn.ForeColor = System.Drawing.Color.Red;
                    }
                    else if (pol.Tipo == "ES")
                    {
                        //escada
                        btn.Text = "|||||";
                        // "ES", "WC" and "GE" cells become disabled white placeholders with fixed
                        // text, overriding any occupancy colour. Because they are disabled, they
                        // never raise the click handler.
                        btn.BackColor = System.Drawing.Color.White;
                        btn.Enabled = false;
                    }
                    else if (pol.Tipo == "WC")
                    {
                        btn.Text = "WC";
                        btn.BackColor = System.Drawing.Color.White;
                        btn.Enabled = false;
                    }
                    else if (pol.Tipo == "GE")
                    {
                        btn.Text = "Gld";
                        btn.BackColor = System.Drawing.Color.White;
                        btn.Enabled = false;
                    }
                    btn.Width = 35;

                    // Every seat button shares one handler, and that handler finds the seat again
                    // from the button's Text.
                    btn.Click += btnPoltrona_Click;

                    pnlOnibus.Controls.Add(btn);
                    // Column mapping: side "E" puts position "J" in column 1 and any other
                    // position in column 2. Any other side puts "J" in column 5 and the rest in
                    // column 4. Columns 0 and 3 are never assigned here.
                    int colTable;
                    if (pol.Lado == "E")
                    {
                        if (pol.Posicao == "J")
                            colTable = 1;
                        else
                            colTable = 2;
                    }
                    else
                    {
                        if (pol.Posicao == "J")
                            colTable = 5;
                        else
                            colTable = 4;
                    }
                    pnlOnibus.SetColumn(btn, colTable);
                    // Fileira is 1-based in the data, so row 1 is placed at grid row 0.
                    pnlOnibus.SetRow(btn, pol.Fileira - 1);
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao atualizar dados do ônibus.\r" + ex.Message);
            }
        }
        /// <summary>
        /// Shows the clicked seat's number and who sits there. A LightGreen button shows "Poltrona
        /// livre". Otherwise the button text is parsed as the seat Numero, the first matching
        /// PoltronaModelo of the selected bus is found, then the first seat record for it, and its
        /// passenger's name is shown.
        /// </summary>
        private void btnPoltrona_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                txtMostrarNroPoltrona.Text = ((Button)sender).Text;
                if (((Button)sender).BackColor == System.Drawing.Color.LightGreen)
                {
                    txtMostrarNomePassageiro.Text = "Poltrona livre";
                }
                else
                {
                    OnibusPacote onibusSelecionado = (OnibusPacote)lstOnibus.SelectedItem;
                    PoltronaModelo modpol = onibusSelecionado.ModeloOnibus.PoltronasModelo.Where(p => p.Numero == Convert.ToInt32(((Button)sender).Text)).First();
                    // If no seat record matches, or Passagem or Passageiro is not loaded, First or
                    // the property access throws and the catch reports it.
                    txtMostrarNomePassageiro.Text = onibusSelecionado.PoltronasOnibusPacote.Where(pop => pop.PoltronaModelo == modpol).First().Passagem.Passageiro.Nome;
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao selecionar poltrona.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Changing the selected bus rebuilds both the totals and the seat map.
        /// </summary>
        private void lstOnibus_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                AtualizaDadosOnibus();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao carregar dados do ônibus.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnAddOnibus_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets a new, empty OnibusPacote plus this form. Nothing on this form
                // is refreshed after the modal dialog returns.
                OnibusPacoteForm frmModeloOnibus = new OnibusPacoteForm(new OnibusPacote(), this);
                frmModeloOnibus.ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao adicionar ônibus.\r" + ex.Message);
            }
        }

        /// <summary>
        /// A bus can be removed only when none of its seat records is occupied; a null seat list
        /// counts as having none. After removal the list box is refilled from entidade.OnibusPacote
        /// with nothing selected, so AtualizaDadosOnibus refreshes the totals and leaves the seat
        /// panel empty.
        /// </summary>
        private void btnRmvOnibus_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstOnibus.SelectedItem == null)
                {
                    return;
                }

                if (!Utils.Confirm("Deseja realmente excluir?"))
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                OnibusPacote ob = (OnibusPacote)lstOnibus.SelectedItem;
                if (ob.PoltronasOnibusPacote != null)
                {
                    if (ob.PoltronasOnibusPacote.Exists(pop => pop.Ocupada))
                    {
                        Utils.Alert("Não é possível apagar pois há passageiros assentados no onibus.\rPrimeiro remova os passageiros ou transfira-os para outro ônibus.");
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }
                entidade.OnibusPacote.Remove(ob);
                lstOnibus.Items.Clear();
                lstOnibus.Items.AddRange(entidade.OnibusPacote.ToArray());

                AtualizaDadosOnibus();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao excluir ônibus.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnAddLocal_Click(object sender, EventArgs e)
        {
            try
            {
                AddAcomodacaoPacoteForm frmAcomodacao = new AddAcomodacaoPacoteForm(new Acomodacao(), this, dtpPartida.Value);
                frmAcomodacao.ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        /// <summary>
        /// The accommodation is taken from the current row, or else the first selected row. Removal
        /// is refused while it has any rooms. The user is asked to confirm only after that check,
        /// then the accommodation leaves entidade.Acomodacoes and AtualizaAcomodacao redraws.
        /// </summary>
        private void btnRmvLocal_Click(object sender, EventArgs e)
        {
            try
            {
                Acomodacao ac;
                if (dgvAcomodacoes.CurrentRow != null)
                {
                    ac = (Acomodacao)dgvAcomodacoes.CurrentRow.DataBoundItem;
                }
                else if (dgvAcomodacoes.SelectedRows.Count > 0)
                {
                    ac = (Acomodacao)dgvAcomodacoes.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item na tabela.");
                    return;
                }

                if (ac.Quartos != null && ac.Quartos.Count() > 0)
                {
                    Utils.Alert("Não é possível excluir este hotel/pousada.\rHá quartos nele.");
                    return;
                }

                if (!Utils.Confirm("Deseja realmente excluir?"))
                {
                    return;
                }

                entidade.Acomodacoes.Remove(ac);

                AtualizaAcomodacao();
            }
            catch (Exception ex)
            {
                Utils.Erro(ex);
            }
        }

        private void btnAddPasseio_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // A new extra gets a fresh Guid. AddExtra matches on that Guid when the dialog
                // hands the extra back.
                new AddExtraPacoteForm(new Extra() { Guid = Guid.NewGuid() }, this).ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnEditPasseio_Click(object sender, EventArgs e)
        {
            try
            {
                Extra p;
                if (dgvExtras.CurrentRow != null)
                {
                    p = (Extra)dgvExtras.CurrentRow.DataBoundItem;
                }
                else if (dgvExtras.SelectedRows.Count > 0)
                {
                    p = (Extra)dgvExtras.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                // Editing passes the bound Extra instance itself with its existing Guid, so
                // AddExtra replaces it instead of adding a second copy.
                new AddExtraPacoteForm(p, this).ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnRmvPasseio_Click(object sender, EventArgs e)
        {
            try
            {
                Extra p;
                if (dgvExtras.CurrentRow != null)
                {
                    p = (Extra)dgvExtras.CurrentRow.DataBoundItem;
                }
                else if (dgvExtras.SelectedRows.Count > 0)
                {
                    p = (Extra)dgvExtras.SelectedRows[0].DataBoundItem;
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
                Cursor.Current = Cursors.WaitCursor;

                // The package's sales are read from the data context. The extra is protected only
                // when the package has at least one sale and the extra itself has VendasExtra
                // entries; otherwise it is removed from entidade.Extras.
                List<Venda> vendas = Utils.GetContext().Vendas.Where(v => v.Pacote == entidade).ToList();

                if (vendas != null && vendas.Count > 0)
                {
                    if (p.VendasExtra != null && p.VendasExtra.Count() > 0)
                    {
                        Utils.Alert("Não é possível excluir este extra.\rEle já consta em alguma(s) venda(s).");
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }

                entidade.Extras.Remove(p);

                AtualizaExtras();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Inserts or replaces by Guid: any extra with the same Guid is removed and p is appended.
        /// An edited extra therefore moves to the end; editing B in [A, B, C] gives [A, C, B]. A
        /// null list is created first.
        /// </summary>
        public void AddExtra(Extra p)
        {
            if (entidade.Extras == null)
            {
                entidade.Extras = new List<Extra>();
            }

            entidade.Extras.RemoveAll(existente => existente.Guid == p.Guid);
            entidade.Extras.Add(p);

            AtualizaExtras();
        }

        private void AtualizaExtras()
        {
            if (entidade.Extras == null)
            {
                entidade.Extras = new List<Extra>();
            }

            // ToList gives entidade a new list instance each time, and that new instance is what
            // the grid is bound to.
            entidade.Extras = entidade.Extras.ToList();

            dgvExtras.Bind(entidade.Extras);
            Telas.OrganizarColunas(dgvExtras, Extra.Exibir, false, true);
        }

        /// <summary>
        /// Lists only the passages whose sale is active and not provisional, ordered by seat
        /// number, and counts them per fare category: Adulto, Crianca and Colo. Each passage needs
        /// Venda and TipoTarifa loaded; otherwise the exception is reported through Utils.Erro.
        /// </summary>
        private void CarregarPassageiros()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // This return still goes through finally, so the cursor is restored.
                if (entidade.Passagens == null) return;
                List<Passagem> passagens = entidade.Passagens.Where(p => p.Venda.Ativo && !p.Venda.Provisoria).ToList();
                passagens = passagens.OrderBy(p => p.NumeroPoltrona).ToList();

                dgvPassageiros.Bind(passagens);
                Telas.OrganizarColunas(dgvPassageiros, Passagem.Exibir, true, false);
                txtTotalPaxAdulto.Text = passagens.Where(p => p.TipoTarifa.Categoria == TipoTarifa.CategoriasType.Adulto).Count().ToString();
                txtTotalPaxCrianca.Text = passagens.Where(p => p.TipoTarifa.Categoria == TipoTarifa.CategoriasType.Crianca).Count().ToString();
                txtTotalPaxColo.Text = passagens.Where(p => p.TipoTarifa.Categoria == TipoTarifa.CategoriasType.Colo).Count().ToString();
            }
            catch (Exception ex)
            {
                Utils.Erro(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// When ListaEspera is null the waiting-list grid keeps whatever it showed before.
        /// </summary>
        private void CarregarListaEspera()
        {
            if (entidade.ListaEspera == null) return;

            dgvEspera.Bind(entidade.ListaEspera);
            Telas.OrganizarColunas(dgvEspera, Espera.ExibirTelaPacote);
        }

        /// <summary>
        /// Sales for this package come from the data context. The grid is bound only if at least
        /// one sale exists, and then shows only active, non-provisional ones. With no sales at all,
        /// the grid is left untouched.
        /// </summary>
        private void CarregarVendas()
        {
            var vendas = Utils.GetContext().Vendas.Where(v => v.Pacote == entidade).ToList();
            if (vendas != null && vendas.Count() > 0)
            {
                dgvVendas.Bind(vendas.Where(v => !v.Provisoria && v.Ativo).ToList());
                Telas.OrganizarColunas(dgvVendas, Venda.ExibirLista);
            }
        }

        /// <summary>
        /// Adds the boarding point only if no element compares equal with ==, then re-sorts and
        /// redraws the list box. A null list is created first.
        /// </summary>
        public void AddLocalEmbarque(LocalEmbarque loc)
        {
            if (entidade.LocaisEmbarque == null)
            {
                entidade.LocaisEmbarque = new List<LocalEmbarque>();
            }

            if (!entidade.LocaisEmbarque.Exists(l => l == loc))
            {
                entidade.LocaisEmbarque.Add(loc);
            }

            AtualizaLocaisEmbarque();
        }
        public void AtualizaLocaisEmbarque()
        {
            if (entidade.LocaisEmbarque == null)
            {
                return;
            }

            lstLocaisEmbarque.Items.Clear();
            // The sorted order is assigned back to entidade, so the stored list stays ordered by
            // DataHora, not just the list box.
            entidade.LocaisEmbarque = entidade.LocaisEmbarque.OrderBy(l => l.DataHora).ToList();
            lstLocaisEmbarque.Items.AddRange(entidade.LocaisEmbarque.ToArray());
        }

        /// <summary>
        /// Migration needs at least two buses. MigrarPoltronasForm receives this form and the
        /// package's current bus list.
        /// </summary>
        private void btnMigrarOnibus_Click(object sender, EventArgs e)
        {
            try
            {
                if (entidade.OnibusPacote == null)
                {
                    return;
                }

                if (entidade.OnibusPacote.Count < 2)
                {
                    Utils.Alert("Adicione primeiro o segundo ônibus contratado para então migrar.");
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                new MigrarPoltronasForm(this, entidade.OnibusPacote).ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao migrar poltronas.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces the package's whole bus list with the one given, then rebuilds the list box and
        /// the seat map. No bus stays selected, so the panel ends empty until the user picks one.
        /// </summary>
        public void MigrarPoltronas(List<OnibusPacote> onibus)
        {
            entidade.OnibusPacote = onibus;

            lstOnibus.Items.Clear();
            lstOnibus.Items.AddRange(entidade.OnibusPacote.ToArray());

            AtualizaDadosOnibus();
        }

        /// <summary>
        /// When salvo is false the user must confirm leaving; declining sets Cancel and keeps the
        /// form open. Every close that goes ahead calls Utils.RevertContext, whether or not the
        /// data was saved.
        /// </summary>
        private void PacoteForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!salvo)
            {
                if (!Utils.Confirm("Há alterações não salvas. Tem certeza que deseja sair?"))
                {
                    e.Cancel = true;
                    return;
                }
            }
            Utils.RevertContext();
        }

        /// <summary>
        /// Adds the fare type only if no element compares equal with ==, then rebinds the fare
        /// grid. A null list is created first.
        /// </summary>
        public void AddTarifa(TipoTarifa tt)
        {
            if (entidade.TiposTarifa == null) { entidade.TiposTarifa = new List<TipoTarifa>(); }

            if (!entidade.TiposTarifa.Exists(t => t == tt)) { entidade.TiposTarifa.Add(tt); }

            ExibirTarifas();
        }
        private void btnAddTarifa_Click(object sender, EventArgs e)
        {
            AddTarifaForm tarifa = new AddTarifaForm(new TipoTarifa(), this);
            tarifa.ShowDialog();
        }

        /// <summary>
        /// A fare type cannot be removed while any room type of any accommodation has a
        /// TarifasQuarto entry pointing to it. This check reads TiposQuartos on every
        /// accommodation. Removal uses RemoveAll with ==, so every equal element goes.
        /// </summary>
        private void btnRmvTarifa_Click(object sender, EventArgs e)
        {
            TipoTarifa selecionado;
            if (dgvTarifas.CurrentRow != null)
            {
                selecionado = (TipoTarifa)dgvTarifas.CurrentRow.DataBoundItem;
            }
            else if (dgvTarifas.SelectedRows.Count > 0)
            {
                selecionado = (TipoTarifa)dgvTarifas.SelectedRows[0].DataBoundItem;
            }
            else
            {
                Utils.Alert("Selecione um item.");
                return;
            }

            if (entidade.Acomodacoes != null)
            {
                foreach (Acomodacao acom in entidade.Acomodacoes)
                {
                    if (acom.TiposQuartos.Where(tq => tq.TarifasQuarto.Exists(t => t.TipoTarifa == selecionado)).Count() > 0)
                    {
                        Utils.Alert("Não é possível excluir esta tarifa.\rEstá associada a um ou mais tipos de quarto.");
                        return;
                    }
                }
            }

            entidade.TiposTarifa.RemoveAll(t => t == selecionado);
            ExibirTarifas();
        }

        private void ExibirTarifas()
        {
            dgvTarifas.Bind(entidade.TiposTarifa);
            Telas.OrganizarColunas(dgvTarifas, TipoTarifa.Exibir);
        }

        public void AddCusto(Custo cst)
        {
        }

        /// <summary>
        /// Finds the accommodation in entidade.Acomodacoes that equals tq.Acomodacao, which
        /// requires the room type's accommodation to be one of the package's. It then adds the room
        /// type once, adds each of its rooms not already listed to the accommodation's Quartos, and
        /// redraws the rooms.
        /// </summary>
        public void AddTipoQuarto(TipoQuarto tq)
        {
            Acomodacao a = entidade.Acomodacoes.Where(a => a == tq.Acomodacao).FirstOrDefault();

            if (a.TiposQuartos == null) { a.TiposQuartos = new List<TipoQuarto>(); }
            if (!a.TiposQuartos.Contains(tq)) { a.TiposQuartos.Add(tq); }

            if (a.Quartos == null) { a.Quartos = new List<Quarto>(); }
            foreach (Quarto qto in tq.Quartos)
            {
                if (!a.Quartos.Exists(q => q == qto)) { a.Quartos.Add(qto); }
            }

            MostrarQuartos();
        }

        /// <summary>
        /// A room type needs a selected accommodation and at least one fare type on the package.
        /// The dialog gets a new TipoQuarto already linked to that accommodation, plus the
        /// package's fare list.
        /// </summary>
        private void btnAddTipoQuarto_Click(object sender, EventArgs e)
        {
            Acomodacao selecionada;
            if (dgvAcomodacoes.CurrentRow != null)
            {
                selecionada = (Acomodacao)dgvAcomodacoes.CurrentRow.DataBoundItem;
            }
            else if (dgvAcomodacoes.SelectedRows.Count > 0)
            {
                selecionada = (Acomodacao)dgvAcomodacoes.SelectedRows[0].DataBoundItem;
            }
            else
            {
                Utils.Alert("Selecione um hotel/pousada para adicionar um tipo de quarto.");
                return;
            }

            if (entidade.TiposTarifa != null && entidade.TiposTarifa.Count > 0)
            {
                new AddTipoQuartoForm(new TipoQuarto() { Acomodacao = selecionada }, this, entidade.TiposTarifa).ShowDialog();
            }
            else Utils.Alert("Cadastre primeiro as tarifas para poder associar a um tipo de quarto.");
        }
    }
}
