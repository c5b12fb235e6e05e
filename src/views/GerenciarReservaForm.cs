/*
 * Manages an existing reservation (Venda) in a window with three tabs: general info, a
 * passenger-by-accommodation room grid and a payment tab where the reservation becomes a confirmed
 * sale. Load fills the read-only info and room grids from the entity. Entering the payment tab
 * computes cash and term subtotals and loads payment methods and default sellers. Each action that
 * adds, edits or removes a payment changes entidade.ContasReceber in memory and reruns
 * CalcularValorPagar and GerarResumoPagto, keeping the decimal fields and on-screen totals in
 * step. Confirming needs a remaining value of exactly zero and at least one seller, then builds
 * commissions and saves the shared context from Utils.GetContext(); cancelling and room or seat
 * changes also save through it, and every close calls Utils.RevertContext.
 */
using JalveNor.model;

using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System;
using System.Data;
using System.Linq;
namespace JalveNor.views
{
    public partial class GerenciarReservaForm : Form, ISelector
    {

        /// <summary>
        /// The reservation being managed; every handler reads and changes this same instance, and
        /// changes reach the database only when some handler calls SaveChanges on the shared
        /// context.
        /// </summary>
        private Venda entidade;
        /// <summary>
        /// Object twin of the displayed room table, with the same rows and columns as the grid's
        /// string table but holding the Passagem in column 0 and QuartoPax objects per
        /// accommodation, so a grid cell position can be mapped back to entities.
        /// </summary>
        private DataTable acomodacoes;
        /// <summary>
        /// List form refreshed after a cancel or a confirmed sale; btnConfirmar_Click checks it for
        /// null before refreshing.
        /// </summary>
        private ReservaList parentForm;
        private bool salvou = false;
        /// <summary>
        /// Sum of cash fares plus extras; the next field is the same sum with term fares. Both are
        /// set in CalcularValorPagar.
        /// </summary>
        decimal subtotalVista;
        decimal subtotalPrazo;
        /// <summary>
        /// Whichever subtotal matches the checked radio button; payments are subtracted from it,
        /// and a vale may not exceed it.
        /// </summary>
        decimal valorPagarSelecionado;
        /// <summary>
        /// Sum of ValorCobrado over all ContasReceber, courtesy and vale entries included; stored
        /// as PrecoTotal on confirmation.
        /// </summary>
        decimal valorPagamentos;
        /// <summary>
        /// valorPagarSelecionado minus valorPagamentos; confirmation is refused unless it is
        /// exactly zero, and it also caps nstValorPagto.
        /// </summary>
        decimal valorRestante;
        /// <summary>
        /// Total of the non-courtesy payments; the base for both commission percentages.
        /// </summary>
        decimal valorReceberAposDescontos;
        public GerenciarReservaForm(Venda venda, ReservaList parent)
        {
            this.entidade = venda;
            this.parentForm = parent;
            InitializeComponent();
            // Users whose profile contains VENDAS, compared in uppercase, get a working toolbar
            // only on reservations where they are the responsible seller; anyone else gets it only
            // while the reservation is active.
            if (Utils.UsuarioLogado.Perfil.ToUpper().Contains("VENDAS") && venda.VendedorResponsavel.Id != Utils.UsuarioLogado.Id)
            {
                toolStrip.Enabled = false;
            }
            else
            {
                toolStrip.Enabled = entidade.Ativo;
            }
            // The payment-tab inputs start disabled in the form layout, so they are switched on or
            // off here to match the toolbar, leaving inactive or other sellers' reservations
            // read-only.
            foreach (Control c in new Control[] { cmbVendedorExterno, lstVendedorComissao, btnAddVendedor, btnRmvVendedor, rbtVista, rbtPrazo, cmbFormaPagto, nstParcelas, nstValorPagto, btnGerarParcelamento, btnVale, dgvPagamentos, btnEditPagto, btnRmvPagto }) { c.Enabled = toolStrip.Enabled; }
            Utils.ApplyToAllTextBoxes(this);
        }
        /// <summary>
        /// Fills the info tab from the entity and builds the room grid; called from Load.
        /// </summary>
        private void DesmontarEntidade()
        {
            
            txtContratante.Text = entidade.DocumentoCliente + " " +entidade.NomeCliente;
            txtPacote.Text = entidade.TituloPacote;
            dgvExtras.Bind(entidade.ExtrasVenda);
            Telas.OrganizarColunas(dgvExtras, VendaExtra.ExibirBasico);
            OrganizarPassageiros();
            OrganizarAcomodacao();
        }
        /// <summary>
        /// Rebinds the passenger grid; AlteraPoltrona reruns it after a seat change so the new seat
        /// shows.
        /// </summary>
        private void OrganizarPassageiros()
        {
            dgvPassageiros.Bind(entidade.Passagens);
            Telas.OrganizarColunas(dgvPassageiros, Passagem.ExibirVendaGerenciamento);
        }
        private void GerenciarVendaForm_Load(object sender, EventArgs e)
        {
            DesmontarEntidade();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Seats and rooms are collected only to show the user what will be released; the
            // cancellation itself just sets Ativo to false.
            String poltronas = "";
            String acomodacoes = "";
            try
            {
                // Two confirmations are asked, a generic one and then one listing what will be
                // freed; declining either leaves the entity untouched.
                if(!Utils.Confirm($"Você realmente deseja cancelar esta reserva? Após confirmado não será possível desfazer essa ação."))
                {
                    return;
                }
                String texto = "Cancelamento da reserva nro. "+entidade.Cod+":\r\n";
                foreach(Passagem p in entidade.Passagens)
                {
                    poltronas += p.NumeroPoltrona + ", ";
                    foreach (QuartoPax qp in p.Quartos)
                    {
                        acomodacoes += qp.Quarto.Acomodacao.Titulo + " " +qp.Quarto.Numero + ", ";
                    }
                }
                if(poltronas.Length > 0)
                {
                    // Drops the trailing separator left by the loop, so "12, 13, " becomes "12,
                    // 13."; an empty string is left empty.
                    poltronas = poltronas.Substring(0, poltronas.Length - 2);
                    poltronas += ".";
                }
                if(acomodacoes.Length > 0) 
                {
                    acomodacoes = acomodacoes.Substring(0, acomodacoes.Length - 2);
                    acomodacoes += ".";
                }
                texto += "Acomodações a liberar: " + acomodacoes + "\r\n";
                texto += "Poltronas a liberar: " + poltronas + "\r\n";
                texto += "\r\nConfirma o cancelamento?";
                if(!Utils.Confirm(texto))
                {
                    return;
                }

                entidade.Ativo = false;
                Cursor.Current = Cursors.WaitCursor;
                Utils.GetContext().SaveChanges();
                Cursor.Current = Cursors.Default;
                Utils.Info("Reserva cancelada.");
            }
            catch(Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao cancelar a reserva."+"\r\n"+ex.Message);
                return;
            }
            // Reached only after a successful save; on failure the catch returns early and the
            // form stays open.
            parentForm.Refresh();
            base.Close();
        }

