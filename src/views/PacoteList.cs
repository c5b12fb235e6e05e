/*
 * Lists Pacote records in a grid and runs the package actions and reports. Records come from the
 * context returned by Utils.GetContext(), filtered by title, departure date range and status. The
 * items field holds whatever the grid shows. Refresh, btnFiltrar_Click and column-header sorting
 * each replace it and rebind through dgv.Bind. Insert and edit open PacoteForm as a modal dialog.
 * Delete only sets Status to "Apagado", and is refused while active non-provisional sales exist.
 * Each report reads the Pacote bound to the current row, walks its navigation collections, and
 * builds HTML for a ReportBrowser window or an Excel export. When SelectionMode is on, the form
 * becomes a picker that hands the chosen row to ReturnFunction and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;

using JalveNor.ReportViewer;
using JalveNor.model;

namespace JalveNor.views
{
    public partial class PacoteList : Form, ILista
    {
        /// <summary>
        /// The list currently bound to the grid. It stays null until Refresh loads with autoload on
        /// or the user clicks Filtrar. Header sorting reads its first and last elements to pick the
        /// next direction.
        /// </summary>
        private List<Pacote> items;
        /// <summary>
        /// Receives the chosen Pacote through Selecionar when the form is in selection mode. It
        /// must be set before btnSelecionar or a double-click can run.
        /// </summary>
        public ISelector ReturnFunction;

        /// <summary>
        /// Write-only switch. True shows Selecionar and disables insert, edit, delete and the
        /// Emitir menu, so the list can only be used to pick a row. False restores the normal
        /// toolbar.
        /// </summary>
        public bool SelectionMode
        {
            set
            {
                btnSelecionar.Visible = value;
                btnNovo.Enabled = !value;
                btnEditar.Enabled = !value;
                btnExcluir.Enabled = !value;
                btnMenuEmitir.Enabled = !value;
            }
        }

        public PacoteList()
        {
            // Must run first, because ApplyToAllTextBoxes walks the controls this call creates.
            InitializeComponent();
            Utils.ApplyToAllTextBoxes(this);
        }

        /// <summary>
        /// Opens the edit dialog modally on the Pacote bound to the current row, passing this form
        /// so PacoteForm can reach the list. The instance is also stored in Telas.pacoteForm.
        /// </summary>
        private void btnEditar_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns quietly when nothing is selected. The designer sets full-row, single
                // selection, so the selected row is the CurrentRow read below.
                if (dgv.SelectedRows == null) return;
                if (dgv.SelectedRows.Count <= 0) return;

                Cursor.Current = Cursors.WaitCursor;

                Telas.pacoteForm = new PacoteForm((Pacote)dgv.CurrentRow.DataBoundItem, this);
                Telas.pacoteForm.ShowDialog();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Resets the cursor here too, because a failure skips the reset in the try block.
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        /// <summary>
        /// Starts a new Pacote with empty Passagens and Acomodacoes lists, so the form receives
        /// collections it can add to rather than nulls.
        /// </summary>
        private void btnNovo_Click(object sender, EventArgs e)
        {
            try
            {
                Telas.pacoteForm = new PacoteForm(new Pacote { Passagens = new List<Passagem>(), Acomodacoes = new List<Acomodacao>() }, this);
                Telas.pacoteForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes softly by setting the status, after checking the package's sales. The finally
        /// block runs on every exit, including a missing row, a declined confirmation or a blocked
        /// deletion, so the grid is always reloaded with the current filter values.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.CurrentRow == null) return;
                if (!Utils.Confirm("Deseja realmente excluir?")) return;
                Cursor.Current = Cursors.WaitCursor;
                Pacote p = (Pacote)dgv.CurrentRow.DataBoundItem;

                // Loads every sale linked to this package. Example: a package with one inactive
                // sale and one provisional sale can still be deleted, but a single sale with Ativo
                // true and Provisoria false blocks it.
                var vendas = Utils.GetContext().Vendas.Where(v => v.Pacote == p).ToList();
                if (vendas != null)
                {
                    if (vendas.Where(v => v.Ativo == true && v.Provisoria == false).Count() > 0)
                    {
                        Utils.Alert("Não é possível excluir este pacote, há vendas ativas associadas a ele.");
                        return;
                    }
                }

                // The row is kept. Choosing "Apagado" in the status filter still shows it.
                p.Status = "Apagado";
                Utils.GetContext().SaveChanges();
            }
            catch (DbUpdateException)
            {
                // Shown when SaveChanges raises DbUpdateException, meaning the database rejected
                // the update.
                Utils.Erro("Não é possível excluir, há outros registros associados a este.");
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                btnFiltrar_Click(null, null);
            }
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            // Delegates to the form's own Refresh, which may load nothing depending on
            // configuration.
            Refresh();
        }

        /// <summary>
        /// Loads data only when the HEAVYLIST_AUTOLOAD setting converts to true. Otherwise the grid
        /// stays empty until Filtrar is clicked. A setting that Convert.ToBoolean cannot read
        /// throws, and the error is shown by the catch below.
        /// </summary>
        public void Refresh()
        {
            try
            {
                if (Convert.ToBoolean(Utils.GetConfig("HEAVYLIST_AUTOLOAD", false)))
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // Resets the filter controls to their defaults. In year Y the range becomes
                    // January 1 of Y to December 31 of Y+1, and the status becomes "Ativo".
                    txtTitulo.Text = "";
                    dtpInicio.Value = new DateTime(DateTime.Now.Year, 1, 1);
                    dtpFim.Value = new DateTime(DateTime.Now.Year + 1, 12, 31);
                    cmbStatus.Text = "Ativo";

                    // Filters on status alone and ignores the dates and title just set. Rows
                    // outside the displayed range may appear until Filtrar is clicked.
                    items = Utils.GetContext().Pacotes.Where(p => p.Status == cmbStatus.Text).ToList();

                    // Sets a BindingSource over a BindingList wrapping items as the grid's data
                    // source, then also calls dgv.Bind with the same list.
                    BindingSource bs = new BindingSource();
                    bs.DataSource = new BindingList<Pacote>(items);
                    dgv.DataSource = bs;
                    dgv.Bind(items, true);
                }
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

        private void MasterList_Load(object sender, EventArgs e)
        {
            // Wired to the form's Load event in the designer, so the first load follows the
            // autoload setting.
            Refresh();
        }

        /// <summary>
        /// Reloads items from the context and rebinds. Title uses Contains, so an empty box does
        /// not narrow by title. Departure date must lie between the two pickers, inclusive.
        /// </summary>
        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (cmbStatus.Text == "Todos")
                {
                    items = Utils.GetContext().Pacotes
                    .Where(p => p.Titulo.Contains(txtTitulo.Text)
                        && (p.DataPartida.Date >= dtpInicio.Value.Date)
                        && (p.DataPartida.Date <= dtpFim.Value.Date))
                    .ToList();
                }
                else
                {
                    items = Utils.GetContext().Pacotes
                    .Where(p => p.Titulo.Contains(txtTitulo.Text)
                        && (p.DataPartida.Date >= dtpInicio.Value.Date)
                        && (p.DataPartida.Date <= dtpFim.Value)
                        && (p.Status == cmbStatus.Text))
                    .ToList();
                }

                // Rebinds with the new list. The header sort then works on this filtered set.
                dgv.Bind(items, true);
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao carregar dados.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.SelectedRows == null) return;
                if (dgv.SelectedRows.Count <= 0) return;

                // Passes the bound object, a Pacote, to the caller. The form closes only if
                // Selecionar returns without throwing.
                ReturnFunction.Selecionar(dgv.CurrentRow.DataBoundItem);
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void etiquetasDePoltronasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delegates so the label report can be built in one method.
            GerarEtiquetasPoltronas();
        }
        
        /// <summary>
        /// Builds the passenger list from the template named by MODELO_LISTA. Its [TITULO],
        /// [BEFORE], [HEAD], [BODY] and [AFTER] placeholders are filled in that order. The result
        /// opens in a non-modal ReportBrowser. The room list and the guide list fill the same
        /// template the same way.
        /// </summary>
        private void listaDePassageirosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.SelectedRows == null) return;
                if (dgv.SelectedRows.Count <= 0) return;

                Cursor.Current = Cursors.WaitCursor;
                Pacote p = (Pacote)dgv.CurrentRow.DataBoundItem;

                Cursor.Current = Cursors.WaitCursor;

                string miolo = Utils.RetrieveTxtAmazon(Utils.GetConfig("MODELO_LISTA", false));
                miolo = miolo.Replace("[TITULO]", "Lista de Passageiros (ANTT): " + p.Id + "-" + p.Titulo);
                miolo = miolo.Replace("[BEFORE]", "<h2>Lista de Passageiros " + p.Id + "-" + p.Titulo + " (" + p.DataPartida.ToString("dd/MM/yyyy") + "-" + p.DataRetorno.ToString("dd/MM/yyyy") + ")" + "</h2>");
                string head = "<tr><th>Nome completo</th><th>CPF</th><th>RG</th><th>Dt. Nasc.</th></tr>";
                miolo = miolo.Replace("[HEAD]", head);
                string body = "";
                // One row per ticket that is active and whose sale is not provisional, ordered by
                // seat number. A ticket without a Passageiro or Venda throws, and the catch shows
                // the error.
                foreach (var item in p.Passagens.Where(p => p.Ativo && !p.Venda.Provisoria).OrderBy(p => p.NumeroPoltrona).ToList())
                {
                    body += $"<tr><td>{item.NomePassageiro}</td><td>{item.Passageiro.CPF}</td><td>{item.Passageiro.Documento} {item.Passageiro.Emissor}</td><td>{item.Passageiro.DataNascimento.ToString("dd/MM/yyyy")}</td></tr>";
                }

                miolo = miolo.Replace("[BODY]", body);
                miolo = miolo.Replace("[AFTER]", "");

                JalveNor.ReportViewer.ReportBrowser report = new JalveNor.ReportViewer.ReportBrowser(miolo);
                report.Show();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao gerar lista de passageiros.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds seat labels, two table rows per seat row of each bus. The first table row pairs
        /// the Posicao J seats of Lado E and D; the second pairs the Posicao C seats. Example: a
        /// seat row whose four seats are numbered 9 to 12 gives two lines, each with a number and
        /// name on both sides.
        /// </summary>
        private void GerarEtiquetasPoltronas()
        {
            try
            {
                if (dgv.SelectedRows == null) return;
                if (dgv.SelectedRows.Count <= 0) return;

                Cursor.Current = Cursors.WaitCursor;
                Pacote p = (Pacote)dgv.CurrentRow.DataBoundItem;

                string caminho = Utils.GetConfig("ETIQUETAS_POLTRONA", false);

                // Both the configured path and the text it retrieves must be non-empty. Otherwise
                // the user is alerted and no report opens.
                if (string.IsNullOrEmpty(caminho))
                {
                    Utils.Alert("Configuração de etiquetas de poltronas não encontrada.");
                    Cursor.Current = Cursors.Default;
                    return;
                }

                string modelo = Utils.RetrieveTxtAmazon(caminho);

                if (string.IsNullOrEmpty(modelo))
                {
                    Utils.Alert("Arquivo de etiquetas de poltronas não encontrado.");
                    Cursor.Current = Cursors.Default;
                    return;
                }

                string miolo = "<h3>Etiquetas de Poltronas " + p.Titulo + "</h3>";
                foreach (OnibusPacote op in p.OnibusPacote)
                {
                    miolo += "<p>Ônibus <strong>" + op.Identificacao + "</strong></p>";
                    miolo += "<table>";
                    // Only seats of Tipo "CO" are labelled. A bus model with none makes Max below
                    // throw InvalidOperationException, which the catch reports.
                    var poltronas = op.ModeloOnibus.PoltronasModelo.Where(pm => pm.Tipo == "CO").OrderBy(pm => pm.Numero).ToList();
                    for (int i = 1; i <= poltronas.Max(a => a.Fileira); i++)
                    {
                        var row = poltronas.Where(a => a.Fileira == i).ToList();
                        // A missing seat position is replaced by a blank PoltronaModelo. The
                        // lookups compare references, so the placeholder never matches an
                        // occupancy and yields an empty number and name.
                        var PJE = row.Where(af => af.Lado.ToUpper() == "E" && af.Posicao.ToUpper() == "J").FirstOrDefault() ?? new PoltronaModelo();
                        // A name is shown only when the occupancy is marked Ocupada, its ticket is
                        // active and its sale is not provisional. Otherwise the cell is empty.
                        var nomePJE = op.PoltronasOnibusPacote.Exists(pop => pop.PoltronaModelo == PJE && pop.Ocupada && pop.Passagem.Ativo && !pop.Passagem.Venda.Provisoria) ? op.PoltronasOnibusPacote.Where(pop => pop.PoltronaModelo == PJE).First().Passagem.NomePassageiro : "";

                        var PCE = row.Where(af => af.Lado.ToUpper() == "E" && af.Posicao.ToUpper() == "C").FirstOrDefault() ?? new PoltronaModelo();
                        var nomePCE = op.PoltronasOnibusPacote.Exists(pop => pop.PoltronaModelo == PCE && pop.Ocupada && pop.Passagem.Ativo && !pop.Passagem.Venda.Provisoria) ? op.PoltronasOnibusPacote.Where(pop => pop.PoltronaModelo == PCE).First().Passagem.NomePassageiro : "";

                        var PCD = row.Where(af => af.Lado.ToUpper() == "D" && af.Posicao.ToUpper() == "C").FirstOrDefault() ?? new PoltronaModelo();
                        var nomePCD = op.PoltronasOnibusPacote.Exists(pop => pop.PoltronaModelo == PCD && pop.Ocupada && pop.Passagem.Ativo && !pop.Passagem.Venda.Provisoria) ? op.PoltronasOnibusPacote.Where(pop => pop.PoltronaModelo == PCD).First().Passagem.NomePassageiro : "";

                        var PJD = row.Where(af => af.Lado.ToUpper() == "D" && af.Posicao.ToUpper() == "J").FirstOrDefault() ?? new PoltronaModelo();
                        var nomePJD = op.PoltronasOnibusPacote.Exists(pop => pop.PoltronaModelo == PJD && pop.Ocupada && pop.Passagem.Ativo && !pop.Passagem.Venda.Provisoria) ? op.PoltronasOnibusPacote.Where(pop => pop.PoltronaModelo == PJD).First().Passagem.NomePassageiro : "";

                        miolo += "<tr>";
                        miolo += $"<td>{PJE.Numero}</td>";
                        miolo += $"<td>{nomePJE}</td>";
                        miolo += $"<td>{PJD.Numero}</td>";
                        miolo += $"<td>{nomePJD}</td>";
                        miolo += "</tr>";
                        miolo += "<tr>";
                        miolo += $"<td>{PCE.Numero}</td>";
                        miolo += $"<td>{nomePCE}</td>";
                        miolo += $"<td>{PCD.Numero}</td>";
                        miolo += $"<td>{nomePCD}</td>";
                        miolo += "</tr>";
                    }
                    miolo += "</table>";
                }

                // This template's placeholder is the bare word MIOLO, unlike the bracketed names
                // used by the other reports.
                string txt = modelo.Replace("MIOLO", miolo);

                ReportBrowser report = new ReportBrowser(txt);
                report.Show();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao gerar etiquetas de poltronas.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Exports passengers for insurance. Qualifying tickets become an HTML table ordered by
        /// seat, with lap children tagged " (Colo)". ExportTools.HtmlTableToExcel writes it to the
        /// chosen .xls path and Utils.ViewFile opens it. Cancelling the dialog writes nothing.
        /// </summary>
        private void listaParaSeguroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.SelectedRows == null) return;
                if (dgv.SelectedRows.Count <= 0) return;

                Cursor.Current = Cursors.WaitCursor;
                Pacote p = (Pacote)dgv.CurrentRow.DataBoundItem;

                var body = "<table><tr><th>Nome completo</th><th>Documento</th><th>Data de nascimento</th><th>Poltrona</th></tr>";
                foreach (var item in p.Passagens.Where(p => p.Ativo && !p.Venda.Provisoria).OrderBy(p => p.NumeroPoltrona).ToList())
                {
                    string lb = item.IsCriancaDeColo ? " (Colo)" : "";
                    body += $"<tr><td>{item.NomePassageiro}{lb}</td><td>{item.DocumentoPrincipalPassageiro}</td><td>{item.Passageiro.DataNascimento.ToString("dd/MM/yyyy")}</td><td>{item.NumeroPoltrona}</td></tr>";
                }
                body += "</table>";

                using SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "Planilha Excel|*.xls";
                dialog.Title = "Exportar como planilha";
                dialog.FileName = "Lista de Passageiros para Seguro " + p.Titulo + ".xls";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ExportTools.HtmlTableToExcel(body, dialog.FileName);
                    Utils.ViewFile(dialog.FileName);
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao gerar lista de passageiros.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// One row per room: accommodations ordered by DataEntrada, rooms within each by Numero.
        /// Guests who are active and whose sale is not provisional are sorted by name and joined
        /// with &lt;br&gt;. A room with no such guests still gets a row with an empty guest cell.
        /// </summary>
        private void relaçãoDeQuartosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.SelectedRows == null) return;
                if (dgv.SelectedRows.Count <= 0) return;

                Cursor.Current = Cursors.WaitCursor;
                Pacote p = (Pacote)dgv.CurrentRow.DataBoundItem;

                Cursor.Current = Cursors.WaitCursor;

                string miolo = Utils.RetrieveTxtAmazon(Utils.GetConfig("MODELO_LISTA", false));
                miolo = miolo.Replace("[TITULO]", "Relação de quartos " + p.Id + "-" + p.Titulo);
                miolo = miolo.Replace("[BEFORE]", "<h2>Relação de quartos " + p.Id + "-" + p.Titulo + " (" + p.DataPartida.ToString("dd/MM/yyyy") + "-" + p.DataRetorno.ToString("dd/MM/yyyy") + ")" + "</h2>");
                string head = "<tr><th>Quarto</th><th>Passageiros</th></tr>";
                miolo = miolo.Replace("[HEAD]", head);
                string body = "";

                List<Acomodacao> acomodacoes = p.Acomodacoes.OrderBy(a => a.DataEntrada).ToList();
                foreach (var acomodacao in acomodacoes)
                {

                    List<Quarto> quartos = acomodacao.Quartos.OrderBy(q=>q.Numero).ToList();

                    foreach (var quarto in quartos)
                    {
                        string hospedes_names = string.Join("<br>", quarto.Hospedes.Where(h => h.Ativo && !h.Passagem.Venda.Provisoria).OrderBy(h => h.Passagem.NomePassageiro).Select(h=>h.Passagem.NomePassageiro));
                        body += $"<tr><td>{acomodacao.Titulo} {quarto.Numero}</td><td>{hospedes_names}</td></tr>";
                    }
                }

                miolo = miolo.Replace("[BODY]", body);
                miolo = miolo.Replace("[AFTER]", "");

                JalveNor.ReportViewer.ReportBrowser report = new JalveNor.ReportViewer.ReportBrowser(miolo);
                report.Show();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao gerar relação de quartos.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Draws each bus as a five-column grid: two Lado E seats, an aisle cell and two Lado D
        /// seats. The names fill the [MIOLO] placeholder of the template named by MODELO_MAPA,
        /// after [PACOTE] is replaced with id and title.
        /// </summary>
        private void mapaDePoltronasToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.SelectedRows == null) return;
                if (dgv.SelectedRows.Count <= 0) return;

                Cursor.Current = Cursors.WaitCursor;
                Pacote p = (Pacote)dgv.CurrentRow.DataBoundItem;

                string modelo = Utils.RetrieveTxtAmazon(Utils.GetConfig("MODELO_MAPA", false));
                modelo = modelo.Replace("[PACOTE]", p.Id + "-" + p.Titulo);
                string miolo = "";

                foreach (OnibusPacote op in p.OnibusPacote)
                {
                    string table = "<table><tr><th colspan='5'>" + op.Identificacao + "</th></tr>";
                    // The loop index is zero-based while Fileira is one-based, so row fil+1 is
                    // drawn. Example: a maximum Fileira of 12 with no seats in row 6 gives 12
                    // table rows, row 6 blank apart from its aisle cell.
                    for (int fil = 0; fil < op.ModeloOnibus.PoltronasModelo.Max(pm => pm.Fileira); fil++)
                    {
                        if (!op.ModeloOnibus.PoltronasModelo.Exists(pm => pm.Fileira == fil + 1))
                        {
                            table += "<tr><td></td><td></td><td class='corr'></td><td></td><td></td></tr>";
                        }
                        else
                        {
                            table += "<tr>";
                            var row = op.ModeloOnibus.PoltronasModelo.Where(pm => pm.Fileira == fil + 1).OrderBy(pm => pm.Numero).ToList();
                            var e1 = row.Where(p => p.Posicao.ToUpper() == "J" && p.Lado.ToUpper() == "E").FirstOrDefault();
                            var e2 = row.Where(p => p.Posicao.ToUpper() == "C" && p.Lado.ToUpper() == "E").FirstOrDefault();
                            // Synthetic aisle slot. Its Tipo "CORR" sends it to the empty
                            // aisle-styled cell below.
                            var c = new PoltronaModelo() { Tipo = "CORR" };
                            var d1 = row.Where(p => p.Posicao.ToUpper() == "C" && p.Lado.ToUpper() == "D").FirstOrDefault();
                            var d2 = row.Where(p => p.Posicao.ToUpper() == "J" && p.Lado.ToUpper() == "D").FirstOrDefault();

                            PoltronaModelo[] pols = new[] { e1, e2, c, d1, d2 };

                            foreach (var pol in pols)
                            {
                                // A null slot means the row has no seat at that position. It
                                // renders as an empty aisle-styled cell.
                                if (pol is not null)
                                {
                                    // Tipos WC, ES and GE render as labelled non-seat cells. Any
                                    // other Tipo is treated as a seat, so this map includes more
                                    // than the "CO" seats used by the labels.
                                    if (pol.Tipo == "CORR")
                                    {
                                        table += $"<td class='corr'></td>";
                                    }
                                    else if (pol.Tipo == "WC")
                                    {
                                        table += $"<td class='corr'>WC</td>";
                                    }
                                    else if (pol.Tipo == "ES")
                                    {
                                        table += $"<td class='corr'>ESCADA</td>";
                                    }
                                    else if (pol.Tipo == "GE")
                                    {
                                        table += $"<td class='corr'>GELADEIRA</td>";
                                    }
                                    else
                                    {
                                        string nome = "Vazia";
                                        // Matches by PoltronaModelo Id and the same bus. Lap
                                        // children and tickets with no seat are excluded, so the
                                        // cell shows the seated passenger or "Vazia". The name
                                        // then goes to Utils.NomeCurto with 20.
                                        if (p.Passagens.Where(p=>!p.IsCriancaDeColo).Where(p=>p.Poltrona != null).ToList().Exists(p => p.Poltrona.PoltronaModelo.Id == pol.Id && p.Poltrona.OnibusPacote == op && p.Ativo && !p.Venda.Provisoria))
                                        {
                                            nome = p.Passagens.Where(p => !p.IsCriancaDeColo).Where(p => p.Poltrona != null).ToList().Where(p => p.Poltrona.PoltronaModelo.Id == pol.Id && p.Poltrona.OnibusPacote == op && p.Ativo && !p.Venda.Provisoria).FirstOrDefault().NomePassageiro;
                                        }

                                        table += $"<td><strong>{pol.Numero}</strong><br>{Utils.NomeCurto(nome, 20)}</td>";
                                    }
                                }
                                else
                                {
                                    table += "<td class='corr'></td>";
                                }
                            }
                            table += "</tr>";
                        }
                    }
                    table += "</table>";
                    miolo += table;
                }
                modelo = modelo.Replace("[MIOLO]", miolo);
                ReportBrowser report = new ReportBrowser(modelo);
                report.Show();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao gerar mapa de poltronas.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void dgv_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click acts only in selection mode, where it behaves like clicking Selecionar.
            if (btnSelecionar.Visible) btnSelecionar_Click(null, null);
        }

        /// <summary>
        /// Guide list, ordered by passenger name. The seller column keeps the text before the first
        /// space of the seller's Nome. A null seller, boarding place or passenger throws, and
        /// Utils.Erro(ex) reports it.
        /// </summary>
        private void listaParaGuiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.SelectedRows == null) return;
                if (dgv.SelectedRows.Count <= 0) return;

                Cursor.Current = Cursors.WaitCursor;
                Pacote p = (Pacote)dgv.CurrentRow.DataBoundItem;

                Cursor.Current = Cursors.WaitCursor;

                string miolo = Utils.RetrieveTxtAmazon(Utils.GetConfig("MODELO_LISTA", false));
                miolo = miolo.Replace("[TITULO]", "Lista para Guia " + p.Id + "-" + p.Titulo);
                miolo = miolo.Replace("[BEFORE]", "<h3>Lista p/ guia " + p.Id + "-" + p.Titulo + " (" + p.DataPartida.ToString("dd/MM/yyyy") + "-" + p.DataRetorno.ToString("dd/MM/yyyy") + ")" + "</h3>");
                string head = "<tr><th>Poltrona</th><th>Nome</th><th>Vendedor</th><th>Dt. Nasc.</th><th>CPF</th><th>Documento</th><th>Telefone</th><th>Embarque</th><th>Contato emergência</th><th>Obs</th></tr>";
                miolo = miolo.Replace("[HEAD]", head);
                string body = "";
                foreach (var item in p.Passagens.Where(p=>p.Ativo && !p.Venda.Provisoria).OrderBy(p=>p.NomePassageiro).ToList())
                {
                    body += $"<tr><td>{item.NumeroPoltrona}</td><td>{item.NomePassageiro}</td><td>{item.Venda.VendedorResponsavel.Nome.Split(' ')[0]}</td><td>{item.Passageiro.DataNascimento.ToString("dd/MM/yyyy")}</td><td>{item.Passageiro.CPF}</td><td>{item.Passageiro.Documento} {item.Passageiro.Emissor}</td><td>{item.Passageiro.Telefone}</td><td>{item.Venda.LocalEmbarquePassageiros.Local}</td><td>{item.Passageiro.ContatoEmergenciaNome} {item.Passageiro.ContatoEmergenciaTelefone}</td><td>{item.Venda.Observacoes}</td></tr>";
                }

                miolo = miolo.Replace("[BODY]", body);
                miolo = miolo.Replace("[AFTER]", "");

                JalveNor.ReportViewer.ReportBrowser report = new JalveNor.ReportViewer.ReportBrowser(miolo);
                report.Show();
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
        /// Toggles sort direction from the current order. If the first item's value is less than
        /// the last's, the list is treated as ascending and sorted descending; otherwise ascending.
        /// Example: if the first DataPartida is earlier than the last, the click sorts newest
        /// first. With one item or none, nothing changes.
        /// </summary>
        private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (items.Count > 1)
                {
                    bool order = true;
                    if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime))
                    {
                        DateTime d1 = (DateTime)Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        DateTime d2 = (DateTime)Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        order = d1 < d2;
                    }
                    else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) || dgv.Columns[e.ColumnIndex].ValueType == typeof(int))
                    {
                        decimal d1 = Convert.ToDecimal(Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        decimal d2 = Convert.ToDecimal(Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        order = d1 < d2;
                    }
                    else
                    {
                        string s1 = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                        string s2 = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                        // Text starting with "R$" is read as currency. The prefix is stripped,
                        // dots are removed and the comma becomes a dot, so "R$ 1.234,50" becomes
                        // "1234.50". Other text is compared ordinally, ignoring case.
                        if (s1.Length > 2 && s1.StartsWith("R$"))
                        {
                            decimal d1 = decimal.Parse(s1.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            decimal d2 = decimal.Parse(s2.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            order = d1 < d2;
                        }
                        else
                        {
                            order = String.Compare(s1, s2, StringComparison.OrdinalIgnoreCase) < 0;
                        }
                    }

                    if (order)
                    {
                        // The sort key is the raw property value read by
                        // Utils.ObterValorPropriedade for the column's DataPropertyName.
                        items = items.OrderByDescending(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }
                    else
                    {
                        items = items.OrderBy(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }

                    dgv.Bind(items, true);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
