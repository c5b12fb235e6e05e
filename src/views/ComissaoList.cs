/*
 * Lists sales commissions in a grid filtered by date range, status, nature, internal or external
 * type, seller and package, and lets the user pay, cancel, reopen, edit, add, export and print
 * receipts for them. The constructor fills the filter combos, and Load resets the filters and runs
 * the first query. Pay, cancel and reopen change the current row's Comissao, save through
 * Utils.GetContext() and call Refresh to requery. The private items list holds the last query
 * result and is shared by the grid, the totals, column sorting and both exports. Profiles
 * containing "VENDAS" get the toolbar disabled and the seller filter locked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using JalveNor.model;
using System.Linq;

namespace JalveNor.views
{
    /// <summary>
    /// Implements ILista, so other forms can hold this list as that interface; ComissaoForm
    /// receives it when a commission is added.
    /// </summary>
    public class ComissaoList : Form, ILista
    {
        /// <summary>
        /// Result of the last Refresh, or of the last header sort; the grid, the count and sum
        /// boxes and the Excel and PDF exports all read from it.
        /// </summary>
        private List<Comissao> items = new List<Comissao>();

        public IContainer components = null;
        public DataGridView dgv;
        private GroupBox groupFiltros;
        public ToolStrip toolStrip;

        private ToolStripButton btnAdd;
        private ToolStripButton btnRecibo;
        private ToolStripButton btnLiquidar;
        private DateTimePicker dtpFim;
        private Label label9;
        private DateTimePicker dtpInicio;
        private Label label3;
        private ComboBox cmbStatus;
        private Label label26;
        private Label label1;
        private Button btnFiltrar;
        private ToolStripSeparator toolStripSeparator1;
        public ToolStripButton btnAtualizar;
        private ComboBox cmbVendedor;
        private ComboBox cmbPacote;
        private Label label2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnExcel;
        private ToolStripButton btnPdf;
        private ToolStripButton btnCancelar;
        private ToolStripButton btnReabrir;
        private ComboBox cmbInternaExterna;
        private Label label4;
        private ComboBox cmbNatureza;
        private Label label5;
        private Label label6;
        private TextBox txtContagem;
        private TextBox txtSoma;
        private Label label7;
        private TextBox txtTotalVendas;
        private Label label8;
        private ToolStripButton btnTrocarValorComissao;
        /// <summary>
        /// The setter discards any value, so setting this through ILista has no effect on this
        /// list.
        /// </summary>
        public bool SelectionMode { set { } }

        /// <summary>
        /// The order matters: the combos must be loaded before the security block can pick the
        /// logged-in user in the seller combo and lock it.
        /// </summary>
        public ComissaoList()
        {
            InitializeComponent();

            // Connection failures inside this call show an error and close the form.
            CarregarCombos();

            // Segurança
            if (Utils.UsuarioLogado.Perfil.ToUpper().Contains("VENDAS"))
            {
                toolStrip.Enabled = false;
                cmbVendedor.SelectedItem = Utils.UsuarioLogado;
                cmbVendedor.Enabled = false;
            }

            Utils.ApplyToAllTextBoxes(this);
        }


        private void CarregarCombos()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The type index is set first because CarregarComboVendedor reads
                // cmbInternaExterna.Text; setting it also raises SelectedIndexChanged, which
                // reloads sellers while the combo is enabled.
                if (cmbInternaExterna.SelectedIndex < 0)
                {
                    cmbInternaExterna.SelectedIndex = 0;
                }
                if (cmbNatureza.SelectedIndex < 0)
                {
                    cmbNatureza.SelectedIndex = 0;
                }
                CarregarComboVendedor();

                // Carregar Pacotes

                List<Pacote> ps = new List<Pacote>();

                // The placeholder is an unsaved Pacote whose only set field is Titulo; it sits at
                // index 0 so the combo starts on it.
                Pacote ts = new Pacote();
                ts.Titulo = "Todos";

                ps.Add(ts);

                // Packages are shown in descending title order after the placeholder.
                List<Pacote> pacotes = Utils.GetContext().Pacotes.OrderByDescending(p => p.Titulo).ToList();

                ps.AddRange(pacotes);


                cmbPacote.DataSource = ps;
                cmbPacote.DisplayMember = "TituloCombo";

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha na conexão do banco de dados.\r" + ex.Message);

                // Closing here means a failed load never leaves the form open with empty combos.
                this.Close();
            }
        }


        void CarregarComboVendedor ()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Carregar Vendedores
                List<User> vs = new List<User>();

                User t = new User();
                t.Nome = "Todos";

                vs.Add(t);

                var users = Utils.GetContext().Users.Where(u => u.Ativo);

                if (cmbInternaExterna.Text == "Internas")
                {
                    users = users.Where(v => v.Perfil == "Vendas");
                }
                else if (cmbInternaExterna.Text == "Externas")
                {
                    users = users.Where(v => v.Perfil == "Vendas Externo");
                }
                else
                {
                    users = users.Where(v => v.Perfil.Contains("Vendas"));
                }

                List<User> vendedores = users.OrderBy(u => u.Nome).ToList();

                vs.AddRange(vendedores);


                // Replacing the data source drops the previous selection, so a seller chosen
                // before the type changed is lost.
                cmbVendedor.DataSource = vs;


                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha na conexão do banco de dados.\r" + ex.Message);

                this.Close();
            }
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Builds one query from the filter controls, materializes it into items, rebinds the grid
        /// and fills the count and sum boxes. Each filter is added only when its combo is not on
        /// its "all" choice, and nothing hits the database until ToList.
        /// </summary>
        public void Refresh()
        {
            try
            {

                Cursor.Current = Cursors.WaitCursor;

                // Only the date parts are compared, so both ends are inclusive whole days; with
                // start and end on the same day, every commission of that day matches whatever its
                // time.
                var selecao = Utils.GetContext().Comissoes.Where(c => c.Data.Date >= dtpInicio.Value.Date && c.Data.Date <= dtpFim.Value.Date);

                if (cmbStatus.Text != "Todos")
                {
                    selecao = selecao.Where(c => c.Status == cmbStatus.Text);
                }

                if (cmbNatureza.Text == "Venda")
                {
                    selecao = selecao.Where(c => !c.Meta);
                }
                if (cmbNatureza.Text == "Meta")
                {
                    selecao = selecao.Where(c => c.Meta);
                }
                if (cmbVendedor.Text != "Todos")
                {
                    // The seller and package filters compare Ids of the selected combo entries.
                    selecao = selecao.Where(c => c.Vendedor.Id == ((User)cmbVendedor.SelectedItem).Id);
                }
                if (cmbPacote.Text != "Todos")
                {
                    selecao = selecao.Where(c => c.Venda.Pacote.Id == ((Pacote)cmbPacote.SelectedItem).Id);
                }
                if (cmbInternaExterna.Text == "Internas")
                {
                    selecao = selecao.Where(c => !c.Externa);
                }
                if (cmbInternaExterna.Text == "Externas")
                {
                    selecao = selecao.Where(c => c.Externa);
                }

                items = selecao.ToList();

                dgv.Bind(items, true);

                Telas.OrganizarColunas(dgv, Comissao.Exibir, true, false);

                int contagem = items.Count;
                decimal soma = items.Sum(c => c.Valor);

                txtSoma.Text = Utils.FormatarMoeda(soma);
                txtContagem.Text = contagem.ToString();


            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                // The cursor is reset in finally so a failed query does not leave the wait cursor
                // showing.
                Cursor.Current = Cursors.Default;
            }
        }

        private void MasterList_Load(object sender, EventArgs e)
        {

            // Segurança
            if (Utils.UsuarioLogado.Perfil.ToUpper().Contains("VENDAS"))
            {
                toolStrip.Enabled = false;
                cmbVendedor.SelectedItem = Utils.UsuarioLogado;
                cmbVendedor.Enabled = false;
            }

            btnAtualizar_Click_1(null, null);
        }

        /// <summary>
        /// Seller reload is skipped while the combo is disabled, which keeps a locked sales user's
        /// own entry in place.
        /// </summary>
        private void cmbInternaExterna_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbVendedor.Enabled)
                CarregarComboVendedor();
        }

        private void btnAtualizar_Click_1(object sender, EventArgs e)
        {
            cmbNatureza.Text = "Todos";
            // Changing this text can raise SelectedIndexChanged and reload the seller list before
            // the seller text is reset below.
            cmbInternaExterna.Text = "Todos";
            if (cmbVendedor.Enabled)
                cmbVendedor.Text = "Todos";
            cmbStatus.Text = "Todos";
            cmbPacote.Text = "Todos";


            dtpInicio.Value = DateTime.Now;
            dtpFim.Value = DateTime.Now;

            Refresh();
        }

        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Marks the selected commission as paid after confirmation; commissions already "Paga" are
        /// refused, while "Pendente" and "Cancelada" ones can both be paid.
        /// </summary>
        private void btnLiquidar_Click(object sender, EventArgs e)
        {
            try
            {
                Comissao com = null;
                // With MultiSelect off and full-row selection, CurrentRow is normally the selected
                // row; SelectedRows[0] is only a second source for the same item.
                if (dgv.CurrentRow != null)
                {
                    com = (Comissao)dgv.CurrentRow.DataBoundItem;
                }
                else if (dgv.SelectedRows.Count > 0)
                {
                    com = (Comissao)dgv.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                if (com.Status == "Paga")
                {
                    Utils.Alert("Comissão já paga.");
                    return;
                }
                if (!Utils.Confirm("Confirma o pagamento dessa comissão?"))
                {
                    return;
                }


                Cursor.Current = Cursors.WaitCursor;

                // The entity from the grid is changed in place and saved through the shared
                // context, then Refresh requeries so the filters apply to the new status.
                com.Status = "Paga";
                Utils.GetContext().SaveChanges();

                Cursor.Current = Cursors.Default;

                Refresh();


            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }

        }

        /// <summary>
        /// Opens the entry form modally for a new, empty Comissao and passes this list as the
        /// second argument; the using declaration disposes the form once ShowDialog returns.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Comissao c = new Comissao();

            using var f = new ComissaoForm(c, this);
            f.ShowDialog();
        }

        /// <summary>
        /// Builds an HTML receipt for a paid commission, converts it to a PDF file and opens it;
        /// other statuses are refused.
        /// </summary>
        private void btnRecibo_Click(object sender, EventArgs e)
        {
            try
            {
                Comissao com = null;
                if (dgv.CurrentRow != null)
                {
                    com = (Comissao)dgv.CurrentRow.DataBoundItem;
                }
                else if (dgv.SelectedRows.Count > 0)
                {
                    com = (Comissao)dgv.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                if (com.Status!="Paga")
                {
                    Utils.Alert("A comissão precisa estar paga.");
                    return;
                }

                               
                Cursor.Current = Cursors.WaitCursor;


                // The receipt takes the company name and city from configuration, the amount both
                // formatted and written out in words, the commission Id and sale title, the notes
                // or "Nada consta." when they are empty or null, and today's date as dd/MM/yyyy.
                string html = @"
                                <!DOCTYPE html>
                                <html lang='pt-BR'>
                                <head>
                                    <meta charset='UTF-8'>
                                    <meta name='viewport' content='width=device-width, initial-scale=1.0'>
                                    <title>Recibo</title>
                                    <style>
                                        body {
                                            font-family: Arial, sans-serif;
                                            margin: 20px;
                                        }
                                        .recibo {
                                            border: 1px solid #000;
                                            padding: 20px;
                                            max-width: 600px;
                                            margin: 0 auto;
                                        }
                                        .recibo h1 {
                                            text-align: center;
                                        }
                                        .recibo p {
                                            line-height: 1.6;
                                        }
                                        .recibo .assinatura {
                                            margin-top: 50px;
                                        }
                                    </style>
                                </head>
                                <body>
                                    <div class='recibo'>
                                        <h1>RECIBO</h1>
                                        <p>Recebi de <strong>" + Utils.GetConfig("RAZAO_SOCIAL") + "</strong> a quantia de <strong>" + Utils.FormatarMoeda(com.Valor) + "</strong> (" + Utils.EscreverValorPorExtenso(com.Valor) + "), referente à Comissão da venda " + com.Id + "- " + System.Net.WebUtility.HtmlEncode(com.VendaTitulo) + ".</p>" +
                                        "<p>Observações: " + System.Net.WebUtility.HtmlEncode(com.Obs?.Length > 0 ? com.Obs : "Nada consta.") + "</p>" +
                                        "<p>" + Utils.GetConfig("END_CIDADE") + "-" + Utils.GetConfig("END_UF") + ", " + DateTime.Today.ToString("dd/MM/yyyy") + "</p>" +
                                        @"
                                        <div class='assinatura'>
                                            <p>Assinatura do recebedor: ______________________________</p>
                                        </div>
                                    </div>
                                </body>
                                </html>
                                ";


                // HTML2PDFFile returns the file path that ViewFile then opens.
                Utils.ViewFile(HTMLReports.HTML2PDFFile(html, true));

            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao gerar recibo.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Exports items in their current order, including any header sort, with the columns named
        /// in Comissao.Exibir, then opens the saved file.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {

            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Planilha Excel|*.xls";
                sfd.Title = "Exportar como planilha";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    ExportTools.ExportToExcel(items.Cast<object>().ToList(), Comissao.Exibir.ToArray(), sfd.FileName);

                    Utils.ViewFile(sfd.FileName);
                }

            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao exportar.\r\n" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Same as the Excel export but writes a PDF titled "COMISSÕES"; cancelling the save dialog
        /// writes nothing.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {

            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Documento PDF|*.pdf";
                sfd.Title = "Exportar como PDF";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    ExportTools.GeneratePDF(items.Cast<object>().ToList(), Comissao.Exibir.ToArray(), "COMISSÕES", sfd.FileName, true);

                    Utils.ViewFile(sfd.FileName);
                }

            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao exportar.\r\n" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancels the selected commission after confirmation and a required justification, and
        /// appends an audit note to Obs; already cancelled ones are refused, while paid ones can
        /// still be cancelled.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {

            try
            {
                Comissao c = null;
                if (dgv.CurrentRow != null)
                {
                    c = (Comissao)dgv.CurrentRow.DataBoundItem;
                }
                else if (dgv.SelectedRows.Count > 0)
                {
                    c = (Comissao)dgv.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                if (c.Status == "Cancelada")
                {
                    Utils.Alert("Comissão já cancelada.");
                    return;
                }
                if (!Utils.Confirm("Confirma o cancelamento dessa comissão?"))
                {
                    return;
                }

                string obs = Telas.ShowInputDialog("Justifique:");
                // An empty justification aborts the action, leaving the status unchanged.
                if (obs.Length <= 0)
                {
                    Utils.Alert("Prrencha a justificativa.");
                    return;
                }

                

                Cursor.Current = Cursors.WaitCursor;
                // The note records date and time, the logged-in user's name and the justification
                // in one line.
                string evento = "Cancelada em " + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + " por " + Utils.UsuarioLogado.Nome + " Justificativa: " + obs;


                // Notes are joined with ", " only when Obs already has text: Obs "A" becomes "A,
                // Cancelada em ...", while a null or empty Obs becomes just the new note.
                c.Obs = c.Obs + (c.Obs?.Length > 0 ? ", " : "") + evento;
                c.Status = "Cancelada";
                Utils.GetContext().SaveChanges();

                Cursor.Current = Cursors.Default;

                Refresh();


            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }

        }

        /// <summary>
        /// Returns any non-pending commission, whether paid or cancelled, to "Pendente", with the
        /// same confirmation, justification and audit note as cancelling.
        /// </summary>
        private void btnReabrir_Click(object sender, EventArgs e)
        {

            try
            {
                Comissao c = null;
                if (dgv.CurrentRow != null)
                {
                    c = (Comissao)dgv.CurrentRow.DataBoundItem;
                }
                else if (dgv.SelectedRows.Count > 0)
                {
                    c = (Comissao)dgv.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                if (c.Status == "Pendente")
                {
                    Utils.Alert("Comissão já está pendente.");
                    return;
                }
                if (!Utils.Confirm("Confirma a reabertura dessa comissão?"))
                {
                    return;
                }

                string obs = Telas.ShowInputDialog("Justifique:");
                if (obs.Length <= 0)
                {
                    Utils.Alert("Prrencha a justificativa.");
                    return;
                }


                Cursor.Current = Cursors.WaitCursor;
                string evento = "Reaberta em " + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + " por " + Utils.UsuarioLogado.Nome + " Justificativa: " + obs;


                c.Obs = c.Obs + (c.Obs?.Length > 0 ? ", " : "") + evento;
                c.Status = "Pendente";
                Utils.GetContext().SaveChanges();

                Cursor.Current = Cursors.Default;

                Refresh();


            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }

        }

        /// <summary>
        /// Sorts items by the clicked column and toggles direction. It compares the column's values
        /// on the first and last rows: if first is less than last, the list counts as ascending and
        /// is sorted descending, otherwise ascending.
        /// </summary>
        private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Ordena as comissões por coluna clicada
                if (items.Count > 1)
                {
                    bool ascendente = true;

                    // Dates and numbers are compared by value; other columns are read as strings.
                    if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime))
                    {
                        DateTime inicio = (DateTime)Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        DateTime fim = (DateTime)Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        ascendente = inicio < fim;
                    }
                    else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) || dgv.Columns[e.ColumnIndex].ValueType == typeof(int))
                    {
                        decimal inicio = Convert.ToDecimal(Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        decimal fim = Convert.ToDecimal(Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        ascendente = inicio < fim;
                    }
                    else
                    {
                        string inicio = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                        string fim = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();

                        if (inicio.Length > 2 && inicio.StartsWith("R$"))
                        {

                            // Money text is turned into a plain number before comparing: "R$
                            // 1.234,56" loses "R$", is trimmed, drops the thousands dot and swaps
                            // the comma, giving "1234.56".
                            decimal inicioNum = decimal.Parse(inicio.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            decimal fimNum = decimal.Parse(fim.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());

                            ascendente = inicioNum < fimNum;
                        }
                        else
                        {
                            // Case-insensitive ordinal comparison, so "abc" and "ABC" count as
                            // equal and the next sort is ascending.
                            ascendente = string.Compare(inicio, fim, StringComparison.OrdinalIgnoreCase) < 0;
                        }
                    }

                    if (ascendente)
                    {
                        // Sorting uses the raw property values, not the parsed numbers from above;
                        // those only choose the direction.
                        items = items.OrderByDescending(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }
                    else
                    {
                        items = items.OrderBy(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }

                    // Rebinding resets the grid, so the column layout must be applied again after
                    // it.
                    dgv.Bind(items, true);

                    Telas.OrganizarColunas(dgv, Comissao.Exibir, true, false);
                }
            }
            catch (Exception)
            {

            }


        }

        /// <summary>
        /// Opens the value dialog for a pending commission; paid and cancelled ones are refused.
        /// Refresh runs once the dialog closes, whether or not the value changed.
        /// </summary>
        private void btnTrocarValorComissao_Click(object sender, EventArgs e)
        {

            try
            {
                Comissao c = null;
                if (dgv.CurrentRow != null)
                {
                    c = (Comissao)dgv.CurrentRow.DataBoundItem;
                }
                else if (dgv.SelectedRows.Count > 0)
                {
                    c = (Comissao)dgv.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }
                if (c.Status == "Paga")
                {
                    Utils.Alert("Não é possível alterar o valor de uma comissão já paga.");
                    return;
                }
                if (c.Status == "Cancelada")
                {
                    Utils.Alert("Não é possível alterar o valor de uma comissão cancelada.");
                    return;
                }

                new TrocarValorComissaoForm(c).ShowDialog();

                Refresh();

            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro(ex);
            }

        }

        /// <summary>
        /// Disposes the designer components container, if any, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events: the grid is read-only with
        /// single full-row selection and sorts on header click, the type combo reloads sellers on
        /// change, Filtrar runs Refresh, Atualizar resets the filters, and Load runs
        /// MasterList_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ComissaoList));
            dgv = new DataGridView();
            groupFiltros = new GroupBox();
            cmbNatureza = new ComboBox();
            label5 = new Label();
            cmbInternaExterna = new ComboBox();
            label4 = new Label();
            cmbPacote = new ComboBox();
            label2 = new Label();
            cmbVendedor = new ComboBox();
            btnFiltrar = new Button();
            label1 = new Label();
            cmbStatus = new ComboBox();
            label26 = new Label();
            dtpFim = new DateTimePicker();
            label9 = new Label();
            dtpInicio = new DateTimePicker();
            label3 = new Label();
            toolStrip = new ToolStrip();
            btnAdd = new ToolStripButton();
            btnLiquidar = new ToolStripButton();
            btnTrocarValorComissao = new ToolStripButton();
            btnCancelar = new ToolStripButton();
            btnReabrir = new ToolStripButton();
            btnRecibo = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            btnAtualizar = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            btnExcel = new ToolStripButton();
            btnPdf = new ToolStripButton();
            label6 = new Label();
            txtContagem = new TextBox();
            txtSoma = new TextBox();
            label7 = new Label();
            txtTotalVendas = new TextBox();
            label8 = new Label();
            ((ISupportInitialize)dgv).BeginInit();
            groupFiltros.SuspendLayout();
            toolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // dgv
            // 
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Location = new Point(12, 151);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new Size(1041, 292);
            dgv.TabIndex = 1;
            dgv.ColumnHeaderMouseClick += dgv_ColumnHeaderMouseClick;
            // 
            // groupFiltros
            // 
            groupFiltros.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupFiltros.Controls.Add(cmbNatureza);
            groupFiltros.Controls.Add(label5);
            groupFiltros.Controls.Add(cmbInternaExterna);
            groupFiltros.Controls.Add(label4);
            groupFiltros.Controls.Add(cmbPacote);
            groupFiltros.Controls.Add(label2);
            groupFiltros.Controls.Add(cmbVendedor);
            groupFiltros.Controls.Add(btnFiltrar);
            groupFiltros.Controls.Add(label1);
            groupFiltros.Controls.Add(cmbStatus);
            groupFiltros.Controls.Add(label26);
            groupFiltros.Controls.Add(dtpFim);
            groupFiltros.Controls.Add(label9);
            groupFiltros.Controls.Add(dtpInicio);
            groupFiltros.Controls.Add(label3);
            groupFiltros.Location = new Point(12, 28);
            groupFiltros.Name = "groupFiltros";
            groupFiltros.Size = new Size(1041, 117);
            groupFiltros.TabIndex = 126;
            groupFiltros.TabStop = false;
            groupFiltros.Text = "Filtros";
            // 
            // cmbNatureza
            // 
            cmbNatureza.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbNatureza.FormattingEnabled = true;
            cmbNatureza.Items.AddRange(new object[] { "Todos", "Venda", "Meta" });
            cmbNatureza.Location = new Point(300, 37);
            cmbNatureza.Name = "cmbNatureza";
            cmbNatureza.Size = new Size(128, 23);
            cmbNatureza.TabIndex = 63;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(300, 18);
            label5.Name = "label5";
            label5.Size = new Size(54, 15);
            label5.TabIndex = 64;
            label5.Text = "Natureza";
            // 
            // cmbInternaExterna
            // 
            cmbInternaExterna.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbInternaExterna.FormattingEnabled = true;
            cmbInternaExterna.Items.AddRange(new object[] { "Todos", "Internas", "Externas" });
            cmbInternaExterna.Location = new Point(434, 36);
            cmbInternaExterna.Name = "cmbInternaExterna";
            cmbInternaExterna.Size = new Size(122, 23);
            cmbInternaExterna.TabIndex = 61;
            cmbInternaExterna.SelectedIndexChanged += cmbInternaExterna_SelectedIndexChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(434, 17);
            label4.Name = "label4";
            label4.Size = new Size(30, 15);
            label4.TabIndex = 62;
            label4.Text = "Tipo";
            // 
            // cmbPacote
            // 
            cmbPacote.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmbPacote.DisplayMember = "TituloCombo";
            cmbPacote.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPacote.FormattingEnabled = true;
            cmbPacote.Location = new Point(115, 85);
            cmbPacote.Name = "cmbPacote";
            cmbPacote.Size = new Size(920, 23);
            cmbPacote.TabIndex = 60;
            cmbPacote.ValueMember = "Id";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(115, 66);
            label2.Name = "label2";
            label2.Size = new Size(43, 15);
            label2.TabIndex = 59;
            label2.Text = "Pacote";
            // 
            // cmbVendedor
            // 
            cmbVendedor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmbVendedor.DisplayMember = "Nome";
            cmbVendedor.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbVendedor.FormattingEnabled = true;
            cmbVendedor.Location = new Point(562, 36);
            cmbVendedor.Name = "cmbVendedor";
            cmbVendedor.Size = new Size(401, 23);
            cmbVendedor.TabIndex = 58;
            cmbVendedor.ValueMember = "Id";
            // 
            // btnFiltrar
            // 
            btnFiltrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFiltrar.Image = JalveNor.Properties.Resources.zoom;
            btnFiltrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnFiltrar.Location = new Point(969, 34);
            btnFiltrar.Name = "btnFiltrar";
            btnFiltrar.Size = new Size(66, 25);
            btnFiltrar.TabIndex = 57;
            btnFiltrar.Text = "Filtrar";
            btnFiltrar.TextAlign = ContentAlignment.MiddleRight;
            btnFiltrar.UseVisualStyleBackColor = true;
            btnFiltrar.Click += btnFiltrar_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(562, 17);
            label1.Name = "label1";
            label1.Size = new Size(57, 15);
            label1.TabIndex = 56;
            label1.Text = "Vendedor";
            // 
            // cmbStatus
            // 
            cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStatus.FormattingEnabled = true;
            cmbStatus.Items.AddRange(new object[] { "Todos", "Pendente", "Paga", "Cancelada" });
            cmbStatus.Location = new Point(115, 37);
            cmbStatus.Name = "cmbStatus";
            cmbStatus.Size = new Size(179, 23);
            cmbStatus.TabIndex = 53;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new Point(115, 18);
            label26.Name = "label26";
            label26.Size = new Size(39, 15);
            label26.TabIndex = 54;
            label26.Text = "Status";
            // 
            // dtpFim
            // 
            dtpFim.Format = DateTimePickerFormat.Short;
            dtpFim.Location = new Point(11, 85);
            dtpFim.Name = "dtpFim";
            dtpFim.Size = new Size(98, 23);
            dtpFim.TabIndex = 14;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(11, 66);
            label9.Name = "label9";
            label9.Size = new Size(74, 15);
            label9.TabIndex = 15;
            label9.Text = "Intervalo fim";
            // 
            // dtpInicio
            // 
            dtpInicio.Format = DateTimePickerFormat.Short;
            dtpInicio.Location = new Point(11, 37);
            dtpInicio.Name = "dtpInicio";
            dtpInicio.Size = new Size(98, 23);
            dtpInicio.TabIndex = 13;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(11, 18);
            label3.Name = "label3";
            label3.Size = new Size(85, 15);
            label3.TabIndex = 12;
            label3.Text = "Intervalo início";
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new ToolStripItem[] { btnAdd, btnLiquidar, btnTrocarValorComissao, btnCancelar, btnReabrir, btnRecibo, toolStripSeparator1, btnAtualizar, toolStripSeparator2, btnExcel, btnPdf });
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new Size(1065, 25);
            toolStrip.TabIndex = 127;
            toolStrip.Text = "toolStrip";
            // 
            // btnAdd
            // 
            btnAdd.Image = JalveNor.Properties.Resources.add;
            btnAdd.ImageTransparentColor = Color.Magenta;
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(155, 22);
            btnAdd.Text = "Adicionar manualmente";
            btnAdd.Click += btnAdd_Click;
            // 
            // btnLiquidar
            // 
            btnLiquidar.Image = JalveNor.Properties.Resources.accept;
            btnLiquidar.ImageTransparentColor = Color.Magenta;
            btnLiquidar.Name = "btnLiquidar";
            btnLiquidar.Size = new Size(127, 22);
            btnLiquidar.Text = "Marcar como paga";
            btnLiquidar.Click += btnLiquidar_Click;
            // 
            // btnTrocarValorComissao
            // 
            btnTrocarValorComissao.Image = JalveNor.Properties.Resources.pencil;
            btnTrocarValorComissao.ImageTransparentColor = Color.Magenta;
            btnTrocarValorComissao.Name = "btnTrocarValorComissao";
            btnTrocarValorComissao.Size = new Size(57, 22);
            btnTrocarValorComissao.Text = "Editar";
            btnTrocarValorComissao.Click += btnTrocarValorComissao_Click;
            // 
            // btnCancelar
            // 
            btnCancelar.Image = JalveNor.Properties.Resources.delete;
            btnCancelar.ImageTransparentColor = Color.Magenta;
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(73, 22);
            btnCancelar.Text = "Cancelar";
            btnCancelar.Click += btnCancelar_Click;
            // 
            // btnReabrir
            // 
            btnReabrir.Image = JalveNor.Properties.Resources.arrow_undo;
            btnReabrir.ImageTransparentColor = Color.Magenta;
            btnReabrir.Name = "btnReabrir";
            btnReabrir.Size = new Size(64, 22);
            btnReabrir.Text = "Reabrir";
            btnReabrir.Click += btnReabrir_Click;
            // 
            // btnRecibo
            // 
            btnRecibo.Image = JalveNor.Properties.Resources.page_white_text;
            btnRecibo.ImageTransparentColor = Color.Magenta;
            btnRecibo.Name = "btnRecibo";
            btnRecibo.Size = new Size(94, 22);
            btnRecibo.Text = "Emitir recibo";
            btnRecibo.Click += btnRecibo_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // btnAtualizar
            // 
            btnAtualizar.Image = (Image)resources.GetObject("btnAtualizar.Image");
            btnAtualizar.ImageTransparentColor = Color.Magenta;
            btnAtualizar.Name = "btnAtualizar";
            btnAtualizar.Size = new Size(73, 22);
            btnAtualizar.Text = "Atualizar";
            btnAtualizar.Click += btnAtualizar_Click_1;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            // 
            // btnExcel
            // 
            btnExcel.Image = JalveNor.Properties.Resources.page_white_excel;
            btnExcel.ImageTransparentColor = Color.Magenta;
            btnExcel.Name = "btnExcel";
            btnExcel.Size = new Size(85, 22);
            btnExcel.Text = "Gerar Excel";
            btnExcel.Click += btnExcel_Click;
            // 
            // btnPdf
            // 
            btnPdf.Image = JalveNor.Properties.Resources.page_white_acrobat;
            btnPdf.ImageTransparentColor = Color.Magenta;
            btnPdf.Name = "btnPdf";
            btnPdf.Size = new Size(79, 22);
            btnPdf.Text = "Gerar PDF";
            btnPdf.Click += btnPdf_Click;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Location = new Point(12, 456);
            label6.Name = "label6";
            label6.Size = new Size(63, 15);
            label6.TabIndex = 128;
            label6.Text = "Contagem";
            // 
            // txtContagem
            // 
            txtContagem.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtContagem.Enabled = false;
            txtContagem.Location = new Point(81, 452);
            txtContagem.Name = "txtContagem";
            txtContagem.Size = new Size(100, 23);
            txtContagem.TabIndex = 129;
            // 
            // txtSoma
            // 
            txtSoma.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtSoma.Enabled = false;
            txtSoma.Location = new Point(283, 452);
            txtSoma.Name = "txtSoma";
            txtSoma.Size = new Size(100, 23);
            txtSoma.TabIndex = 131;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Location = new Point(240, 456);
            label7.Name = "label7";
            label7.Size = new Size(37, 15);
            label7.TabIndex = 130;
            label7.Text = "Soma";
            // 
            // txtTotalVendas
            // 
            txtTotalVendas.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtTotalVendas.Enabled = false;
            txtTotalVendas.Location = new Point(953, 452);
            txtTotalVendas.Name = "txtTotalVendas";
            txtTotalVendas.Size = new Size(100, 23);
            txtTotalVendas.TabIndex = 133;
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Location = new Point(827, 456);
            label8.Name = "label8";
            label8.Size = new Size(120, 15);
            label8.TabIndex = 132;
            label8.Text = "Valor total em vendas";
            // 
            // ComissaoList
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1065, 479);
            Controls.Add(txtTotalVendas);
            Controls.Add(label8);
            Controls.Add(txtSoma);
            Controls.Add(label7);
            Controls.Add(txtContagem);
            Controls.Add(label6);
            Controls.Add(toolStrip);
            Controls.Add(groupFiltros);
            Controls.Add(dgv);
            Name = "ComissaoList";
            ShowIcon = false;
            Text = "Comissões";
            Load += MasterList_Load;
            ((ISupportInitialize)dgv).EndInit();
            groupFiltros.ResumeLayout(false);
            groupFiltros.PerformLayout();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