        private void GerenciarVendaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including after a cancellation or a confirmed sale, so any edit
            // not saved by then goes through Utils.RevertContext.
            Utils.RevertContext();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {

            try
            {
                // The wait cursor is set before validation; the finally block restores it on each
                // early return.
                Cursor.Current = Cursors.WaitCursor;

                // Zero is required exactly: both a shortfall and an overpayment block the sale.
                if (valorRestante != 0)
                {
                    Utils.Alert("Defina corretamente o pagamento.\r\nAinda há valores não definidos.");
                    return;
                }
                if (lstVendedorComissao.Items.Count == 0)
                {
                    Utils.Alert("Defina ao menos um vendedor.");
                    return;
                }
                if (!Utils.Confirm("Concluir a venda?"))
                {
                    return;
                }

                entidade.DataVenda = DateTime.Now;
                entidade.PrecoTotal = valorPagamentos;
                entidade.Ativo = true;
                entidade.Provisoria = false;
                // Only entries whose FormaPagamento contains lowercase "prazo" are numbered, in
                // list order; three such entries become "Parcela 1 de 3" to "Parcela 3 de 3",
                // replacing the reference they were created with.
                var contasParceladas = entidade.ContasReceber.Where(cr => cr.FormaPagamento.Contains("prazo")).ToList();

                for (var c = 1; c <= contasParceladas.Count; c++)
                {
                    var cr = contasParceladas[c - 1];
                    cr.Referencia = "Parcela " + c + " de " + contasParceladas.Count + " da viagem para " + entidade.Pacote.CidadeDestino;
                }

                /* Valor a receber após descontos diversos (cortesia, etc.) */
                valorReceberAposDescontos = entidade.ContasReceber
                    .Where(cr => !cr.Cortesia)
                    .Sum(cr => cr.ValorCobrado);
                /* Retirar a % de comissão se tiver vendedor Externo */
                if (entidade.Comissoes == null) { entidade.Comissoes = new List<Comissao>(); }
                /* Descartar as comissões de uma tentativa anterior que não foi salva */
                foreach (Comissao c in entidade.Comissoes.Where(x => x.Id == 0).ToList()) { entidade.Comissoes.Remove(c); Utils.GetContext().Entry(c).State = EntityState.Detached; }
                // Any selection other than the "Nenhum" placeholder adds an external commission:
                // with 1000.00 after discounts and 5 percent, Valor is 1000 * (5 / 100) = 50.00.
                if (cmbVendedorExterno.Text != "Nenhum")
                {
                    decimal pcExt = entidade.Pacote.ComissaoVendaExternaPorcentagem;
                    decimal vlrExt = valorReceberAposDescontos * (pcExt / 100);
                    User vendedorExt = (User)cmbVendedorExterno.SelectedItem;
                    Comissao cExterna = new Comissao { Status = "Pendente", Data = entidade.DataVenda, Externa = true, Venda = this.entidade, Vendedor = vendedorExt, Meta = false, Valor = vlrExt };
                    entidade.Comissoes.Add(cExterna);
                }

                /* Dividir comissão entre vendedores internos */
                decimal pcInt = entidade.Pacote.ComissaoVendaInternaPorcentagem;
                // The internal percentage is split evenly without rounding: 10 percent of 1000.00
                // is 100.00, and three sellers get 33.333... each. The seller check above keeps
                // the divisor nonzero.
                decimal vlrIntT = valorReceberAposDescontos * (pcInt / 100);
                decimal vlrIntC = vlrIntT / lstVendedorComissao.Items.Count;
                foreach (User vend in this.lstVendedorComissao.Items)
                {
                    Comissao cInterna = new Comissao { Status = "Pendente", Data = entidade.DataVenda, Venda = this.entidade, Meta = false, Vendedor = vend, Externa = false, Valor = vlrIntC };
                    if (lstVendedorComissao.Items.Count > 1)
                    {/* Adicionar observação sobre divisão da comissao com outros vendedores */
                        // Names are joined with ", " and the separator is skipped only after the
                        // seller whose Id equals the last item's Id, so sellers A, B and C give
                        // "Compartilhado entre: A, B, C".
                        String strVend = "Compartilhado entre: ";
                        foreach (User v in lstVendedorComissao.Items)
                        {
                            strVend += v.Nome;
                            if (v.Id != ((User)lstVendedorComissao.Items[lstVendedorComissao.Items.Count - 1]).Id)
                            {
                                strVend += ", ";
                            }
                        }
                        cInterna.Obs = strVend;
                    }
                    entidade.Comissoes.Add(cInterna);
                }
                // The payment booklet and contract are built from the final payments and
                // commissions, so this has to come after all of the above and before the save.
                entidade.Carne = HelperContaReceber.GerarCarne(entidade.ContasReceber);
                entidade.Contrato = HelperVenda.GerarContratoCompleto(entidade);
                Utils.GetContext().SaveChanges();//Salvar em definitivo o nro da venda
                Utils.Info("Venda registrada com sucesso!");
                // After saving, the same entity is reopened in the sale management form with no
                // parent, and this form closes.
                GerenciarVendaForm gvf = new GerenciarVendaForm(this.entidade, null);
                gvf.Show();
                if (this.parentForm != null)
                {
                    this.parentForm.Refresh();
                }
                this.Close();
                return;

            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao concluir a venda.\r\n" + ex.Message);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Replaces the fixed payment list with a semicolon-separated list from configuration,
        /// chosen by whether the client has a credit restriction, and caps installments at 1 for
        /// restricted clients or at the package maximum otherwise.
        /// </summary>
        private void CarregarFormaCondicaoPagto()
        {
            List<String> formasPagto;
            if (entidade.Cliente.RestricaoCredito)
            {
                formasPagto = Utils.StringToLista(Utils.GetConfig("FORMAS_PAGTO_NEGATIVADO", false), ';');
                // Installments go back to 1 each time this runs, before the cap is changed.
                nstParcelas.Value = 1;
                nstParcelas.Maximum = 1;
            }
            else
            {
                formasPagto = Utils.StringToLista(Utils.GetConfig("FORMAS_PAGTO_NORMAL", false), ';');
                nstParcelas.Value = 1;
                nstParcelas.Maximum = entidade.Pacote.ParcelamentoMaximo;
            }
            // Clearing the items also clears the selection, so the first method is picked below;
            // that change fires cmbFormaPagto_SelectedIndexChanged_2, which recalculates totals
            // and refills the payment value.
            cmbFormaPagto.Items.Clear();
            foreach (String forma in formasPagto)
            {
                cmbFormaPagto.Items.Add(forma.Trim());
            }
            if (cmbFormaPagto.SelectedIndex < 0)
            {
                cmbFormaPagto.SelectedIndex = 0;
            }
            GerarResumoPagto();
        }
        private void tabFinanceiro_Enter(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.Default;
                // Cash is the default; checking it fires rbtVista_CheckedChanged, which already
                // recalculates.
                if (!rbtVista.Checked && !rbtPrazo.Checked)
                {
                    rbtVista.Checked = true;
                }
                // Uses the subtotals from the last calculation, which are zero on the first entry;
                // CalcularValorPagar below recomputes them and rewrites txtSubtotal.
                valorPagarSelecionado = rbtVista.Checked ? subtotalVista : subtotalPrazo;
                txtSubtotal.Text = Utils.FormatarMoeda(valorPagarSelecionado);
                if (entidade.Cliente.RestricaoCredito)
                {
                    lblRestricaoCredito.Text = "Atenção: Cliente possui restrição de crédito";
                    lblRestricaoCredito.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    lblRestricaoCredito.Text = "Cliente não possui restrição de crédito";
                    lblRestricaoCredito.ForeColor = System.Drawing.Color.Green;
                }


                CarregarFormaCondicaoPagto();


                // The logged-in user is added as seller only when the list is empty and the
                // profile is exactly "Vendas", a stricter test than the constructor's uppercase
                // Contains.
                if (lstVendedorComissao.Items.Count == 0)
                {
                    User user = Utils.UsuarioLogado;
                    if (user.Perfil == "Vendas")
                    {
                        lstVendedorComissao.Items.Add(user);
                    }
                }
                // The external list is rebuilt whenever the placeholder at index 0 is selected, so
                // a real external seller chosen earlier survives later tab entries. The
                // placeholder is a new User used only for its name, and btnConfirmar_Click
                // recognises it by the text "Nenhum".
                if (cmbVendedorExterno.SelectedIndex <= 0)
                {

                    User userDefault = new User();
                    userDefault.Nome = "Nenhum";
                    List<User> vendedoresEx = new List<User>();
                    vendedoresEx.Add(userDefault);
                    vendedoresEx.AddRange(Utils.GetContext().Users.Where(u => u.Ativo && u.Perfil == "Vendas Externo").OrderBy(u => u.Nome).ToList());
                    cmbVendedorExterno.DataSource = vendedoresEx;
                    cmbVendedorExterno.SelectedIndex = 0;
                }

                CalcularValorPagar();
                GerarResumoPagto();
                // CalcularValorPagar has just set Maximum to valorRestante, so this fills the
                // value field with the full remaining amount.
                nstValorPagto.Value = valorRestante;
                return;
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao entrar na aba de pagamento.\r\n" + ex.Message);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Builds two parallel tables with one row per passage and one column per package
        /// accommodation named by its Titulo, so titles must be distinct within a package. The
        /// string table is displayed, and the object table keeps the entities at the same positions
        /// for btnAlterarQuarto_Click.
        /// </summary>
        private void OrganizarAcomodacao()
        {
            if (entidade.Pacote == null)
            {
                return;
            }
            if (entidade.Passagens == null)
            {
                return;
            }
            acomodacoes = new();
            DataTable acomTexto = new();
            acomodacoes.Columns.Add(new DataColumn("Passageiro", typeof(Passagem)));
            acomTexto.Columns.Add(new DataColumn("Passageiro", typeof(String)));
            //Gerar colunas iterando sobre as acomodações
            foreach (Acomodacao acomodacao in entidade.Pacote.Acomodacoes)
            {
                acomodacoes.Columns.Add(new DataColumn(acomodacao.Titulo, typeof(QuartoPax)));
                acomTexto.Columns.Add(new DataColumn(acomodacao.Titulo, typeof(String)));
            }
            //Preencher o DT
            foreach (Passagem pass in entidade.Passagens)
            {
                DataRow row = acomodacoes.NewRow();
                DataRow rowTexto = acomTexto.NewRow();
                //Coluna inicial com o nome do passageiro da passagem
                row["Passageiro"] = pass;
                rowTexto["Passageiro"] = pass.NomePassageiro;

                foreach (Acomodacao acom in entidade.Pacote.Acomodacoes)
                {
                    if (pass.Quartos == null)
                    {
                        // A null room list is replaced with an empty one on the entity itself, so
                        // the lookups below and later code can use it.
                        pass.Quartos = new List<QuartoPax>();
                    }
                    // A passenger's room for an accommodation is the first QuartoPax whose room
                    // belongs to that Acomodacao instance; lap infants without one show "Colo",
                    // everyone else shows "MARCAR".
                    if (pass.Quartos.Exists(q => q.Quarto.Acomodacao == acom))
                    {
                        row[acom.Titulo] = pass.Quartos.First(q => q.Quarto.Acomodacao == acom);
                        rowTexto[acom.Titulo] = pass.Quartos.First(q => q.Quarto.Acomodacao == acom).Quarto.Numero;
                    }
                    else
                    {
                        row[acom.Titulo] = null;
                        if (pass.IsCriancaDeColo)
                        {
                            rowTexto[acom.Titulo] = "Colo";
                        }
                        else
                        {
                            rowTexto[acom.Titulo] = "MARCAR";
                        }
                    }
                }
                acomodacoes.Rows.Add(row);
                acomTexto.Rows.Add(rowTexto);
            }
            dgvAcom.DataSource = acomTexto;
        }


        /* Lógica financeira */
        private void CalcularValorPagar()
        {
            // Resets the totals first, so a reservation without passages leaves them at zero and
            // returns before the text boxes are touched.
            subtotalVista = 0;
            subtotalPrazo = 0;
            valorPagarSelecionado = 0;

            if (entidade.Passagens == null)
            {
                return;
            }
            foreach (Passagem p in entidade.Passagens)
            {
                subtotalVista += p.ValorTarifaVista;
                subtotalPrazo += p.ValorTarifaPrazo;
            }
            // Extras cost the same in both modes. Example: two passages at 500.00 cash and 550.00
            // term plus one 100.00 extra give 1100.00 cash and 1200.00 term.
            if (entidade.ExtrasVenda.Count > 0)
            {
                foreach (VendaExtra p in entidade.ExtrasVenda)
                {
                    subtotalVista += p.Extra.Preco;
                    subtotalPrazo += p.Extra.Preco;
                }
            }
            txtVista.Text = Utils.FormatarMoeda(subtotalVista);
            txtPrazo.Text = Utils.FormatarMoeda(subtotalPrazo);
            if (entidade.ContasReceber == null)
            {
                entidade.ContasReceber = new List<ContaReceber>();
            }
            valorPagarSelecionado = rbtVista.Checked ? subtotalVista : subtotalPrazo;
            txtSubtotal.Text = Utils.FormatarMoeda(valorPagarSelecionado);
            // Every entry counts, vales and courtesy payments included, so a 200.00 vale on a
            // 1100.00 cash total leaves 900.00 remaining.
            valorPagamentos = entidade.ContasReceber.Sum(crec => crec.ValorCobrado);
            txtPagtosTotal.Text = Utils.FormatarMoeda(valorPagamentos);
            valorRestante = valorPagarSelecionado - valorPagamentos;
            txtValorPagar.Text = Utils.FormatarMoeda(valorRestante);
            // The payment field cannot go above what is still owed; lowering Maximum also pulls a
            // larger current Value down to it.
            nstValorPagto.Maximum = valorRestante;
        }
        private void GerarResumoPagto()
        {
            // The unrounded quotient is shown, for example 1000.00 in 3 installments passes
            // 333.333... to Utils.FormatarMoeda. The installment control's minimum of 1 keeps the
            // divisor nonzero.
            int nParc = Convert.ToInt32(nstParcelas.Value);
            decimal vlrParc = nstValorPagto.Value / nParc;
            lblResumoPagto.Text = nParc + " x de " + Utils.FormatarMoeda(vlrParc);
            dtpPrimeiroVencimento.MinDate = DateTime.Today;
            // A single installment has no due date to choose, so the picker is disabled and reset
            // to today; more installments enable it as the first due date, and past dates cannot
            // be picked.
            if (nParc == 1)
            {/* Pagamentos em parcela unica não devem ter data de vencimento, portanto, desabilitar */
                dtpPrimeiroVencimento.Enabled = false;
                dtpPrimeiroVencimento.Value = DateTime.Today;
                lblVencimento.Text = "Vencimento";
            }
            else
            {//Habilitar parcelamentos
                dtpPrimeiroVencimento.Enabled = true;
                lblVencimento.Text = "Primeiro vencimento";
            }
        }
        public void AddVendedorComissao(User vendedor)
        {
            // Skips a seller the list already contains, as judged by ListBox.Items.Contains.
            if (lstVendedorComissao.Items.Contains(vendedor))
            {
                return;
            }
            lstVendedorComissao.Items.Add(vendedor);

        }
        public void Selecionar(object e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // ISelector callback: only objects whose runtime type name contains "Vale" are
                // handled, and anything else is ignored. Checks run in order (used, cancelled,
                // other client with confirmation, value too high, already applied), and the first
                // failure stops.
                if (e.GetType().ToString().Contains("Vale"))
                {
                    Vale vale = e as Vale;
                    if (vale.Usado)
                    {
                        Utils.Alert("Vale já utilizado");
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    if (!vale.Ativo)
                    {
                        Utils.Alert("Vale cancelado");
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    if (vale.Cliente != this.entidade.Cliente)
                    {
                        if (!Utils.Confirm("Este vale não é do cliente desta venda, tem certeza que deseja utilizá-lo?"))
                        {
                            Cursor.Current = Cursors.Default;
                            return;
                        }
                    }

                    // The vale is compared with the whole selected subtotal, not with
                    // valorRestante.
                    if (vale.Valor > valorPagarSelecionado)
                    {
                        Utils.Alert("Não é possível utilizar este vale.\r\nO valor do vale excede o valor da venda.");
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    if (entidade.ContasReceber.Exists(cr => cr.Vale == vale))
                    {
                        Utils.Alert("Vale já aplicado");
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    // A vale becomes a paid courtesy entry with charged and received both equal to
                    // its value, so it counts toward the payments total but not toward the
                    // commission base.
                    ContaReceber criValeCortesia = new ContaReceber();
                    // Marked used in memory only; btnRmvPagto_Click clears the flag if the entry
                    // is removed, and nothing is saved until some handler calls SaveChanges.
                    vale.Usado = true;
                    criValeCortesia.Vale = vale;
                    criValeCortesia.Venda = entidade;
                    criValeCortesia.DataLancamento = DateTime.Now;
                    criValeCortesia.DataVencimento = DateTime.Now;
                    criValeCortesia.DataPagamento = DateTime.Now;
                    criValeCortesia.Paga = true;
                    criValeCortesia.Cortesia = true;
                    criValeCortesia.FormaPagamento = "Vale/Desconto/Promoção";
                    criValeCortesia.ValorCobrado = vale.Valor;
                    criValeCortesia.ValorRecebido = vale.Valor;
                    criValeCortesia.Referencia = "Vale " + vale.Id;
                    criValeCortesia.Guid = Guid.NewGuid();
                    entidade.ContasReceber.Add(criValeCortesia);

                    dgvPagamentos.Bind(entidade.ContasReceber);
                    Telas.OrganizarColunas(dgvPagamentos, ContaReceber.ExibirVenda);
                    CalcularValorPagar();
                    GerarResumoPagto();
                }
            }
            catch (Exception ex)
            {
                Utils.Erro(ex);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnAlterarQuarto_Click(object sender, EventArgs e)
        {
            if (dgvAcom.CurrentCell == null)
            {
                return;
            }
            // Column 0 holds the passenger name, not a room.
            if (dgvAcom.CurrentCell.ColumnIndex == 0)
            {
                return;
            }
            DataGridViewCell cela = dgvAcom.CurrentCell;
            if (cela.Value.ToString() == "Colo")
            {
                Utils.Alert("Não é possível designar quarto para criança de colo.\r\nEla acompanha o quarto dos pais/responsáveis.");
                return;
            }
            // The grid row is mapped to its DataTable row through the bound DataRowView, so the
            // index stays right even after the user sorts the grid; that index and the cell's
            // column index then address the object table.
            int linha = ((DataTable)dgvAcom.DataSource).Rows.IndexOf(((DataRowView)cela.OwningRow.DataBoundItem).Row);
            Passagem pass = (Passagem)acomodacoes.Rows[linha]["Passageiro"];
            TrocarQuartoPaxForm tqp = new TrocarQuartoPaxForm(acomodacoes.Rows[linha][cela.ColumnIndex] as QuartoPax, null, this);
            tqp.ShowDialog();
        }

        private void btnAlterarAssento_Click(object sender, EventArgs e)
        {
            Passagem pass;
            // Prefers the current row and falls back to the first selected one; the payment edit
            // and remove handlers use the same pattern.
            if (dgvPassageiros.CurrentRow != null)
            {
                pass = (Passagem)dgvPassageiros.CurrentRow.DataBoundItem;
            }
            else if (dgvPassageiros.SelectedRows.Count > 0)
            {
                pass = (Passagem)dgvPassageiros.SelectedRows[0].DataBoundItem;
            }
            else
            {
                Utils.Alert("Selecione um item.");
                return;
            }
            if (pass.IsCriancaDeColo)
            {
                Utils.Alert("Não é possível marcar poltrona para criança de colo.");
                return;
            }
            TrocarPoltronaForm tp = new TrocarPoltronaForm(pass, null, this);
            tp.ShowDialog();
        }
        public void AlteraQuarto(QuartoPax novo)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Rebuilds the room grid from the entity and then saves the shared context, which
                // stores every pending change it tracks, not just the room.
                OrganizarAcomodacao();
                Utils.GetContext().SaveChanges();
                Utils.Info("Quarto alterado com sucesso.");
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao alterar quarto." + "\r\n" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        public void AlteraPoltrona(Passagem pass)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // First throws when no passage in this reservation has the given Id, which sends
                // control to the catch before anything is saved.
                entidade.Passagens.Where(p => p.Id == pass.Id).First();
                Utils.GetContext().SaveChanges();
                OrganizarPassageiros();
                Utils.Info("Poltrona alterada com sucesso.");
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao alterar poltrona." + "\r\n" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /* Eventos de screen */

        private void rbtVista_CheckedChanged(object sender, EventArgs e)
        {
            // A switch fires both radio handlers, one unchecking and one checking, so this runs
            // twice; each run refills the payment value with the full remaining amount.
            CalcularValorPagar();
            GerarResumoPagto();
            nstValorPagto.Maximum = valorRestante;
            nstValorPagto.Value = valorRestante;
        }

        private void rbtPrazo_CheckedChanged(object sender, EventArgs e)
        {
            CalcularValorPagar();
            GerarResumoPagto();
            nstValorPagto.Maximum = valorRestante;
            nstValorPagto.Value = valorRestante;
        }

        private void cmbFormaPagto_SelectedIndexChanged_2(object sender, EventArgs e)
        {
            // Changing the payment method also resets the value to the remaining amount.
            CalcularValorPagar();
            GerarResumoPagto();
            nstValorPagto.Maximum = valorRestante;
            nstValorPagto.Value = valorRestante;
        }

        private void nstValorPagto_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the installment summary in step with the typed value; the installment handler
            // below does the same for the count.
            GerarResumoPagto();
        }

        private void nstParcelas_ValueChanged(object sender, EventArgs e)
        {
            GerarResumoPagto();
        }

        private void btnVale_Click_2(object sender, EventArgs e)
        {
            // Opens the vale list in selection mode with this form as the return target; a chosen
            // vale comes back through Selecionar.
            Telas.valeList = new ValeList();
            Telas.valeList.SelectionMode = true;
            Telas.valeList.ReturnFunction = this;
            Telas.valeList.ShowDialog();
        }

        private void btnGerarParcelamento_Click(object sender, EventArgs e)
        {
            /* Gera parcelas conforme a configuração definida */
            try
            {
                if (cmbFormaPagto.Text == "")
                {
                    Utils.Alert("Selecione uma forma de pagamento.");
                    return;
                }
                // These checks ask for confirmation rather than block, although
                // CarregarFormaCondicaoPagto already caps the control for restricted clients.
                if (entidade.Cliente.RestricaoCredito && nstParcelas.Value > 1)
                {
                    if (!Utils.Confirm("Atenção: O cliente possui restrições de crédito.\r\nProsseguir com a venda parcelada?"))
                    {
                        return;
                    }
                }
                if (nstParcelas.Value > entidade.Pacote.ParcelamentoMaximo)
                {
                    if (!Utils.Confirm($"Atenção: O limite de parcelamento é {entidade.Pacote.ParcelamentoMaximo} vezes.\r\nProsseguir com a venda em {nstParcelas.Value} parcelas?"))
                    {
                        return;
                    }
                }
                // The value is the total to split, not one installment.
                if (nstValorPagto.Value == 0)
                {
                    Utils.Alert("Defina um valor para o pagamento.\r\nEm caso de parcelamento, preencha com o valor total e não da parcela.");
                    return;
                }
                if (cmbFormaPagto.Text.ToUpper().Contains("VALE"))
                {
                    ContaReceber contaReceberVale = new ContaReceber();

                    // Option 1 takes a typed code that must match an Autorizacao not yet used,
                    // which is then marked used; option 2 gets one from Telas.ShowAutorizaForm;
                    // any other result cancels.
                    int metodo = Telas.ShowChooseDialog("Forma de autorização:", "Digitar código", "Autorizar com senha");
                    if (metodo == 1)
                    {
                        String codigoColocado = Telas.ShowInputDialog("Código de autorização:");
                        Autorizacao aut = Utils.GetContext().Autorizacoes.Where(a => a.Codigo == codigoColocado && !a.Utilizado).FirstOrDefault();
                        if (aut == null)
                        {
                            Utils.Alert("Autorização não encontrada.");
                            return;
                        }
                        else
                        {
                            aut.Utilizado = true;
                            contaReceberVale.AutorizacaoCortesia = aut;
                        }
                    }
                    else if (metodo == 2)
                    {
                        //Com senha do gerente
                        Autorizacao aut = Telas.ShowAutorizaForm();
                        if (aut == null)
                        {
                            return;
                        }
                        else
                        {
                            contaReceberVale.AutorizacaoCortesia = aut;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // Like a vale, the authorised discount becomes one paid courtesy entry for the
                    // whole typed value.
                    contaReceberVale.Referencia = "Autorização cod: " + contaReceberVale.AutorizacaoCortesia.Codigo;
                    contaReceberVale.Cortesia = true;
                    contaReceberVale.Venda = entidade;
                    contaReceberVale.DataLancamento = contaReceberVale.DataVencimento = contaReceberVale.DataPagamento = DateTime.Now;
                    contaReceberVale.Paga = true;
                    contaReceberVale.FormaPagamento = cmbFormaPagto.Text;
                    contaReceberVale.ValorCobrado = contaReceberVale.ValorRecebido = nstValorPagto.Value;
                    contaReceberVale.Guid = Guid.NewGuid();

                    entidade.ContasReceber.Add(contaReceberVale);
                    dgvPagamentos.Bind(entidade.ContasReceber);
                    Telas.OrganizarColunas(dgvPagamentos, ContaReceber.ExibirVenda);
                    CalcularValorPagar();
                    GerarResumoPagto();
                }
                else
                {
                    int nParcelas = Convert.ToInt32(nstParcelas.Value);
                    decimal valorParcela = nstValorPagto.Value / nParcelas;
                    // Installments are rounded to cents and the leftover goes to the first: 100.00
                    // in 3 gives 33.33 each, or 99.99 in total, so the first becomes 33.34.
                    // Math.Round here rounds midpoints to even.
                    valorParcela = Math.Round(valorParcela, 2);
                    /* Método de consolidar a diferença sobre na primeira parcela */
                    decimal totalOrigin = valorParcela * nParcelas;
                    decimal diferenca = nstValorPagto.Value - totalOrigin;
                    /* Iniciar data do vencimento a partir do que o usuário escolheu */
                    DateTime dataVenc = dtpPrimeiroVencimento.Value;
                    /* Se o usuário escolher um dia anterior ao de hoje, fazer o parcelamento iniciar no mês posterior */
                    if (dataVenc < DateTime.Today)
                    {
                        // A past first due date is pushed one month forward, and installment i
                        // falls i months after it.
                        dataVenc = dataVenc.AddMonths(1);
                    }
                    /* Ajustar a data de vencimento do boleto para 10 dias antes da viagem, quando ficar a menos de 10 dias da partida */
                    bool alterouBoleto = false;
                    for (int i = 0; i < nParcelas; i++)
                    {
                        /* Instanciar nova conta a receber */
                        ContaReceber cr = new ContaReceber();
                        cr.Venda = entidade;
                        cr.Referencia = "Venda desktop";
                        cr.DataLancamento = DateTime.Now;
                        //Ajustes com boletos
                        DateTime dataParcela = dataVenc.AddMonths(i);
                        if (cmbFormaPagto.Text.ToUpper().Contains("BOLETO"))
                        {
                            // A boleto installment due less than 10 days before departure, or
                            // after it, is moved to 10 days before departure, so several may share
                            // that date; the user is warned once after the loop.
                            if ((entidade.Pacote.DataPartida.Subtract(dataParcela)).Days < 10)
                            {
                                dataParcela = entidade.Pacote.DataPartida.AddDays(-10);
                                alterouBoleto = true;
                            }
                        }
                        cr.DataVencimento = dataParcela;
                        cr.Paga = false;
                        cr.Cortesia = false;
                        cr.FormaPagamento = cmbFormaPagto.Text;
                        if (i == 0) //Adicionar diferença na primeira
                        {
                            cr.ValorCobrado = valorParcela + diferenca;
                        }
                        else
                        {
                            cr.ValorCobrado = valorParcela;
                        }
                        cr.Guid = Guid.NewGuid();
                        /* Adicionar na lista */
                        entidade.ContasReceber.Add(cr);
                        /* Criar grid */

                        dgvPagamentos.Bind(entidade.ContasReceber);
                        // The grid is rebound after each installment is added.
                        Telas.OrganizarColunas(dgvPagamentos, ContaReceber.ExibirVenda);
                    }
                    if (alterouBoleto)
                    {
                        Utils.Alert("Alguns boletos tiveram o vencimento ajustado para 10 dias antes da viagem.\r\nSe quiser modificar você pode editá-los individualmente.");
                    }
                }

                // Recalculates after either branch so the remaining value and the field limits
                // reflect the new entries.
                CalcularValorPagar();
                GerarResumoPagto();
            }
            catch (Exception ex)
            {
                Utils.Erro(ex);
            }
        }

        private void btnAddVendedor_Click_1(object sender, EventArgs e)
        {
            AddVendedorReserva avv = new AddVendedorReserva(this);
            avv.ShowDialog();
        }

        private void btnRmvVendedor_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (lstVendedorComissao.SelectedItem == null)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                User vend = (User)lstVendedorComissao.SelectedItem;
                // Only the list changes here; commissions are created from it at confirmation.
                lstVendedorComissao.Items.Remove(vend);
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao remover vendedor.\r\n" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnEditPagto_Click(object sender, EventArgs e)
        {
            try
            {
                ContaReceber cr;
                if (dgvPagamentos.CurrentRow != null)
                {
                    cr = (ContaReceber)dgvPagamentos.CurrentRow.DataBoundItem;
                }
                else if (dgvPagamentos.SelectedRows.Count > 0)
                {
                    cr = (ContaReceber)dgvPagamentos.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                // Vale entries are refused here; they can only be removed and added again.
                if (cr.Vale != null)
                {
                    Utils.Alert("Não é possível editar um pagamento feito com vale.\r\nRemova e adicione novamente.");
                    return;
                }
                // The dialog edits the entry in place; afterwards the grid is rebound and the
                // totals recomputed whatever the dialog did.
                EditPagtoVendaForm epf = new EditPagtoVendaForm(cr);
                epf.ShowDialog();
                dgvPagamentos.Bind(entidade.ContasReceber);
                Telas.OrganizarColunas(dgvPagamentos, ContaReceber.ExibirVenda);
                CalcularValorPagar();
                GerarResumoPagto();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao editar pagamento." + "\r\n" + ex.Message);
            }
        }

        private void btnRmvPagto_Click(object sender, EventArgs e)
        {
            try
            {
                ContaReceber cr;
                if (dgvPagamentos.CurrentRow != null)
                {
                    cr = (ContaReceber)dgvPagamentos.CurrentRow.DataBoundItem;
                }
                else if (dgvPagamentos.SelectedRows.Count > 0)
                {
                    cr = (ContaReceber)dgvPagamentos.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                // Removing a vale payment frees the vale again.
                if (cr.Vale != null) { cr.Vale.Usado = false; }
                entidade.ContasReceber.Remove(cr);
                // Entries the context tracks are removed from it as well; in EF Core, removing an
                // entity still in Added state only detaches it, while a saved one is deleted on
                // the next SaveChanges.
                if (Utils.GetContext().Entry(cr).State != EntityState.Detached) { Utils.GetContext().Remove(cr); }
                dgvPagamentos.Bind(entidade.ContasReceber);
                Telas.OrganizarColunas(dgvPagamentos, ContaReceber.ExibirVenda);
                CalcularValorPagar();
                GerarResumoPagto();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao remover pagamento." + "\r\n" + ex.Message);
            }
        }
    }
}
