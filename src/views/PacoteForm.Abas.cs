/*
 * Backs several tabs of the package editing form, all working on the package in `entidade`: rooms
 * and room types of the selected accommodation, the trip dates, tariffs, the schedule PDF and
 * image, boarding points, expenses, revenue and a chart of expenses against revenue. Most handlers
 * read the selection from a grid's CurrentRow and fall back to its first selected row, alert when
 * neither exists, and then open an edit dialog or change the model and redraw the grid. Grid rows
 * whose bound item is a string are rejected as selections, since the handlers cast the bound item
 * to a model class. CarregarReceitas fills the shared `vendas` field, and the revenue exports read
 * that field, so they show the sales from the last time the Receitas tab was entered.
 */
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using JalveNor.model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace JalveNor.views
{
    public partial class PacoteForm : Form
    {
        /// <summary>
        /// Removes the selected room type from the selected accommodation, but only when none of
        /// that accommodation's rooms uses the type and the user confirms, and then redraws the
        /// room grids.
        /// </summary>
        private void btnRmvTipoQuarto_Click(object sender, EventArgs e)
        {
            // Selection precedence is CurrentRow first, then the first selected row. A row bound
            // to a string is refused here because the cast to TipoQuarto further down would throw
            // on it.
            if (dgvTiposQuarto.CurrentRow != null)
            {
                if(dgvTiposQuarto.CurrentRow.DataBoundItem.GetType() == typeof(string)) 
                {
                    Utils.Alert("Selecione um tipo de quarto.");
                    return;
                }
            }
            else if (dgvTiposQuarto.SelectedRows.Count > 0)
            {
                if (dgvTiposQuarto.SelectedRows[0].DataBoundItem.GetType() == typeof(string)) 
                {
                    Utils.Alert("Selecione um tipo de quarto.");
                    return;
                }
            }
            else
            {
                Utils.Alert("Selecione um tipo de quarto.");
                return;
            }
            // This line is reached only when one of the branches above accepted a non-string item,
            // and it uses the same CurrentRow-then-SelectedRows precedence, so it casts the row
            // that was checked.
            TipoQuarto tipoQuarto = (dgvTiposQuarto.CurrentRow != null) ? (TipoQuarto)dgvTiposQuarto.CurrentRow.DataBoundItem : (TipoQuarto)dgvTiposQuarto.SelectedRows[0].DataBoundItem;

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
                Utils.Alert("Selecione o hotel/pousada.");
                return;
            }
            // Only the rooms of the selected accommodation are checked. A room that still points
            // at the type blocks removal, so no room is left referring to a type missing from its
            // accommodation's list.
            if (selecionada.Quartos.Where(q => q.TipoQuarto == tipoQuarto).Count() > 0)
            {
                Utils.Alert("Não é possível excluir este tipo de quarto.\rHá quartos associados a ele.");
                return;
            }
            if (!Utils.Confirm("Deseja realmente excluir?")) 
            {
                return;
            }

            // Only the accommodation object bound to the grid changes here. MostrarQuartos then
            // redraws the room views from it.
            selecionada.TiposQuartos.Remove(tipoQuarto);

            MostrarQuartos();
        }

        /// <summary>
        /// Asks for a room number and creates a room of the selected type in the selected
        /// accommodation. Blank input and numbers already used in the same accommodation are
        /// refused.
        /// </summary>
        private void btnAddQuarto_Click(object sender, EventArgs e)
        {
            if (dgvTiposQuarto.CurrentRow != null)
            {
                if (dgvTiposQuarto.CurrentRow.DataBoundItem.GetType() == typeof(string))
                {
                    Utils.Alert("Selecione um tipo de quarto.");
                    return;
                }
            }
            else if (dgvTiposQuarto.SelectedRows.Count > 0)
            {
                if (dgvTiposQuarto.SelectedRows[0].DataBoundItem.GetType() == typeof(string))
                {
                    Utils.Alert("Selecione um tipo de quarto.");
                    return;
                }
            }
            else
            {
                Utils.Alert("Selecione um tipo de quarto.");
                return;
            }
            TipoQuarto selecionado = (dgvTiposQuarto.CurrentRow != null) ? (TipoQuarto)dgvTiposQuarto.CurrentRow.DataBoundItem : (TipoQuarto)dgvTiposQuarto.SelectedRows[0].DataBoundItem;

            Acomodacao acomodacao;
            if (dgvAcomodacoes.CurrentRow != null)
            {
                acomodacao = (Acomodacao)dgvAcomodacoes.CurrentRow.DataBoundItem ;
            }
            else if (dgvAcomodacoes.SelectedRows.Count > 0)
            {
                acomodacao = (Acomodacao)dgvAcomodacoes.SelectedRows[0].DataBoundItem;
            }
            else
            {
                Utils.Alert("Selecione um hotel/pousada para adicionar um quarto.");
                return;
            }

            // Input that is empty or only whitespace cancels without a message; for example "   "
            // trims to length 0. Non-blank input is kept untrimmed.
            string nroQuarto = Telas.ShowInputDialog("Digite o número/identificador do quarto");
            if (nroQuarto.Trim().Length == 0)
                return;
            // The duplicate check compares strings exactly and only within this accommodation.
            // "101" and "101 " count as different rooms, and the same number may exist in another
            // accommodation.
            if (acomodacao.Quartos.Exists(q => q.Numero == nroQuarto))
            {
                Utils.Alert("Já existe um quarto com este número/identificador.");
                return;
            }

            // Hospedes starts as an empty list, so code that reads the new room's guests gets an
            // empty list rather than null.
            Quarto quarto = new Quarto { Hospedes = new List<QuartoPax>() };
            quarto.TipoQuarto = selecionado;
            quarto.Acomodacao = acomodacao;
            quarto.Numero = nroQuarto;
            // The room is added both to its type's Quartos and to the accommodation's Quartos.
            // btnRmvQuarto_Click removes it from both, so the two lists must be kept in step.
            selecionado.Quartos.Add(quarto);
            acomodacao.Quartos.Add(quarto);
            MostrarQuartos();
        }

        /// <summary>
        /// Deletes the selected room unless guests from an active sale are placed in it. The room
        /// is then removed from the accommodation's room list and from its type's room list.
        /// </summary>
        private void btnRmvQuarto_Click(object sender, EventArgs e)
        {
            Quarto selecionado;
            if (dgvQuartos.CurrentRow != null)
            {
                if (dgvQuartos.CurrentRow.DataBoundItem.GetType() == typeof(string))
                {
                    Utils.Alert("Selecione um quarto.");
                    return;
                }
                selecionado = (Quarto)dgvQuartos.CurrentRow.DataBoundItem;
            }
            else if (dgvQuartos.SelectedRows.Count > 0)
            {
                if (dgvQuartos.SelectedRows[0].DataBoundItem.GetType() == typeof(string))
                {
                    Utils.Alert("Selecione um quarto.");
                    return;
                }
                selecionado = (Quarto)dgvQuartos.SelectedRows[0].DataBoundItem;
            }
            else
            {
                Utils.Alert("Selecione um quarto.");
                return;
            }
            // This checks the data context, not the form's lists, and matches on room Id. Only
            // placements whose sale is Ativo block deletion; placements from inactive sales do
            // not.
            if (Utils.GetContext().QuartosPax.Where(qp => qp.Quarto.Id == selecionado.Id && qp.Passagem.Venda.Ativo).Count() > 0)
            {
                Utils.Alert("Há passageiros acomodados nesse quarto, não é possível excluir.");
                return;
            }
            if(!Utils.Confirm("Deseja realmente excluir?"))
            {
                return;
            }

            // The accommodation is read after the confirmation. With no accommodation selected,
            // the user confirms first and then gets the alert, and nothing is removed.
            Acomodacao acomodacao;
            if (dgvAcomodacoes.CurrentRow != null)
            {
                acomodacao = (Acomodacao)dgvAcomodacoes.CurrentRow.DataBoundItem;
            }
            else if (dgvAcomodacoes.SelectedRows.Count > 0)
            {
                acomodacao = (Acomodacao)dgvAcomodacoes.SelectedRows[0].DataBoundItem;
            }
            else
            {
                Utils.Alert("Selecione o hotel/pousada.");
                return;
            }

            acomodacao.Quartos.Remove(selecionado);
            // Finds the type object in this accommodation's list that equals the room's type.
            // First throws InvalidOperationException when nothing matches, and that exception
            // leaves this handler.
            TipoQuarto tq = acomodacao.TiposQuartos.Where(tq => tq == selecionado.TipoQuarto).First();
            tq.Quartos.Remove(selecionado);

            MostrarQuartos();
        }

        /// <summary>
        /// Opens the accommodation edit dialog for the selected accommodation. Any exception while
        /// opening it or inside it is shown as an error message.
        /// </summary>
        private void btnEditLocal_Click(object sender, EventArgs e)
        {
            try
            {
                Acomodacao acomodacao;
                if (dgvAcomodacoes.CurrentRow != null)
                {
                    acomodacao = (Acomodacao)dgvAcomodacoes.CurrentRow.DataBoundItem;
                }
                else if (dgvAcomodacoes.SelectedRows.Count > 0)
                {
                    acomodacao = (Acomodacao)dgvAcomodacoes.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item na tabela.");
                    return;
                }

                // The dialog gets this form and the departure date. ShowDialog blocks until it
                // closes.
                var dialog = new AddAcomodacaoPacoteForm(acomodacao, this, dtpPartida.Value);
                dialog.ShowDialog();
            }
            catch (Exception ex) 
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        /// <summary>
        /// Opens the room-type edit dialog for the selected type, using the same selection rules as
        /// the other room-type handlers.
        /// </summary>
        private void btnEditTipoQuarto_Click(object sender, EventArgs e)
        {
            TipoQuarto selecionado;
            if (dgvTiposQuarto.CurrentRow != null)
            {
                if (dgvTiposQuarto.CurrentRow.DataBoundItem.GetType() == typeof(string))
                {
                    Utils.Alert("Selecione um item na tabela.");
                    return;
                }
                selecionado = (TipoQuarto)dgvTiposQuarto.CurrentRow.DataBoundItem;
            }
            else if (dgvTiposQuarto.SelectedRows.Count > 0)
            {
                if (dgvTiposQuarto.SelectedRows[0].DataBoundItem.GetType() == typeof(string))
                {
                    Utils.Alert("Selecione um item na tabela.");
                    return;
                }
                selecionado = (TipoQuarto)dgvTiposQuarto.SelectedRows[0].DataBoundItem;
            }
            else
            {
                Utils.Alert("Selecione um item na tabela.");
                return;
            }

            // The package's tariff types are passed in, so the dialog works with the tariffs of
            // this package.
            var dialog = new AddTipoQuartoForm(selecionado, this, entidade.TiposTarifa);
            dialog.ShowDialog();
        }

        /// <summary>
        /// Keeps the departure date no later than the return date. Example: with departure set to
        /// the 10th and return on the 8th, return is moved to the 10th.
        /// </summary>
        private void dtpPartida_ValueChanged(object sender, EventArgs e)
        {
            if (dtpRetorno.Value < dtpPartida.Value)
            {
                // Assigning the value raises dtpRetorno_ValueChanged, but there the dates are now
                // equal, so its condition is false and the two handlers do not loop.
                dtpRetorno.Value = dtpPartida.Value;
            }
        }

        /// <summary>
        /// This is the mirror rule of dtpPartida_ValueChanged: moving the return date before the
        /// departure drags the departure back to it.
        /// </summary>
        private void dtpRetorno_ValueChanged(object sender, EventArgs e)
        {
            if (dtpPartida.Value > dtpRetorno.Value)
            {
                dtpPartida.Value = dtpRetorno.Value;
            }
        }

        /// <summary>
        /// Opens the tariff edit dialog for the selected tariff. No try block is used here, so an
        /// exception from the cast or the dialog leaves the handler.
        /// </summary>
        private void btnEditTarifa_Click(object sender, EventArgs e)
        {
            if (dgvTarifas.CurrentRow != null)
            {
                new AddTarifaForm((TipoTarifa)dgvTarifas.CurrentRow.DataBoundItem, this).ShowDialog();
            }
            else if (dgvTarifas.SelectedRows.Count > 0)
            {
                new AddTarifaForm((TipoTarifa)dgvTarifas.SelectedRows[0].DataBoundItem, this).ShowDialog();
            }
            else
            {
                Utils.Alert("Selecione um item.");
            }
        }

        private void btnAbrirProgramacaoPdf_Click(object sender, EventArgs e)
        {
            try 
            {
                Cursor.Current = Cursors.WaitCursor;
                // The chosen file replaces ProgramacaoPDF before the null test. The text box is
                // updated only when a file comes back, and it shows that file's Key.
                entidade.ProgramacaoPDF = Utils.OpenLocalFile("Documento PDF (*.pdf)|*.pdf");
                if (entidade.ProgramacaoPDF != null)
                {
                    txtProgramacaoPdf.Text = entidade.ProgramacaoPDF.Key;
                }
            }
            catch (Exception ex)
            {
                Utils.Erro(ex.Message);
            }
            finally 
            {
                // The cursor is reset in finally, so it returns to normal even when opening the
                // file throws.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the package's schedule PDF. The contents are downloaded by Key only when Dados is
        /// still null.
        /// </summary>
        private void btnVerProgramacaoPdf_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (entidade.ProgramacaoPDF != null)
                {
                    if (entidade.ProgramacaoPDF.Dados == null)
                    {
                        // The download is stored in Dados, so later views of the same file skip
                        // the download.
                        entidade.ProgramacaoPDF.Dados = Utils.RetrieveFileAmazon(entidade.ProgramacaoPDF.Key);
                    }
                    Utils.ViewFile(entidade.ProgramacaoPDF);
                }
            }
            catch (Exception ex)
            {
                Utils.Erro(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Picks the schedule image the same way btnAbrirProgramacaoPdf_Click picks the PDF, but
        /// with jpg, jpeg and png as the allowed types.
        /// </summary>
        private void btnAbrirProgramacaoImg_Click(object sender, EventArgs e)
        {
            try 
            {
                Cursor.Current = Cursors.WaitCursor;
                entidade.ProgramacaoImg = Utils.OpenLocalFile("Imagem (*.jpg; *.jpeg; *.png)|*.jpg;*.jpeg;*.png");
                if (entidade.ProgramacaoImg != null)
                {
                    txtProgramacaoImg.Text = entidade.ProgramacaoImg.Key;
                }
            }
            catch (Exception ex)
            {
                Utils.Erro(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the schedule image, downloading and caching its contents on first view just as
        /// btnVerProgramacaoPdf_Click does for the PDF.
        /// </summary>
        private void btnVerProgramacaoImg_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (entidade.ProgramacaoImg != null)
                {
                    if (entidade.ProgramacaoImg.Dados == null)
                    {
                        entidade.ProgramacaoImg.Dados = Utils.RetrieveFileAmazon(entidade.ProgramacaoImg.Key);
                    }
                    Utils.ViewFile(entidade.ProgramacaoImg);
                }
            }
            catch (Exception ex)
            {
                Utils.Erro(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #region Embarque

        /// <summary>
        /// Opens the boarding-point edit dialog for the item selected in the list. The dialog also
        /// gets the departure date.
        /// </summary>
        private void btnEditEmbarque_Click(object sender, EventArgs e)
        {
            try
            {
                // A list with no selection gives SelectedItem null. The cast below is reached only
                // when an item is selected.
                if(lstLocaisEmbarque.SelectedItem == null)
                {
                    Utils.Alert("Selecione o local de embarque a editar.");
                    return;
                }

                new AddLocalEmbarqueForm((LocalEmbarque)lstLocaisEmbarque.SelectedItem, this, dtpPartida.Value).ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao excluir local de embarque.\r" + ex.Message);
            }
        }

        #endregion

        #region Despesas

        /// <summary>
        /// Adds an expense to the package, creating the list on first use, and then redraws the
        /// expense grid.
        /// </summary>
        public void AddDespesa(Despesa desp)
        {
            if (entidade.Despesas == null)
            {
                entidade.Despesas = new List<Despesa>();
            }
            // Contains prevents adding the same expense twice. The grid is still reloaded, so a
            // call with an expense already in the list just refreshes the view and the total.
            if (!entidade.Despesas.Contains(desp))
            {
                entidade.Despesas.Add(desp);
            }

            CarregarDespesas();
        }

        /// <summary>
        /// Binds the package's expenses to the grid with the ExibirPacote columns and shows the sum
        /// of ValorTotal. A null or empty list shows zero formatted as currency.
        /// </summary>
        public void CarregarDespesas()
        {
            dgvDespesa.Bind(entidade.Despesas);
            Telas.OrganizarColunas(dgvDespesa, Despesa.ExibirPacote);
            if (entidade.Despesas != null && entidade.Despesas.Count() > 0)
            {
                txtTotalDespesas.Text = Utils.FormatarMoeda(entidade.Despesas.Sum(d => d.ValorTotal));
            }
            else
            {
                txtTotalDespesas.Text = Utils.FormatarMoeda(0);
            }
        }

        private void btnAddDespesa_Click(object sender, EventArgs e)
        {
            try
            {
                // The new expense already points at this package through Pacote. This form is
                // passed to the dialog as well.
                new DespesaForm(new Despesa() { Pacote = this.entidade}, null, this).ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro(ex);
            }
        }

        private void btnEditDespesa_Click(object sender, EventArgs e)
        {
            try
            {
                Despesa selecionado;

                if (dgvDespesa.CurrentRow != null)
                {
                    selecionado = (Despesa)dgvDespesa.CurrentRow.DataBoundItem;
                }
                else if(dgvDespesa.SelectedRows.Count > 0)
                {
                    selecionado = (Despesa)dgvDespesa.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                // The selected expense object is given to the dialog itself, not a copy made here,
                // so changes the dialog makes to it affect the package's list.
                new DespesaForm(selecionado, null, this).ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro(ex);
            }
        }

        private void btnRmvDespesa_Click(object sender, EventArgs e)
        {
            try
            {
                Despesa selecionado;

                if (dgvDespesa.CurrentRow != null)
                {
                    selecionado = (Despesa)dgvDespesa.CurrentRow.DataBoundItem;
                }
                else if (dgvDespesa.SelectedRows.Count > 0)
                {
                    selecionado = (Despesa)dgvDespesa.SelectedRows[0].DataBoundItem;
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
                // The expense leaves only the package's in-memory list. The chart on tabGrafico
                // reads expenses from the data context, filtered by Ativo, so its total can differ
                // from this tab's total.
                entidade.Despesas.Remove(selecionado);
                CarregarDespesas();
            }
            catch (Exception ex)
            {
                Utils.Erro(ex);
            }
        }

        /// <summary>
        /// Exports the package's expenses to a PDF file chosen by the user and then opens that
        /// file. The columns come from Despesa.Exibir, not from the ExibirPacote list the grid
        /// uses.
        /// </summary>
        private void btnPDFDespesas_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Documento PDF|*.pdf";
                saveFileDialog.Title = "Exportar como PDF";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string title = "DESPESAS DO PACOTE " + entidade.Titulo;
                    bool portraitMode = true;
                    // When Despesas is null, ToList throws. The catch block below then shows the
                    // export failure message.
                    ExportTools.GeneratePDF(entidade.Despesas.ToList<object>(), Despesa.Exibir.ToArray(), title, saveFileDialog.FileName, portraitMode);
                    Utils.ViewFile(saveFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao exportar.\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Same as the PDF export, but it writes an Excel file with the Despesa.Exibir columns.
        /// </summary>
        private void btnXlsDespesas_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Planilha Excel|*.xls";
                saveFileDialog.Title = "Exportar como planilha";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ExportTools.ExportToExcel(entidade.Despesas.ToList<object>(), Despesa.Exibir.ToArray(), saveFileDialog.FileName);
                    Utils.ViewFile(saveFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao exportar.\r\n" + ex.Message);
            }
        }

        #endregion

        #region Receitas

        private void tabReceitas_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the package's sales that are Ativo and not Provisoria into the `vendas` field,
        /// binds them, and fills the four revenue totals from their receivables.
        /// </summary>
        public void CarregarReceitas()
        {
            vendas = (from v in Utils.GetContext().Vendas
                      where v.Pacote == entidade && v.Ativo && !v.Provisoria
                      select v).ToList();
            dgvReceitas.Bind(vendas);
            Telas.OrganizarColunas(dgvReceitas, Venda.ExibirPacote);
            if (vendas != null && vendas.Count() > 0)
            {
                // Courtesy receivables that are paid give Descontos. Non-courtesy unpaid ones give
                // Pendente, using ValorCobrado, and non-courtesy paid ones give Recebido, using
                // ValorRecebido. Total is ValorCobrado over all non-courtesy receivables. Example:
                // non-courtesy items of 100 (paid, 95 received) and 200 (unpaid) plus a paid
                // courtesy of 50 give Descontos 50, Pendente 200, Recebido 95 and Total 300.
                txtReceitasDescontos.Text = Utils.FormatarMoeda(vendas.Sum(v => v.ContasReceber.Where(cr => cr.Cortesia && cr.Paga).Sum(cr => cr.ValorCobrado)));
                txtReceitasPendente.Text = Utils.FormatarMoeda(vendas.Sum(v => v.ContasReceber.Where(cr => !cr.Cortesia && !cr.Paga).Sum(cr => cr.ValorCobrado)));
                txtReceitasRecebido.Text = Utils.FormatarMoeda(vendas.Sum(v => v.ContasReceber.Where(cr => !cr.Cortesia && cr.Paga).Sum(cr => cr.ValorRecebido)));
                txtReceitasTotal.Text = Utils.FormatarMoeda(vendas.Sum(v => v.ContasReceber.Where(cr => !cr.Cortesia).Sum(cr => cr.ValorCobrado)));
            }
            else
            {
                txtReceitasDescontos.Text = Utils.FormatarMoeda(0);
                txtReceitasPendente.Text = Utils.FormatarMoeda(0);
                txtReceitasRecebido.Text = Utils.FormatarMoeda(0);
                txtReceitasTotal.Text = Utils.FormatarMoeda(0);
            }
        }

        /// <summary>
        /// Exports the `vendas` list from the last CarregarReceitas call to a PDF. Its default file
        /// name includes the package title.
        /// </summary>
        private void btnPdfReceitas_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Documento PDF|*.pdf";
                saveFileDialog.Title = "Exportar como PDF";
                saveFileDialog.FileName = "Receitas " + entidade.Titulo + ".pdf";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string title = "RECEITAS DO PACOTE " + entidade.Titulo;
                    bool portraitMode = true;
                    // This uses the same ExibirPacote columns as the Receitas grid, so the PDF
                    // matches what the tab shows.
                    ExportTools.GeneratePDF(vendas.ToList<object>(), Venda.ExibirPacote.ToArray(), title, saveFileDialog.FileName, portraitMode);
                    Utils.ViewFile(saveFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao exportar.\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// This is the Excel version of btnPdfReceitas_Click, using the same `vendas` field and the
        /// same columns.
        /// </summary>
        private void btnExcelReceitas_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Planilha Excel|*.xls";
                saveFileDialog.Title = "Exportar como planilha";
                saveFileDialog.FileName = "Receitas " + entidade.Titulo + ".xls";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ExportTools.ExportToExcel(vendas.ToList<object>(), Venda.ExibirPacote.ToArray(), saveFileDialog.FileName);
                    Utils.ViewFile(saveFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao exportar.\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Reloads the revenue every time the tab is entered, so sales changed elsewhere show up
        /// when the user comes back to it.
        /// </summary>
        private void tabReceitas_Enter(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                CarregarReceitas();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao carregar receitas.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Builds a horizontal bar chart that compares the package's active expenses with the
        /// revenue actually received. Both totals are queried from the data context each time the
        /// tab is entered.
        /// </summary>
        private void tabGrafico_Enter(object sender, EventArgs e)
        {
            // Obtenha os valores de despesas e receitas
            double totalDespesas = Convert.ToDouble(Utils.GetContext().Despesas.Where(d => d.Pacote == entidade && d.Ativo).Sum(d => d.ValorTotal));
            // Revenue here counts ValorRecebido of receivables that are paid, not cancelled and
            // not courtesy, for any sale of the package. Unlike CarregarReceitas, it does not
            // filter on Venda.Ativo or Provisoria.
            double totalReceitas = Convert.ToDouble(Utils.GetContext().ContasReceber.Where(cr => cr.Venda.Pacote == entidade && cr.Paga && !cr.Cancelada && !cr.Cortesia).Sum(v => v.ValorRecebido));

            var plotModel = new OxyPlot.PlotModel { Title = "Despesas X Receitas" };

            // Definindo a cultura para "pt-BR"
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // With pt-BR set, the "{0:C}" labels are formatted as Brazilian currency. The change
            // stays on this thread after the handler returns, so later formatting on it uses pt-BR
            // as well.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");

            // Crie uma série de colunas empilhadas
            var stackedBarSeries = new OxyPlot.Series.BarSeries
            {
                LabelPlacement = LabelPlacement.Middle,
                LabelFormatString = "{0:C}"
            };

            // Adicione os itens à série de colunas empilhadas
            stackedBarSeries.Items.Add(new OxyPlot.Series.BarItem { Value = totalDespesas , Color = OxyColors.Red });
            // Bars match categories by order: the first item is drawn at "Despesas" and the second
            // at "Receitas". Swapping the items or the ItemsSource order would mislabel them.
            stackedBarSeries.Items.Add(new OxyPlot.Series.BarItem { Value = totalReceitas , Color = OxyColors.Green });
            

            // Adicione a série ao modelo de gráfico
            plotModel.Series.Add(stackedBarSeries);


            // Configure os eixos
            plotModel.Axes.Add(new OxyPlot.Axes.CategoryAxis
            {
                Position = OxyPlot.Axes.AxisPosition.Left,
                ItemsSource = new[] { "Despesas", "Receitas" }
            });

            // AbsoluteMinimum 0 stops the value axis from being panned or zoomed below zero.
            plotModel.Axes.Add(new OxyPlot.Axes.LinearAxis
            {
                Position = OxyPlot.Axes.AxisPosition.Bottom,
                AbsoluteMinimum = 0
            });

            // Crie um controle PlotView para exibir o gráfico
            var plotView = new OxyPlot.WindowsForms.PlotView
            {
                Dock = DockStyle.Fill,
                Model = plotModel
            };

            // Removes and disposes any chart from an earlier visit, so repeated entries leave a
            // single chart. ToList takes a copy first, so the Controls collection is not changed
            // while it is being enumerated.
            foreach (var antigo in tabGrafico.Controls.OfType<OxyPlot.WindowsForms.PlotView>().ToList())
            {
                tabGrafico.Controls.Remove(antigo);
                antigo.Dispose();
            }

            // Adicione o controle PlotView à aba
            tabGrafico.Controls.Add(plotView);
            
        }

        /// <summary>
        /// Rebuilds the expense preview every time its tab is entered.
        /// </summary>
        private void tabPrevisaoDespesas_Enter(object sender, EventArgs e)
        {
            CarregarPreviaDespesas();
        }

        #endregion
    }
}
