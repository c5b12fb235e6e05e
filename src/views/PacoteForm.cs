/*
 * Lets the user view and edit one travel package entity and save it through the shared Entity
 * Framework context that Utils.GetContext returns. The constructor fills the combo boxes first,
 * then copies the entity into the controls, then loads each tab's grids. Child forms change the
 * entity's collections through the public callbacks AddOnibusPacote and AddAcomodacao; callers can
 * check for a clashing bus identification with JaPossuiOnibusPacoteIdentificacao. Saving runs
 * Validar, then MontarEntidade, then an optional confirmation, file uploads and SaveChanges, and
 * finally refreshes the calling list and closes the form.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace JalveNor.views
{
    public partial class PacoteForm : Form
    {
        /// <summary>
        /// The entity is edited in place: MontarEntidade and the child-form callbacks change this
        /// object directly, so it keeps those changes even when the save is cancelled or fails.
        /// </summary>
        private model.Pacote entidade;
        /// <summary>
        /// This is optional and null when the form is opened without a list; it is refreshed only
        /// after a successful save.
        /// </summary>
        private ILista lista;

        private List<model.Venda> vendas;

        /// <summary>
        /// This becomes true only after SaveChanges succeeds, just before Close.
        /// </summary>
        private bool salvo = false;

        private System.ComponentModel.IContainer components;
        public ToolStrip toolStrip1;
        private ToolStripButton btnSalvar;
        private TabControl tabPacote;
        private TabPage tabDados;
        private TabPage tabAcomodacao;
        private TabPage tabExtras;
        private TabPage tabVendas;
        private TabPage tabPassageiros;
        private TabPage tabEspera;
        private Label label3;
        private Label label1;
        private ListBox lstLocaisEmbarque;
        private DateTimePicker dtpRetorno;
        private Label label9;
        private DateTimePicker dtpPartida;
        private TextBox txtTitulo;
        private TextBox txtIncluso;
        private Button btnRmvEmbarque;
        private Button btnAddEmbarque;
        private Label label13;
        private TextBox txtObs;
        private DataGridView dgvAcomodacoes;
        private DataGridView dgvExtras;
        private TabPage tabOnibus;
        private ListBox lstOnibus;
        private Label label2;
        private Label label28;
        private TabPage tabFinanceiro;
        private Label label26;
        private Label label11;
        private Label label8;
        private NumericUpDown numericUpDown21;
        private TextBox txtTotalPoltronas;
        private Label label59;
        private Label label58;
        private TextBox txtPoltronasLivres;
        private TextBox txtPoltronasOcupadas;
        private GroupBox groupBox5;
        private TextBox txtMostrarNomePassageiro;
        private TextBox txtMostrarNroPoltrona;
        private ComboBox cmbStatus;
        private TableLayoutPanel pnlOnibus;
        private Button btnRmvOnibus;
        private Button btnAddOnibus;
        private Button btnMigrarOnibus;
        private Button btnRmvLocal;
        private Button btnAddLocal;
        private Button btnRmvExtra;
        private Button btnEditExtra;
        private Button btnAddExtra;
        private DataGridView dgvPassageiros;
        private DataGridView dgvEspera;
        private DataGridView dgvVendas;
        private ComboBox cmbTipoDestino;
        private Label label67;
        private Label label76;
        private Label label49;
        private TextBox txtCidadeDestino;
        private TextBox txtCidadePartida;
        private ComboBox cmbUfDestino;
        private ComboBox cmbUfPartida;
        private NumericUpDown nstComissaoExterna;
        private GroupBox groupBoxTarifa;
        private Label label22;
        private NumericUpDown nstMeta;
        private Label label23;
        private Label label4;
        private Label label5;
        private Label label10;
        private NumericUpDown nstComissaoInterna;
        private Label label12;
        private DataGridView dgvTarifas;
        private Button btnRmvTarifa;
        private Button btnAddTarifa;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private DataGridView dgvTiposQuarto;
        private Button btnAddTipoQuarto;
        private Button btnRmvTipoQuarto;
        private GroupBox groupBox4;
        private DataGridView dgvQuartos;
        private Button btnAddQuarto;
        private Button btnRmvQuarto;
        private Label label14;
        private NumericUpDown nstParcelamentoMax;
        private Label label15;
        private Button btnEditLocal;
        private Button btnEditTipoQuarto;
        private Button btnEditTarifa;
        private GroupBox groupBox7;
        private GroupBox groupBox9;
        private GroupBox groupBox8;
        private GroupBox groupBox10;
        private TextBox txtProgramacaoPdf;
        private Label label16;
        private Label label7;
        private Button btnVerProgramacaoImg;
        private Button btnAbrirProgramacaoImg;
        private TextBox txtProgramacaoImg;
        private Button btnVerProgramacaoPdf;
        private Button btnAbrirProgramacaoPdf;
        private Label label17;
        private ComboBox cmbOnline;
        private Button btnEditEmbarque;
        private GroupBox groupBox6;
        private Label label19;
        private Label label18;
        private Label label6;
        private TabPage tabDespesas;
        private Button btnPDFDespesas;
        private Button btnRmvDespesa;
        private Button btnEditDespesa;
        private Button btnAddDespesa;
        private DataGridView dgvDespesa;
        private Button btnXlsDespesas;
        private TextBox txtTotalDespesas;
        private Label label20;
        private Label label21;
        private ComboBox cmbModeloContrato;
        private TextBox txtTotalPaxCrianca;
        private Label label25;
        private TextBox txtTotalPaxAdulto;
        private Label label24;
        private Label label29;
        private TextBox txtTotalPaxColo;
        private Label label27;
        private Label label30;
        private Label label31;
        private NumericUpDown nstDescontoMaximo;
        private TabPage tabReceitas;
        private Button btnExcelReceitas;
        private Button btnPdfReceitas;
        private DataGridView dgvReceitas;
        private Label label33;
        private TextBox txtReceitasRecebido;
        private Label label32;
        private TextBox txtReceitasDescontos;
        private TextBox txtReceitasTotal;
        private TextBox txtReceitasPendente;
        private Label label35;
        private Label label34;
        private TabPage tabGrafico;
        private TabPage tabPrevisaoDespesas;
        private TextBox txtTotalPrevDesp;
        private Label label36;
        private Button btnExcelPrevDesp;
        private Button btnPdfPrevDesp;
        private Button btnRmvPrevDesp;
        private Button btnEditPrevDesp;
        private Button btnAddPrevDesp;
        private DataGridView dgvPrevDesp;
        private Button btnEfetivarPrevDesp;
        private Button btnAutorizarPrevDesp;
        private Button btnRevisar;

        public PacoteForm(model.Pacote ent, ILista lst = null)
        {
            InitializeComponent();

            entidade = ent;
            // A new Guid is written to the entity each time the form opens, including for records
            // that already exist.
            ent.Guid = Guid.NewGuid();
            lista = lst;

            // The combo boxes must have their data sources before DesmontarEntidade assigns
            // SelectedItem and Text, or those selections would find no matching item.
            CarregarCombos();

            DesmontarEntidade();

            OrganizaMenus();

            AtualizaDadosOnibus();

            CarregarPassageiros();

            CarregarListaEspera();

            CarregarVendas();

            CarregarDespesas();

            AtualizaAcomodacao();

            MostrarQuartos();

            AtualizaExtras();

            ExibirTarifas();

            Utils.ApplyToAllTextBoxes(this);
        }

        private void CarregarCombos()
        {
            // The status choices come from the STATUS_PACOTE configuration value, parsed into a
            // list by Utils.StringToLista.
            var status = Utils.StringToLista(Utils.GetConfig("STATUS_PACOTE"));
            cmbStatus.DataSource = status.ToArray();

            // Only active destination types are offered, ordered by title. Because these items are
            // entities from the shared context, MontarEntidade can assign SelectedItem straight to
            // the entity.
            cmbTipoDestino.DataSource = Utils.GetContext().TipoDestinos.Where(td => td.Ativo).OrderBy(td => td.Titulo).ToList();

            cmbModeloContrato.DataSource = Utils.GetModelosContrato();
        }

        private void DesmontarEntidade()
        {
            txtTitulo.Text = entidade.Titulo;
            txtCidadeDestino.Text = entidade.CidadeDestino;
            cmbUfDestino.SelectedItem = entidade.UfDestino;
            txtCidadePartida.Text = entidade.CidadePartida;
            cmbUfPartida.SelectedItem = entidade.UfPartida;
            // A missing status defaults to "Ativo" on the entity itself, so saving a new package
            // will ask for the activation confirmation unless the user picks another status.
            if (entidade.Status == null)
            {
                entidade.Status = "Ativo";
            }
            cmbStatus.SelectedItem = entidade.Status;
            cmbModeloContrato.Text = entidade.ModeloContrato;
            // Index 0 means not online and index 1 means online; MontarEntidade reads it back with
            // the same mapping.
            cmbOnline.SelectedIndex = entidade.DisponivelOnline == false ? 0 : 1;

            // The destination type is selected by matching its title text, not by object
            // reference.
            if (entidade.TipoDestino != null)
            {
                cmbTipoDestino.Text = entidade.TipoDestino.Titulo;
            }

            // Assigning DateTimePicker.Value a date earlier than MinDate throws
            // ArgumentOutOfRangeException. A new entity still holding DateTime.MinValue is
            // therefore moved to the current time before the assignment.
            if (entidade.DataPartida < dtpPartida.MinDate)
            {
                entidade.DataPartida = DateTime.Now;
            }
            dtpPartida.Value = entidade.DataPartida;
            if (entidade.DataRetorno < dtpPartida.MinDate)
            {
                entidade.DataRetorno = DateTime.Now;
            }
            dtpRetorno.Value = entidade.DataRetorno;

            txtIncluso.Text = entidade.Incluso;
            txtObs.Text = entidade.Obs;
            // Only the stored file's Key is shown. Any file data stays on the entity until
            // btnSalvar uploads it.
            if (entidade.ProgramacaoPDF != null)
            {
                txtProgramacaoPdf.Text = entidade.ProgramacaoPDF.Key;
            }
            if (entidade.ProgramacaoImg != null)
            {
                txtProgramacaoImg.Text = entidade.ProgramacaoImg.Key;
            }

            // Validar checks the list box rather than the entity collection, so the embarkation
            // points only count once this refresh has run.
            AtualizaLocaisEmbarque();

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside the control's
            // Minimum..Maximum range, so stored values must fit the designer limits.
            nstMeta.Value = entidade.MetaPoltronas;
            nstParcelamentoMax.Value = entidade.ParcelamentoMaximo;
            nstComissaoExterna.Value = entidade.ComissaoVendaExternaPorcentagem;
            nstComissaoInterna.Value = entidade.ComissaoVendaInternaPorcentagem;
            nstDescontoMaximo.Value = entidade.DescontoMaximoPercentual;

            // This runs on the first open of a new entity: the creator and the last editor are
            // both set to the logged-in user. At save time both are swapped for the user instances
            // loaded from the context.
            if (entidade.CriadoPor == null)
            {
                entidade.CriadoPor = Utils.UsuarioLogado;
                entidade.CriadoEm = DateTime.Now;
                entidade.AlteradoPor = Utils.UsuarioLogado;
                entidade.AlteradoEm = DateTime.Now;
            }

            // The list box holds the bus objects themselves, so the text shown for each one comes
            // from its ToString.
            lstOnibus.Items.Clear();
            if (entidade.OnibusPacote != null)
            {
                lstOnibus.Items.AddRange(entidade.OnibusPacote.ToArray());
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows an alert and, for
        /// most checks, switches to the tab holding the faulty field. Adult, child and lap-child
        /// tariffs must each exist. Accommodations may be empty only if the user confirms.
        /// Otherwise, every accommodation must offer, for every non-Colo tariff, at least one room
        /// type that lists that tariff.
        /// </summary>
        private bool Validar()
        {
            if (txtTitulo.TextLength == 0)
            {
                Utils.Alert("Preencha o título do pacote");
                tabPacote.SelectedTab = tabDados;
                return false;
            }
            if (txtCidadePartida.TextLength == 0)
            {
                Utils.Alert("Preencha a cidade de partida");
                tabPacote.SelectedTab = tabDados;
                return false;
            }
            if (cmbUfPartida.Text.Length == 0)
            {
                Utils.Alert("Selecione a UF da partida");
                tabPacote.SelectedTab = tabDados;
                return false;
            }
            if (txtCidadeDestino.TextLength == 0)
            {
                Utils.Alert("Preencha a cidade de destino");
                tabPacote.SelectedTab = tabDados;
                return false;
            }
            if (cmbUfDestino.Text.Length == 0)
            {
                Utils.Alert("Selecione a UF do destino");
                tabPacote.SelectedTab = tabDados;
                return false;
            }
            if (cmbStatus.Text.Length == 0)
            {
                Utils.Alert("Selecione o status do pacote");
                tabPacote.SelectedTab = tabDados;
                return false;
            }
            // The full picker values are compared, time included; a return on the same instant as
            // the departure passes.
            if (dtpPartida.Value > dtpRetorno.Value)
            {
                Utils.Alert("A data da partida precisa ser anterior ao retorno");
                tabPacote.SelectedTab = tabDados;
                return false;
            }
            // The embarkation points are read from the list box, which AtualizaLocaisEmbarque
            // fills, not from entidade.LocaisEmbarque.
            if (lstLocaisEmbarque.Items == null || lstLocaisEmbarque.Items.Count == 0)
            {
                Utils.Alert("Adicione ao menos um local de embarque");
                tabPacote.SelectedTab = tabDados;
                return false;
            }
            // The three tariff checks each count matches in one category. A package holding only
            // adult tariffs fails at the child check.
            if (entidade.TiposTarifa == null || entidade.TiposTarifa.Where(tt => tt.Categoria == model.TipoTarifa.CategoriasType.Adulto).Count() == 0)
            {
                Utils.Alert("Adicione ao menos um tipo de tarifa para adultos");
                tabPacote.SelectedTab = tabFinanceiro;
                return false;
            }
            if (entidade.TiposTarifa == null || entidade.TiposTarifa.Where(tt => tt.Categoria == model.TipoTarifa.CategoriasType.Crianca).Count() == 0)
            {
                Utils.Alert("Adicione ao menos um tipo de tarifa para crianças");
                tabPacote.SelectedTab = tabFinanceiro;
                return false;
            }
            if (entidade.TiposTarifa == null || entidade.TiposTarifa.Where(tt => tt.Categoria == model.TipoTarifa.CategoriasType.Colo).Count() == 0)
            {
                Utils.Alert("Adicione ao menos um tipo de tarifa para crianças de colo");
                tabPacote.SelectedTab = tabFinanceiro;
                return false;
            }
            if (txtProgramacaoPdf.TextLength == 0)
            {
                Utils.Alert("Adicione a programação em PDF");
                tabPacote.SelectedTab = tabDados;
                return false;
            }
            if (lstOnibus.Items == null || lstOnibus.Items.Count == 0)
            {
                Utils.Alert("Selecione ao menos um ônibus para o pacote");
                tabPacote.SelectedTab = tabOnibus;
                return false;
            }

            // Declining the confirmation aborts the save without switching tabs.
            if (entidade.Acomodacoes == null || entidade.Acomodacoes.Count == 0)
            {
                if (!Utils.Confirm("Esse pacote não possui acomodações, está certo?"))
                {
                    return false;
                }
            }
            else
            {
                foreach(var a in entidade.Acomodacoes)
                {
                    // Only categories ordered before Colo in the enum are checked, so Colo tariffs
                    // need no room type. For example, an accommodation whose room types list only
                    // the adult tariff fails on the first child tariff, naming that tariff and the
                    // accommodation.
                    foreach(var tt in entidade.TiposTarifa.Where(tip => tip.Categoria < model.TipoTarifa.CategoriasType.Colo).ToList())
                    {
                        bool tipoEncontrado = false;
                        // This check sits inside the tariff loop, so an accommodation without room
                        // types is only reported when at least one non-Colo tariff exists.
                        if (a.TiposQuartos == null)
                        {
                            Utils.Alert($"Adicione os tipos de quarto do hotel/pousada {a.Titulo}");
                            return false;
                        }
                        foreach (var tq in a.TiposQuartos)
                        {
                            // The tariff is matched with == against the objects in each room
                            // type's TarifasQuarto. The first room type that matches ends the
                            // search for that tariff.
                            if (tq.TarifasQuarto.Where(tarq => tarq.TipoTarifa == tt).Count() > 0)
                            {
                                tipoEncontrado = true;
                                break;
                            }
                        }
                        if (!tipoEncontrado)
                        {
                            Utils.Alert($"O tipo de tarifa {tt.Titulo} não tem quartos designados no hotel/pousada {a.Titulo}.\r\nDefina ao menos um tipo de quarto para atender aos clientes dessa tarifa.");
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the controls back onto the entity. It then makes sure every bus has one seat
        /// record per usable seat of its bus model.
        /// </summary>
        private void MontarEntidade()
        {
            entidade.Titulo = txtTitulo.Text;
            entidade.CidadeDestino = txtCidadeDestino.Text;
            entidade.UfDestino = cmbUfDestino.Text;
            entidade.CidadePartida = txtCidadePartida.Text;
            entidade.UfPartida = cmbUfPartida.Text;
            entidade.Status = cmbStatus.Text;
            entidade.TipoDestino = (model.TipoDestino)cmbTipoDestino.SelectedItem;
            // Only the date part is stored, so any time chosen in the pickers is dropped.
            entidade.DataPartida = dtpPartida.Value.Date;
            entidade.DataRetorno = dtpRetorno.Value.Date;
            entidade.Incluso = txtIncluso.Text;
            entidade.Obs = txtObs.Text;
            entidade.ModeloContrato = cmbModeloContrato.Text;
            entidade.DisponivelOnline = cmbOnline.SelectedIndex == 1;
            entidade.MetaPoltronas = Convert.ToInt32(nstMeta.Value);
            entidade.ParcelamentoMaximo = Convert.ToInt32(nstParcelamentoMax.Value);
            entidade.ComissaoVendaInternaPorcentagem = nstComissaoInterna.Value;
            entidade.ComissaoVendaExternaPorcentagem = nstComissaoExterna.Value;
            entidade.DescontoMaximoPercentual = nstDescontoMaximo.Value;
            // Convert.ToInt32 throws FormatException when the text is not a number; btnSalvar's
            // catch reports it after the other fields have already been written.
            entidade.Lugares = Convert.ToInt32(txtTotalPoltronas.Text);
            entidade.AlteradoEm = DateTime.Now;
            entidade.AlteradoPor = Utils.UsuarioLogado;

            // The bus collection is non-null here: Validar requires lstOnibus to have items, and
            // that list box is only filled from entidade.OnibusPacote.
            foreach (var op in entidade.OnibusPacote)
            {
                if (op.PoltronasOnibusPacote == null)
                {
                    op.PoltronasOnibusPacote = new List<model.PoltronaOnibusPacote>();
                }

                foreach (var pol in op.ModeloOnibus.PoltronasModelo)
                {
                    // Model positions of type ES, WC or GE get no seat record.
                    if (pol.Tipo == "ES" || pol.Tipo == "WC" || pol.Tipo == "GE")
                    {
                        continue;
                    }

                    // Seats that already have a record are skipped, so calling this again adds
                    // nothing. For example, a model with 44 positions, two of them WC and one ES,
                    // gets 41 records on the first save and none on the next.
                    if (op.PoltronasOnibusPacote.Exists(pop => pop.PoltronaModelo == pol))
                    {
                        continue;
                    }
                    model.PoltronaOnibusPacote p = new model.PoltronaOnibusPacote();
                    p.PoltronaModelo = pol;
                    p.OnibusPacote = op;
                    op.PoltronasOnibusPacote.Add(p);
                }
            }
        }

        /// <summary>
        /// The order matters. Validation runs first; then MontarEntidade; then the activation
        /// prompt; then the creator and editor are replaced by the user instances the context
        /// returns for the same Ids. Files are uploaded next, a new entity is added, SaveChanges
        /// runs, and finally the list is refreshed and the form closes.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Validar())
                {
                    return;
                }

                MontarEntidade();

                // The confirmation comes after MontarEntidade, so cancelling here leaves the
                // entity already updated from the controls.
                if (entidade.Status == "Ativo" && Utils.Confirm("Você selecionou o status 'Ativo' para este pacote\r\nIsso significa que ele já vai aparecer para a equipe de vendas.\r\nDeseja realmente ativá-lo?") == false)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                // First throws if no user has that Id; the catch below reports it, and nothing has
                // been saved at that point.
                entidade.CriadoPor = Utils.GetContext().Users.Where(u => u.Id == entidade.CriadoPor.Id).First();
                entidade.AlteradoPor = Utils.GetContext().Users.Where(u => u.Id == entidade.AlteradoPor.Id).First();

                // A file is uploaded only when it carries data. A file that shows only a Key is
                // not sent again.
                if (entidade.ProgramacaoPDF != null && entidade.ProgramacaoPDF.Dados != null)
                {
                    Utils.SaveFileAmazon(entidade.ProgramacaoPDF);
                }
                if (entidade.ProgramacaoImg != null && entidade.ProgramacaoImg.Dados != null)
                {
                    Utils.SaveFileAmazon(entidade.ProgramacaoImg);
                }

                // Id 0 marks an entity not yet in the database. Existing entities are assumed to
                // be tracked already, so SaveChanges alone writes their changes.
                if (entidade.Id == 0)
                {
                    Utils.GetContext().Pacotes.Add(entidade);
                }
                Utils.GetContext().SaveChanges();

                Utils.Info("Salvo com sucesso!");

                Cursor.Current = Cursors.Default;
                if (lista != null)
                {
                    lista.Refresh();
                }
                salvo = true;
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                // The cursor is reset here as well, so early returns and exceptions also restore
                // it.
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnAddEmbarque_Click(object sender, EventArgs e)
        {
            // The helper form receives the departure date as currently shown in the picker, not
            // the value stored on the entity.
            new AddLocalEmbarqueForm(new model.LocalEmbarque(), this, dtpPartida.Value).ShowDialog();
        }

        /// <summary>
        /// An embarkation point with Id greater than 0 cannot be removed once any sale in the
        /// database references it. Points not yet saved (Id 0) are removed without a query.
        /// </summary>
        private void btnRmvEmbarque_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstLocaisEmbarque.SelectedItem == null)
                {
                    Utils.Alert("Selecione o local de embarque a excluir.");
                    return;
                }
                else if (!Utils.Confirm("Deseja realmente excluir?")) return;

                Cursor.Current = Cursors.WaitCursor;
                model.LocalEmbarque remover = (model.LocalEmbarque)lstLocaisEmbarque.SelectedItem;
                if (remover.Id > 0)
                {
                    // The query runs against every sale in the context, not only this package's
                    // sales.
                    if (Utils.GetContext().Vendas.Where(v => v.LocalEmbarquePassageiros.Id == remover.Id).Count() > 0)
                    {
                        Cursor.Current = Cursors.Default;
                        Utils.Alert("Não é possível excluir um local de embarque que já foi utilizado em vendas.");
                        return;
                    }
                }
                // The point is removed from the entity collection, and the list box is rebuilt
                // from it afterwards.
                entidade.LocaisEmbarque.Remove(remover);

                AtualizaLocaisEmbarque();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao excluir local de embarque.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Appends without checking for duplicates; callers can use
        /// JaPossuiOnibusPacoteIdentificacao first. The list box is fully rebuilt and the bus
        /// figures are recalculated.
        /// </summary>
        public void AddOnibusPacote(model.OnibusPacote op)
        {
            if (entidade.OnibusPacote == null)
            {
                entidade.OnibusPacote = new List<model.OnibusPacote>();
            }

            entidade.OnibusPacote.Add(op);

            lstOnibus.Items.Clear();
            lstOnibus.Items.AddRange(entidade.OnibusPacote.ToArray());

            AtualizaDadosOnibus();
        }

        /// <summary>
        /// The identification is compared with string equality, which is exact and case-sensitive.
        /// A package without buses reports no match.
        /// </summary>
        public bool JaPossuiOnibusPacoteIdentificacao(string idf)
        {
            if (entidade.OnibusPacote == null)
            {
                return false;
            }
            return entidade.OnibusPacote.Where(op => op.Identificacao == idf).Count() > 0;
        }

        /// <summary>
        /// OrganizaMenus is re-run on every tab change, so the button states always follow the
        /// entity's current Id.
        /// </summary>
        private void tabPacote_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                OrganizaMenus();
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

        private void OrganizaMenus()
        {
            // Migrating buses is only enabled for a package that already has a database Id.
            btnMigrarOnibus.Enabled = entidade.Id > 0;
        }

        /// <summary>
        /// An accommodation already in the collection, by Contains, is not added again, so calling
        /// this after editing one only re-sorts and rebinds. The list is sorted by entry date;
        /// List.Sort is unstable, so accommodations with equal dates may swap places.
        /// </summary>
        public void AddAcomodacao(model.Acomodacao acom)
        {
            if (entidade.Acomodacoes == null)
            {
                entidade.Acomodacoes = new List<model.Acomodacao>();
            }
            if (entidade.Acomodacoes.Contains(acom) == false)
            {
                entidade.Acomodacoes.Add(acom);
            }
            entidade.Acomodacoes.Sort((a, b) => a.DataEntrada.CompareTo(b.DataEntrada));
            AtualizaAcomodacao();
        }

        /// <summary>
        /// After rebinding, MostrarQuartos runs so the room grids follow the accommodation grid's
        /// current row.
        /// </summary>
        private void AtualizaAcomodacao()
        {
            dgvAcomodacoes.Bind(entidade.Acomodacoes);
            Telas.OrganizarColunas(dgvAcomodacoes, model.Acomodacao.Exibir);
            MostrarQuartos();
        }

        /// <summary>
        /// Shows the rooms and room types of the current accommodation row, or of the first
        /// selected row when there is no current row. With neither, it returns and leaves the room
        /// grids showing what they held before.
        /// </summary>
        private void MostrarQuartos()
        {
            model.Acomodacao acom;
            if (dgvAcomodacoes.CurrentRow != null)
            {
                acom = (model.Acomodacao)dgvAcomodacoes.CurrentRow.DataBoundItem;
            }
            else if (dgvAcomodacoes.SelectedRows.Count > 0)
            {
                acom = (model.Acomodacao)dgvAcomodacoes.SelectedRows[0].DataBoundItem;
            } 
            else
            {
                return;
            }
            if (acom.Quartos != null)
            {
                dgvQuartos.Bind(acom.Quartos.ToList());
                Telas.OrganizarColunas(dgvQuartos, model.Quarto.Exibir);
            }
            else
            {
                // When an accommodation has no rooms, a list holding one empty string is bound, so
                // the grid shows a placeholder row instead of the previous accommodation's rooms.
                dgvQuartos.Bind(new List<string>() { "" });
            }

            if (acom.TiposQuartos != null)
            {
                dgvTiposQuarto.Bind(acom.TiposQuartos.ToList());
                Telas.OrganizarColunas(dgvTiposQuarto, model.TipoQuarto.Exibir);
            }
            else
            {
                // Room types use the same one-empty-string placeholder when the accommodation has
                // none.
                dgvTiposQuarto.Bind(new List<string>() { "" });
            }
        }
    }
}
