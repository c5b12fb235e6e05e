/*
 * Checks whether a selected package met its seat-occupancy goal and, if so, creates goal
 * commissions for the internal sellers of each of its sales. The package is chosen in a PacoteList
 * dialog, which hands it back through Selecionar. btnSimular_Click then summarises occupancy and
 * the commissions already paid, and it enables generation only when the goal is met and no goal
 * commission exists yet. btnGerar_Click builds the new Comissao records, shows totals per seller
 * and saves them once the user confirms. Because Selecionar disables btnGerar, the analysis must
 * be run again after every package change.
 */
using JalveNor.model;


namespace JalveNor.views
{
    public partial class GerarComissaoMetaForm : Form, ISelector
    {
        /// <summary>
        /// Null until Selecionar runs. The analysis checks txtPacote rather than this field, and
        /// only Selecionar writes to that read-only box.
        /// </summary>
        private Pacote pacote = null;

        public GerarComissaoMetaForm()
        {
            InitializeComponent();
            Utils.ApplyToAllTextBoxes(this);
        }

        /// <summary>
        /// Called back by the package list. The cast throws if the object is not a Pacote.
        /// Disabling btnGerar here stops an analysis of the previous package from enabling
        /// generation for the new one.
        /// </summary>
        public void Selecionar(object e)
        {
            pacote = (Pacote)e;
            txtPacote.Text = pacote.Titulo;
            btnGerar.Enabled = false;
        }

        private void btnSelecionarPacote_Click(object sender, EventArgs e)
        {
            // A new list is created on each click. SelectionMode and ReturnFunction make it pass
            // the chosen item to Selecionar on this form, and ShowDialog blocks until the list
            // closes.
            Telas.pacoteList = new PacoteList();
            Telas.pacoteList.SelectionMode = true;
            Telas.pacoteList.ReturnFunction = this;
            Telas.pacoteList.ShowDialog();
        }

