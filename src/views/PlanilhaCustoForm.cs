/*
 * Edits a cost sheet in place: the constructor copies its fields into the controls and binds each
 * expense list to a grid through Vincular, and MostrarValores writes the numeric fields back into
 * the sheet and rebuilds the summary text whenever a field, a cell or a list changes. Vincular
 * also records how to put each list back as it was at opening. Saving clears that record before
 * closing, so FormClosing then only reverts the context; closing without saving first restores the
 * lines and then reverts the context.
 */
using JalveNor.model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JalveNor.views
{
    // Cost sheet: its data, its five expense lists (lines edited in the grids) and the costs and prices the model computes.
    public partial class PlanilhaCustoForm : Form
    {
        /// <summary>
        /// The sheet being edited; MostrarValores writes the control values into it on every
        /// change, so it differs from the stored one before any save.
        /// </summary>
        private PlanilhaCusto entidade;
        /// <summary>
        /// Refreshed after a successful save; may be null, hence the null-conditional call.
        /// </summary>
        private ILista lista;
        /// <summary>
        /// Multicast delegate with one restore action per list bound by Vincular; cleared after a
        /// save so that closing keeps the saved lines.
        /// </summary>
        private Action restaurar;

        public PlanilhaCustoForm(PlanilhaCusto ent, ILista lst)
        {
            InitializeComponent();
            entidade = ent;
            lista = lst;
            txtTitulo.Text = entidade.Titulo;
            // A stored 0 is shown as 1, and the first MostrarValores call then writes that 1 back
            // into the sheet.
            nstMinimoPagantes.Value = Math.Max(1, entidade.MinimoPagantes);
            nstMarkup.Value = entidade.Markup;
            nstDescontoAvista.Value = entidade.PorcentagemDescontoAvista;
            // The ??= stores a new empty list in the sheet when it has none, so the grid binds to
            // the sheet's own list and rows added in the grid land in it.
            Vincular(dgvFixas, entidade.DespesasDiversasFixas ??= new List<DespesaDiversaFixa>(),
                new List<string> { "Titulo:Título", "TelefoneContato:Telefone", "CustoTotal:Custo total" });
            Vincular(dgvDiarias, entidade.DespesasDiversasDiarias ??= new List<DespesaDiversaDiaria>(),
                new List<string> { "Titulo:Título", "TelefoneContato:Telefone", "CustoUnitario:Custo un.", "Quantidade", "CustoTotal:Custo total" });
            Vincular(dgvIngressos, entidade.DespesasIngressos ??= new List<DespesaIngresso>(),
                new List<string> { "Titulo:Título", "TelefoneContato:Telefone", "CustoAdulto:Adulto", "CustoCrianca:Criança", "CustoMelhorIdade:Melhor idade" });
            Vincular(dgvAlimentacao, entidade.DespesasAlimentacao ??= new List<DespesaAlimentacao>(),
                new List<string> { "Titulo:Título", "TelefoneContato:Telefone", "Obs", "CustoPax:Custo p/ pax" });
            Vincular(dgvHotel, entidade.DespesasHotel ??= new List<DespesaHotel>(),
                new List<string> { "Titulo:Título", "TelefoneContato:Telefone", "QuantidadeDiarias:Diárias", "PecentualIss:ISS %", "CustoDiariaPaxIndividual:Individual",
                    "CustoDiariaPaxDuplo:Duplo", "CustoDiariaPaxTriplo:Triplo", "CustoDiariaPaxQuadruplo:Quádruplo", "CustoDiariaPaxCrianca:Criança" });
            // Handlers are attached only after all three values are set; otherwise setting the
            // first field would run MostrarValores and write the other fields' default values over
            // the sheet's own.
            nstMinimoPagantes.ValueChanged += MostrarValores;
            nstMarkup.ValueChanged += MostrarValores;
            nstDescontoAvista.ValueChanged += MostrarValores;
            // First run fills the summary and syncs the fields into the sheet.
            MostrarValores(null, null);
            Utils.ApplyToAllTextBoxes(this);
        }

        /// <summary>
        /// Binds one expense list to its grid; each entry of exibir is "Property:Header", or only
        /// "Property" when the header is the same.
        /// </summary>
        private void Vincular(DataGridView dgv, System.Collections.IList itens, List<string> exibir)
        {
            // A new list holding the same line objects, so the restore puts back which lines
            // belong to the list, not the values typed into them.
            var originais = itens.Cast<object>().ToList();
            restaurar += () => { itens.Clear(); originais.ForEach(o => itens.Add(o)); };
            // The columns of the given fields ("Field:Header"); the computed ones are read only.
            var tipo = itens.GetType().GetGenericArguments()[0];
            dgv.AutoGenerateColumns = false;
            // "CustoTotal:Custo total" splits into a property and a header; "Quantidade" gives one
            // part, which serves as both. Each name must be an exact public property of T, or
            // GetProperty returns null and CanWrite throws.
            foreach (var campo in exibir.Select(c => c.Split(':')))
                dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = campo[0], DataPropertyName = campo[0], HeaderText = campo.Last(), ReadOnly = !tipo.GetProperty(campo[0]).CanWrite });
            // Wrapping the list in a BindingSource lets AddNew and RemoveCurrent change the list
            // itself.
            dgv.DataSource = new BindingSource { DataSource = itens };
            dgv.CellValueChanged += MostrarValores;
        }

        /// <summary>
        /// Assumes the selected tab's first control is its grid.
        /// </summary>
        private DataGridView GridAtual => (DataGridView)tabDespesas.SelectedTab.Controls[0];

        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            ((BindingSource)GridAtual.DataSource).AddNew();
            // AddNew has just added a default line to the visible tab's list; the totals are
            // recomputed to include it.
            MostrarValores(null, null);
        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            var bs = (BindingSource)GridAtual.DataSource;
            if (bs.Current == null)
            {
                Utils.Alert("Selecione um item.");
                return;
            }
            // A line with Id 0 was never saved and only leaves the list; a saved one is also
            // marked for deletion in the context, before RemoveCurrent moves Current to another
            // line.
            if (((CALDEVIAEntity)bs.Current).Id != 0)
                Utils.GetContext().Remove(bs.Current);
            bs.RemoveCurrent();
            MostrarValores(null, null);
        }

        // The costs per passenger and the prices PlanilhaCusto computes from the lines and the fields above.
        private void MostrarValores(object sender, EventArgs e)
        {
            // The computed properties read these fields, so they are written into the sheet before
            // any total is read.
            entidade.MinimoPagantes = Convert.ToInt32(nstMinimoPagantes.Value);
            entidade.Markup = nstMarkup.Value;
            entidade.PorcentagemDescontoAvista = nstDescontoAvista.Value;
            // m formats a currency value; linha builds one sale line with cost, price and cash
            // price.
            string m(decimal v) => Utils.FormatarMoeda(v);
            string linha(string titulo, decimal custo, decimal venda, decimal vista) =>
                titulo + ": custo " + m(custo) + " | venda " + m(venda) + " | à vista " + m(vista) + "\r\n";
            txtValores.Text =
                "Despesas diversas fixas: total " + m(entidade.CustoTotalDespesasDiversasFixas) + " | por pax " + m(entidade.CustoPaxDespesasDiversasFixas) + "\r\n" +
                "Despesas diversas diárias: total " + m(entidade.CustoTotalDespesasDiversasDiarias) + " | por pax " + m(entidade.CustoPaxDespesasDiversasDiarias) + "\r\n" +
                "Alimentação por pax: " + m(entidade.CustoTotalPaxAlimentacao) + "\r\n" +
                "Ingressos por pax: adulto " + m(entidade.CustoTotalPaxIngressosAdulto) + " | criança " + m(entidade.CustoTotalPaxIngressosCrianca) + " | melhor idade " + m(entidade.CustoTotalPaxIngressosMelhorIdade) + "\r\n" +
                "Hospedagem por pax: individual " + m(entidade.CustoTotalPaxHospedagensIndividual) + " | duplo " + m(entidade.CustoTotalPaxHospedagensDuplo) + " | triplo " + m(entidade.CustoTotalPaxHospedagensTriplo) +
                " | quádruplo " + m(entidade.CustoTotalPaxHospedagensQuadruplo) + " | criança " + m(entidade.CustoTotalPaxHospedagensCrianca) + "\r\n\r\n" +
                linha("Adulto individual", entidade.CustoTotalAdultoIndividual, entidade.ValorVendaAdultoIndividual, entidade.ValorVendaVistaAdultoIndividual) +
                linha("Adulto duplo", entidade.CustoTotalAdultoDuplo, entidade.ValorVendaAdultoDuplo, entidade.ValorVendaVistaAdultoDuplo) +
                linha("Adulto triplo", entidade.CustoTotalAdultoTriplo, entidade.ValorVendaAdultoTriplo, entidade.ValorVendaVistaAdultoTriplo) +
                linha("Adulto quádruplo", entidade.CustoTotalAdultoQuadruplo, entidade.ValorVendaAdultoQuadruplo, entidade.ValorVendaVistaAdultoQuadruplo) +
                linha("Criança", entidade.CustoTotalCrianca, entidade.ValorVendaCrianca, entidade.ValorVendaVistaCrianca) +
                linha("Melhor idade duplo", entidade.CustoTotalMelhorIdadeDuplo, entidade.ValorVendaMelhorIdadeDuplo, entidade.ValorVendaVistaMelhorIdadeDuplo) +
                linha("Melhor idade triplo", entidade.CustoTotalMelhorIdadeTriplo, entidade.ValorVendaMelhorIdadeTriplo, entidade.ValorVendaVistaMelhorIdadeTriplo);
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtTitulo.Text.Trim().Length == 0)
                {
                    Utils.Alert("Preencha o título");
                    return;
                }
                // Commits a value still being typed in the visible grid to its line before the
                // totals are taken and saved.
                GridAtual.EndEdit();
                MostrarValores(null, null);
                entidade.Titulo = txtTitulo.Text;
                Cursor.Current = Cursors.WaitCursor;
                // Id 0 means a new sheet, which gets the creation fields and is added to the
                // context; an existing one only gets the change fields.
                if (entidade.Id == 0)
                {
                    entidade.CriadoPor = Utils.UsuarioLogado;
                    entidade.CriadoEm = DateTime.Now;
                    Utils.GetContext().PlanilhasCustos.Add(entidade);
                }
                else
                {
                    entidade.AlteradoPor = Utils.UsuarioLogado;
                    entidade.AlteradoEm = DateTime.Now;
                }
                Utils.GetContext().SaveChanges();
                // After a successful save nothing is restored on closing.
                restaurar = null;
                Cursor.Current = Cursors.Default;

                Utils.Info("Salvo com sucesso!");
                lista?.Refresh();
                // Close runs FormClosing; with restaurar cleared only the context revert happens
                // there.
                Close();
            }
            catch (Exception ex)
            {
                // On failure restaurar is kept, so closing the form afterwards still undoes the
                // line changes.
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void PlanilhaCustoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Not saved: the lines go back to what they were, then the context drops the pending changes.
            restaurar?.Invoke();
            // Runs after the restore, so the lines are back in place before the pending changes
            // are dropped.
            Utils.RevertContext();
        }
    }
}