        private void btnSimular_Click(object sender, EventArgs e)
        {
            if (txtPacote.TextLength == 0)
            {
                Utils.Alert("Primeiro selecione o pacote.");
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                int metaPoltronas = pacote.MetaPoltronas;
                string dados = "Meta de ocupação: " + metaPoltronas + " poltronas\r\n";

                // A passage counts as an occupied seat only when it has a Poltrona assigned.
                int qntPoltronasOcupadas = pacote.Passagens.Where(ps => ps.Poltrona != null).Count();
                dados += "Total de Poltronas ocupadas: " + qntPoltronasOcupadas + " poltronas\r\n";

                // If MetaPoltronas is zero, this division throws and the catch below reports it.
                // Example: 36 occupied seats against a goal of 40 gives 0.9, shown as 90.00%.
                decimal porcentagemOcupada = Convert.ToDecimal(qntPoltronasOcupadas) / Convert.ToDecimal(metaPoltronas);
                porcentagemOcupada = porcentagemOcupada * 100;

                dados += "Porgentagem da meta alcançada: " + porcentagemOcupada.ToString("F2") + "%\r\n";


                // Loads every commission tied to this package's sales. Externa separates internal
                // from external commissions, and Meta separates goal commissions from sale
                // commissions. Goal commissions are counted across both kinds.
                List<Comissao> comissoes = Utils.GetContext().Comissoes.Where(c => c.Venda.Pacote.Id == pacote.Id).ToList();
                List<Comissao> comissoesNormais = comissoes.Where(c => c.Externa == false).ToList();
                List<Comissao> comissoesExternas = comissoes.Where(c => c.Externa == true).ToList();

                int qntComissoesVendasPagas = comissoesNormais.Where(c => c.Meta == false).Count();
                dados += "Quantidade de comissões de venda pagas: " + qntComissoesVendasPagas + "\r\n";
                decimal totalPagoComissoesVendas = comissoesNormais.Where(c => c.Meta == false).Sum(c => c.Valor);
                dados += "Valor total de comissões de venda pagas: " + Utils.FormatarMoeda(totalPagoComissoesVendas) + "\r\n";

                int qntComissoesExternasPagas = comissoesExternas.Where(c => c.Meta == false).Count();
                dados += "Quantidade de comissões externas pagas: " + qntComissoesExternasPagas + "\r\n";
                decimal totalPagoComissoesExternas = comissoesExternas.Where(c => c.Meta == false).Sum(c => c.Valor);
                dados += "Valor total de comissões de externas pagas: " + Utils.FormatarMoeda(totalPagoComissoesExternas) + "\r\n";

                int qntComissoesMetaPagas = comissoes.Where(c => c.Meta == true).Count();
                dados += "Quantidade de comissões por meta pagas: " + qntComissoesMetaPagas + "\r\n";
                decimal totalPagoComissoesMeta = comissoes.Where(c => c.Meta == true).Sum(c => c.Valor);
                dados += "Valor total de comissões de meta pagas: " + Utils.FormatarMoeda(totalPagoComissoesMeta) + "\r\n";

                // Existing goal commissions block generation whatever the occupancy, so this
                // screen pays goal commissions for a package once. Example: 42 of 40 seats is 105%
                // and, with no goal commissions, turns the box green and enables generation.
                if (qntComissoesMetaPagas > 0)
                {
                    dados += "COMISSÕES DE META JÁ PAGAS.";
                    btnGerar.Enabled = false;
                    nstPorcentagemComissao.Enabled= false;
                    txtDados.BackColor = Color.LightCoral;
                }
                else if (porcentagemOcupada >= 100)
                {
                    dados += "META ALCANÇADA!\r\nPAGAMENTO DE COMISSÃO DE META HABILITADO.";
                    btnGerar.Enabled = true;
                    nstPorcentagemComissao.Enabled = true;
                    txtDados.BackColor = Color.LightGreen;
                }
                else
                {
                    dados += "META NÃO ALCANÇADA.";
                    btnGerar.Enabled = false;
                    nstPorcentagemComissao.Enabled = false;
                    txtDados.BackColor = Color.LightCoral;
                }

                txtDados.Text = dados;
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao analisar comissões do pacote.\r\n" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnGerar_Click(object sender, EventArgs e)
        {
            try
            {
                // The value comes from the two-decimal percentage box. Zero is rejected because it
                // would create commissions worth nothing.
                decimal porcentagem = nstPorcentagemComissao.Value;

                if (porcentagem == 0)
                {
                    Utils.Alert("A porcentagem da comissão não pode ser zero.");
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                List<Comissao> comissoesNovas = new List<Comissao>();

                // The package filter runs in the query. Provisional and inactive sales are then
                // dropped in memory after ToList.
                foreach (Venda v in Utils.GetContext().Vendas.Where(v=> v.Pacote == this.pacote).ToList().Where(v => v.Provisoria == false && v.Ativo).ToList())
                {
                    // The base amount is the sum charged on the sale's receivables, leaving out
                    // courtesy entries.
                    decimal vendaCobrado = v.ContasReceber.Where(cr => cr.Cortesia == false).Sum(cr => cr.ValorCobrado);
                    // Each internal commission on the sale counts as one seller. Sales with none
                    // are skipped, which also avoids dividing by zero.
                    int qntVendedores = v.Comissoes.Where(c => c.Externa == false).Count();
                    if (qntVendedores == 0)
                    {
                        continue;
                    }

                    // The percentage is split evenly among the sellers. Example: 3% with 2 sellers
                    // and 1000 charged gives 1.5% each, so 15 per seller and 30 in total.
                    decimal porcentagemPorVendedor = porcentagem / qntVendedores;

                    decimal valorComissaoPorVendedor = vendaCobrado * (porcentagemPorVendedor / 100);

                    // One goal commission is created for each existing internal commission, so a
                    // seller with two commissions on a sale gets two.
                    foreach (Comissao c in v.Comissoes.Where(c => c.Externa == false))
                    {
                        Comissao novaComissao = new Comissao();
                        novaComissao.Status = "Pendente";
                        novaComissao.Venda = v;
                        novaComissao.Vendedor = c.Vendedor;
                        novaComissao.Data = DateTime.Now;
                        novaComissao.Externa = false;
                        novaComissao.Meta = true;
                        novaComissao.Valor = valorComissaoPorVendedor;

                        // Shared sales record every internal seller's name. Comparing each Id with
                        // the last one's Id leaves out the trailing comma.
                        if (v.Comissoes.Where(c=> c.Externa == false).Count() > 1)
                        {
                            string obs = "Compartilhado entre: ";
                            foreach(Comissao c2 in v.Comissoes.Where(c => c.Externa == false))
                            {
                                obs += c2.Vendedor.Nome;
                                if (c2.Id != v.Comissoes.Where(c => c.Externa == false).Last().Id)
                                {
                                    obs += ", ";
                                }
                            }
                            novaComissao.Obs = obs;
                        }

                        comissoesNovas.Add(novaComissao);
                    }
                }

                //Totais por vendedor
                List<TotalVendedor<string, decimal>> totalPorVendedor = comissoesNovas
                                                             .GroupBy(c => c.Vendedor.Nome)
                                                             .Select(g => new TotalVendedor<string, decimal>(g.Key, g.Sum(c => c.Valor)))
                                                             .ToList();

                decimal totalComissoesMeta = comissoesNovas.Sum(c => c.Valor);
                string txt = "Confirma a geração das comissões por alcance de meta?\r\nSerão geradas as seguintes comissões totalizando " + Utils.FormatarMoeda(totalComissoesMeta) + ":\r\n";
                foreach (var f in totalPorVendedor)
                {
                    txt = txt + f.Vendedor + " " + Utils.FormatarMoeda(f.ValorTotal) + "\r\n";
                }

                // If the user declines, nothing is added to the context or saved.
                if (!Utils.Confirm(txt))
                {
                    return;
                }

                // The new commissions are added and saved together. The form closes only after the
                // save succeeds.
                Utils.GetContext().AddRange(comissoesNovas);
                Utils.GetContext().SaveChanges();
                Utils.Info("Comissões geradas com sucesso!");

                Cursor.Current = Cursors.Default;

                Close();
            }
            catch (Exception ex)
            {
                // On failure the cursor is reset and the form stays open, so the user can try
                // again.
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao gerar comissões.\r\n" + ex.Message);
            }


        }

    }
}
