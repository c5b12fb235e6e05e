namespace JalveNor.views
{
    using JalveNor.model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Grid screen over ComissaoOrganizacao records, with a filter box above and a toolbar of
    /// actions.
    /// </summary>
    public class ComissaoOrganizacaoList : Form, ILista
    {
        /// <summary>
        /// Result of the last successful Refresh. Header-click sorting replaces it with a reordered
        /// copy, and the Excel and PDF exports read it, so exports follow the order currently
        /// shown.
        /// </summary>
        private System.Collections.Generic.List<JalveNor.model.ComissaoOrganizacao> items;
        public System.ComponentModel.IContainer components;
        public System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.GroupBox groupFiltros;
        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnRecibo;
        private System.Windows.Forms.ToolStripButton btnLiquidar;
        private System.Windows.Forms.DateTimePicker dtpFim;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpInicio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnFiltrar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton btnAtualizar;
        private System.Windows.Forms.ComboBox cmbOrganizador;
        private System.Windows.Forms.ComboBox cmbPacote;
        private System.Windows.Forms.Label label2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnExcel;
        private ToolStripButton btnPdf;
        private ToolStripButton btnCancelar;
        private ToolStripButton btnReabrir;

        /// <summary>
        /// Accepts and ignores any value, so this list behaves the same whatever mode a caller
        /// sets.
        /// </summary>
        public bool SelectionMode { set { } }

        /// <summary>
        /// Combos are filled before the profile check so that the logged-in user can be picked from
        /// the organizer list that was just bound.
        /// </summary>
        public ComissaoOrganizacaoList()
        {
            InitializeComponent();
            CarregarCombos();
            if (Utils.UsuarioLogado.Perfil == "Operacional")
            {
                // Operational users get the whole toolbar disabled and the organizer filter locked
                // to themselves, so they can only filter and view their own commissions.
                toolStrip1.Enabled = false;
                cmbOrganizador.SelectedItem = Utils.UsuarioLogado;
                cmbOrganizador.Enabled = false;
            }
            Utils.ApplyToAllTextBoxes(this);
        }

        private void CarregarCombos()
        {
            CarregarComboOrganizador();
            List<Pacote> opcoes = new List<Pacote>()
            {
                new Pacote()
                {
                    Titulo = "Todos"
                }
            };
            // Packages are listed by title in descending order, after the placeholder.
            List<Pacote> pacotes = Utils.GetContext().Pacotes.OrderByDescending(p => p.Titulo).ToList();
            opcoes.AddRange(pacotes);
            cmbPacote.DataSource = opcoes;
        }
        private void CarregarComboOrganizador()
        {
            List<User> opcoes = new List<User>()
            {
                new User()
                {
                    Nome = "Todos"
                }
            };
            List<User> organizadores = Utils.GetContext().Users.Where(u => u.Ativo).Where(v => v.Perfil == "Operacional").OrderBy(u => u.Nome).ToList();
            opcoes.AddRange(organizadores);
            cmbOrganizador.DataSource = opcoes;
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            this.Refresh();
        }

        public new void Refresh()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Both ends compare date parts only, so the range is inclusive. A record stamped
                // late in the evening of the end day still matches.
                IQueryable<ComissaoOrganizacao> qc = Utils.GetContext().ComissoesOrganizacao.Where(c => c.Data.Date >= dtpInicio.Value.Date && c.Data.Date <= dtpFim.Value.Date);

                if (cmbStatus.Text != "Todos")
                {
                    // Status is matched against the combo text, which comes from the fixed list
                    // "Pendente", "Paga" and "Cancelada".
                    qc = qc.Where(c => c.Status == cmbStatus.Text);
                }
                if (cmbOrganizador.Text != "Todos")
                {
                    // Compares the commission's organizer entity with the User object selected in
                    // the combo.
                    qc = qc.Where(c => c.Organizador == (User)cmbOrganizador.SelectedItem);
                }
                if (cmbPacote.Text != "Todos")
                {
                    qc = qc.Where(c => c.Pacote == (Pacote)cmbPacote.SelectedItem);
                }

                // The query runs here. If it throws, the catch shows the message and items keeps
                // its previous list.
                items = qc.ToList();

                dgv.Bind(items, true);
                // Re-applies the column layout from ComissaoOrganizacao.Exibir after every bind,
                // because binding regenerates the columns.
                Telas.OrganizarColunas(dgv, ComissaoOrganizacao.Exibir, true, false);
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Runs on form Load and uses the same reset path as the Atualizar toolbar button, so the
        /// first view shows today's commissions with all other filters cleared.
        /// </summary>
        private void MasterList_Load(object sender, EventArgs e)
        {
            btnAtualizar_Click_1(null, null);
        }

        /// <summary>
        /// Resets the filters and reloads. The organizer combo is left alone when it is disabled,
        /// which keeps an operational user's lock on their own name.
        /// </summary>
        private void btnAtualizar_Click_1(object sender, EventArgs e)
        {
            if (cmbOrganizador.Enabled)
                cmbOrganizador.Text = "Todos";
            cmbStatus.Text = "Todos";
            cmbPacote.Text = "Todos";
            // Start and end both become today, so after a reset only commissions dated today are
            // listed.
            dtpInicio.Value = DateTime.Now;
            dtpFim.Value = DateTime.Now;
            Refresh();
        }
                
        /// <summary>
        /// Re-runs the query with whatever filters are set, without resetting them.
        /// </summary>
        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Marks the selected commission as paid. It uses the current row first and falls back to
        /// the first selected row, and it alerts if neither exists.
        /// </summary>
        private void btnLiquidar_Click(object sender, EventArgs e)
        {
            try
            {
                ComissaoOrganizacao item;
                if (dgv.CurrentRow != null)
                {
                    item = (ComissaoOrganizacao)dgv.CurrentRow.DataBoundItem;
                }
                else if (dgv.SelectedRows.Count > 0)
                {
                    item = (ComissaoOrganizacao)dgv.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                // Only an already paid commission is refused. Pendente and Cancelada both move
                // straight to Paga.
                if(item.Status == "Paga")
                {
                    Utils.Alert("Comissão já paga.");
                    return;
                }

                if (!Utils.Confirm("Confirma o pagamento dessa comissão?"))
                {
                    return;
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                item.Status = "Paga";
                // Persists the status change on the bound entity, then reloads the grid so the row
                // reflects the current filters.
                Utils.GetContext().SaveChanges();
                Refresh();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the creation form modally with a new ComissaoOrganizacao and this list instance.
        /// This handler does not reload after the dialog closes.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
           ComissaoOrganizacaoForm frm =  new ComissaoOrganizacaoForm(new ComissaoOrganizacao(), this);
            frm.ShowDialog();
        }

        /// <summary>
        /// Builds a one-page receipt for the selected commission, converts it to PDF and opens it.
        /// Row selection works the same way as in the status actions.
        /// </summary>
        private void btnRecibo_Click(object sender, EventArgs e)
        {
            try
            {
                ComissaoOrganizacao item;
                if (dgv.CurrentRow != null)
                {
                    item = (ComissaoOrganizacao)dgv.CurrentRow.DataBoundItem;
                }
                else if (dgv.SelectedRows.Count > 0)
                {
                    item = (ComissaoOrganizacao)dgv.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                // Receipts exist only for paid commissions. Pendente and Cancelada are both
                // rejected.
                if(item.Status != "Paga")
                {
                    Utils.Alert("A comissão precisa estar paga.");
                    return;
                }
                
                Cursor.Current = Cursors.WaitCursor;

                // Interpolated verbatim string, so the CSS braces are doubled to stay literal. The
                // package title and observations are HTML-encoded, while the configured company
                // name, city, state and the formatted amounts go in unencoded. Empty observations
                // print "Nada consta.".
                string html = $@"
                                <!DOCTYPE html>
                                <html lang='pt-BR'>
                                <head>
                                    <meta charset='UTF-8'>
                                    <meta name='viewport' content='width=device-width, initial-scale=1.0'>
                                    <title>Recibo</title>
                                    <style>
                                        body {{
                                            font-family: Arial, sans-serif;
                                            margin: 20px;
                                        }}
                                        .recibo {{
                                            border: 1px solid #000;
                                            padding: 20px;
                                            max-width: 600px;
                                            margin: 0 auto;
                                        }}
                                        .recibo h1 {{
                                            text-align: center;
                                        }}
                                        .recibo p {{
                                            line-height: 1.6;
                                        }}
                                        .recibo .assinatura {{
                                            margin-top: 50px;
                                        }}
                                    </style>
                                </head>
                                <body>
                                    <div class='recibo'>
                                        <h1>RECIBO</h1>
                                        <p>Recebi de <strong>{Utils.GetConfig("RAZAO_SOCIAL", false)}</strong> a quantia de <strong>{Utils.FormatarMoeda(item.Valor)}</strong> ({Utils.EscreverValorPorExtenso(item.Valor)}), referente à Comissão de organização do pacote {System.Net.WebUtility.HtmlEncode(item.PacoteTitulo)}.</p>
                                        <p>Observações: { System.Net.WebUtility.HtmlEncode(item.Obs.Length > 0 ? item.Obs : "Nada consta.")}</p>
                                        <p>{Utils.GetConfig("END_CIDADE", false)}-{Utils.GetConfig("END_UF", false)}, {DateTime.Today.ToString("dd/MM/yyyy")}</p>
                                        <div class='assinatura'>
                                            <p>Assinatura do recebedor: ______________________________</p>
                                        </div>
                                    </div>
                                </body>
                                </html>
                                ";

                // The PDF path returned by the converter is handed straight to the viewer.
                Utils.ViewFile(HTMLReports.HTML2PDFFile(html, true));
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao gerar recibo.\r" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Exports items with the Exibir columns to the file chosen by the user, then opens it.
        /// Cancelling the dialog does nothing.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Planilha Excel|*.xls";
                dlg.Title = "Exportar como planilha";
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ExportTools.ExportToExcel(items.Cast<object>().ToList(), ComissaoOrganizacao.Exibir.ToArray(), dlg.FileName);
                    Utils.ViewFile(dlg.FileName);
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

        private void btnPdf_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Documento PDF|*.pdf";
                dlg.Title = "Exportar como PDF";
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // Same export as Excel but as PDF, with a fixed report title.
                    ExportTools.GeneratePDF(items.Cast<object>().ToList(), ComissaoOrganizacao.Exibir.ToArray(), "COMISSÕES DE ORGANIZAÇÃO", dlg.FileName, true);

                    Utils.ViewFile(dlg.FileName);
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
        /// Cancels the selected commission after a confirmation and a mandatory justification. An
        /// empty justification stops the action before any change is made.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                ComissaoOrganizacao item;
                if (dgv.CurrentRow != null)
                {
                    item = (ComissaoOrganizacao)dgv.CurrentRow.DataBoundItem;
                }
                else if (dgv.SelectedRows.Count > 0)
                {
                    item = (ComissaoOrganizacao)dgv.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                // Only an already cancelled commission is refused, so a paid one can also be
                // cancelled.
                if (item.Status == "Cancelada")
                {
                    Utils.Alert("Comissão já cancelada.");
                    return;
                }

                if (!Utils.Confirm("Confirma o cancelamento dessa comissão?"))
                {
                    return;
                }

                string justificativa = Telas.ShowInputDialog("Justifique:");

                if (justificativa.Length <= 0)
                {
                    Utils.Alert("Prrencha a justificativa.");
                    return;
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Example: with Obs "x", the result is "x, Cancelada em <dd/MM/yyyy HH:mm> por
                // <user name> Justificativa: <text>". When Obs is empty, no ", " separator is
                // added, so the history builds up in one field.
                string evento = $"Cancelada em {DateTime.Now.ToString("dd/MM/yyyy HH:mm")} por {Utils.UsuarioLogado.Nome} Justificativa: {justificativa}";
                item.Obs = item.Obs + (item.Obs.Length > 0 ? ", " : "") + evento;
                item.Status = "Cancelada";
                Utils.GetContext().SaveChanges();
                Refresh();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the selected commission to Pendente from either Paga or Cancelada. It needs a
        /// confirmation and a justification, which is appended to Obs like a cancellation.
        /// </summary>
        private void btnReabrir_Click(object sender, EventArgs e)
        {
            try
            {
                ComissaoOrganizacao item;
                if (dgv.CurrentRow != null)
                {
                    item = (ComissaoOrganizacao)dgv.CurrentRow.DataBoundItem;
                }
                else if (dgv.SelectedRows.Count > 0)
                {
                    item = (ComissaoOrganizacao)dgv.SelectedRows[0].DataBoundItem;
                }
                else
                {
                    Utils.Alert("Selecione um item.");
                    return;
                }

                // Already pending commissions are refused, because reopening them would change
                // nothing.
                if (item.Status == "Pendente")
                {
                    Utils.Alert("Comissão já está pendente.");
                    return;
                }

                if (!Utils.Confirm("Confirma a reabertura dessa comissão?"))
                {
                    return;
                }

                string justificativa = Telas.ShowInputDialog("Justifique:");

                if (justificativa.Length <= 0)
                {
                    Utils.Alert("Prrencha a justificativa.");
                    return;
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                string evento = $"Reaberta em {DateTime.Now.ToString("dd/MM/yyyy HH:mm")} por {Utils.UsuarioLogado.Nome} Justificativa: {justificativa}";
                item.Obs = item.Obs + (item.Obs.Length > 0 ? ", " : "") + evento;
                item.Status = "Pendente";
                Utils.GetContext().SaveChanges();
                Refresh();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Sorts the in-memory list by the clicked column and flips direction on each click. It
        /// judges the current order by comparing only the first and last items. Example: first 10,
        /// last 20 looks ascending, so it sorts descending; the next click then sees 20 before 10
        /// and sorts ascending. Lists with 0 or 1 items are left unchanged.
        /// </summary>
        private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (items.Count > 1)
                {
                    bool ordemCrescente = true;

                    // Date columns compare the raw DateTime values, and decimal or int columns
                    // compare after converting both ends to decimal.
                    if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime))
                    {
                        DateTime first = (DateTime)Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        DateTime last = (DateTime)Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                        ordemCrescente = first < last;

                    }
                    else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) || dgv.Columns[e.ColumnIndex].ValueType == typeof(int))
                    {
                        decimal first = Convert.ToDecimal(Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        decimal last = Convert.ToDecimal(Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                        ordemCrescente = first < last;
                    }
                    else
                    {
                        var first = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                        var last = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                        // Text that starts with "R$" is treated as money. The prefix and the dots
                        // are stripped and the comma becomes a dot before parsing; any other text
                        // is compared ordinally, ignoring case.
                        if (first.Length > 2 && first.StartsWith("R$"))
                        {
                            decimal value1 = decimal.Parse(first.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            decimal value2 = decimal.Parse(last.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                            ordemCrescente = value1 < value2;

                        }
                        else
                        {
                            ordemCrescente = String.Compare(first, last, StringComparison.OrdinalIgnoreCase) < 0;
                        }
                    }

                    if (ordemCrescente)
                    {
                        // The detection above only chooses the direction; the sort itself orders
                        // by the raw property value with the default comparer.
                        items = items.OrderByDescending(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }
                    else
                    {
                        items = items.OrderBy(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                    }
                    // Rebinding rebuilds the columns, so the Exibir layout has to be applied
                    // again, just as in Refresh.
                    dgv.Bind(items, true);
                    Telas.OrganizarColunas(dgv, ComissaoOrganizacao.Exibir, true, false);

                }
            }
            catch (Exception)
            {
                //Sem tratamento necessário.
            }
        }

        /// <summary>
        /// Disposes the designer's component container when it exists, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ComissaoOrganizacaoList));
            this.dgv = new System.Windows.Forms.DataGridView();
            this.groupFiltros = new System.Windows.Forms.GroupBox();
            this.cmbPacote = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbOrganizador = new System.Windows.Forms.ComboBox();
            this.btnFiltrar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.dtpFim = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpInicio = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnLiquidar = new System.Windows.Forms.ToolStripButton();
            this.btnCancelar = new System.Windows.Forms.ToolStripButton();
            this.btnReabrir = new System.Windows.Forms.ToolStripButton();
            this.btnRecibo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAtualizar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExcel = new System.Windows.Forms.ToolStripButton();
            this.btnPdf = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.groupFiltros.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.dgv.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv.AutoSizeRowsMode = global::System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = global::System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new global::System.Drawing.Font("Segoe UI", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = global::System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.Location = new global::System.Drawing.Point(12, 113);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new global::System.Drawing.Size(929, 412);
            this.dgv.TabIndex = 1;
            this.dgv.ColumnHeaderMouseClick += new global::System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_ColumnHeaderMouseClick);
            // 
            // groupFiltros
            // 
            this.groupFiltros.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.groupFiltros.Controls.Add(this.cmbPacote);
            this.groupFiltros.Controls.Add(this.label2);
            this.groupFiltros.Controls.Add(this.cmbOrganizador);
            this.groupFiltros.Controls.Add(this.btnFiltrar);
            this.groupFiltros.Controls.Add(this.label1);
            this.groupFiltros.Controls.Add(this.cmbStatus);
            this.groupFiltros.Controls.Add(this.label26);
            this.groupFiltros.Controls.Add(this.dtpFim);
            this.groupFiltros.Controls.Add(this.label9);
            this.groupFiltros.Controls.Add(this.dtpInicio);
            this.groupFiltros.Controls.Add(this.label3);
            this.groupFiltros.Location = new global::System.Drawing.Point(12, 28);
            this.groupFiltros.Name = "groupFiltros";
            this.groupFiltros.Size = new global::System.Drawing.Size(929, 79);
            this.groupFiltros.TabIndex = 126;
            this.groupFiltros.TabStop = false;
            this.groupFiltros.Text = "Filtros";
            // 
            // cmbPacote
            // 
            this.cmbPacote.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.cmbPacote.DisplayMember = "TituloCombo";
            this.cmbPacote.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPacote.FormattingEnabled = true;
            this.cmbPacote.Location = new global::System.Drawing.Point(543, 47);
            this.cmbPacote.Name = "cmbPacote";
            this.cmbPacote.Size = new global::System.Drawing.Size(303, 23);
            this.cmbPacote.TabIndex = 60;
            this.cmbPacote.ValueMember = "Id";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new global::System.Drawing.Point(543, 28);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(43, 15);
            this.label2.TabIndex = 59;
            this.label2.Text = "Pacote";
            // 
            // cmbOrganizador
            // 
            this.cmbOrganizador.DisplayMember = "Nome";
            this.cmbOrganizador.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrganizador.FormattingEnabled = true;
            this.cmbOrganizador.Location = new global::System.Drawing.Point(361, 47);
            this.cmbOrganizador.Name = "cmbOrganizador";
            this.cmbOrganizador.Size = new global::System.Drawing.Size(176, 23);
            this.cmbOrganizador.TabIndex = 58;
            this.cmbOrganizador.ValueMember = "Id";
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            this.btnFiltrar.Image = global::JalveNor.Properties.Resources.zoom;
            this.btnFiltrar.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFiltrar.Location = new global::System.Drawing.Point(852, 46);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new global::System.Drawing.Size(66, 25);
            this.btnFiltrar.TabIndex = 57;
            this.btnFiltrar.Text = "Filtrar";
            this.btnFiltrar.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.btnFiltrar.UseVisualStyleBackColor = true;
            this.btnFiltrar.Click += new global::System.EventHandler(this.btnFiltrar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new global::System.Drawing.Point(361, 28);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(72, 15);
            this.label1.TabIndex = 56;
            this.label1.Text = "Organizador";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "Todos",
            "Pendente",
            "Paga",
            "Cancelada"});
            this.cmbStatus.Location = new global::System.Drawing.Point(219, 47);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new global::System.Drawing.Size(136, 23);
            this.cmbStatus.TabIndex = 53;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new global::System.Drawing.Point(219, 28);
            this.label26.Name = "label26";
            this.label26.Size = new global::System.Drawing.Size(39, 15);
            this.label26.TabIndex = 54;
            this.label26.Text = "Status";
            // 
            // dtpFim
            // 
            this.dtpFim.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFim.Location = new global::System.Drawing.Point(115, 47);
            this.dtpFim.Name = "dtpFim";
            this.dtpFim.Size = new global::System.Drawing.Size(98, 23);
            this.dtpFim.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new global::System.Drawing.Point(115, 28);
            this.label9.Name = "label9";
            this.label9.Size = new global::System.Drawing.Size(74, 15);
            this.label9.TabIndex = 15;
            this.label9.Text = "Intervalo fim";
            // 
            // dtpInicio
            // 
            this.dtpInicio.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicio.Location = new global::System.Drawing.Point(11, 47);
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.Size = new global::System.Drawing.Size(98, 23);
            this.dtpInicio.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new global::System.Drawing.Point(11, 28);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(85, 15);
            this.label3.TabIndex = 12;
            this.label3.Text = "Intervalo início";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnLiquidar,
            this.btnCancelar,
            this.btnReabrir,
            this.btnRecibo,
            this.toolStripSeparator1,
            this.btnAtualizar,
            this.toolStripSeparator2,
            this.btnExcel,
            this.btnPdf});
            this.toolStrip1.Location = new global::System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new global::System.Drawing.Size(953, 25);
            this.toolStrip1.TabIndex = 127;
            this.toolStrip1.Text = "toolStrip";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::JalveNor.Properties.Resources.add;
            this.btnAdd.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new global::System.Drawing.Size(191, 22);
            this.btnAdd.Text = "Gerar comissão de organização";
            this.btnAdd.Click += new global::System.EventHandler(this.btnAdd_Click);
            // 
            // btnLiquidar
            // 
            this.btnLiquidar.Image = global::JalveNor.Properties.Resources.accept;
            this.btnLiquidar.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.btnLiquidar.Name = "btnLiquidar";
            this.btnLiquidar.Size = new global::System.Drawing.Size(127, 22);
            this.btnLiquidar.Text = "Marcar como paga";
            this.btnLiquidar.Click += new global::System.EventHandler(this.btnLiquidar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = global::JalveNor.Properties.Resources.delete;
            this.btnCancelar.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new global::System.Drawing.Size(73, 22);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new global::System.EventHandler(this.btnCancelar_Click);
            // 
            // btnReabrir
            // 
            this.btnReabrir.Image = global::JalveNor.Properties.Resources.arrow_undo;
            this.btnReabrir.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.btnReabrir.Name = "btnReabrir";
            this.btnReabrir.Size = new global::System.Drawing.Size(64, 22);
            this.btnReabrir.Text = "Reabrir";
            this.btnReabrir.Click += new global::System.EventHandler(this.btnReabrir_Click);
            // 
            // btnRecibo
            // 
            this.btnRecibo.Image = global::JalveNor.Properties.Resources.page_white_text;
            this.btnRecibo.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.btnRecibo.Name = "btnRecibo";
            this.btnRecibo.Size = new global::System.Drawing.Size(94, 22);
            this.btnRecibo.Text = "Emitir recibo";
            this.btnRecibo.Click += new global::System.EventHandler(this.btnRecibo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new global::System.Drawing.Size(6, 25);
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Image = ((global::System.Drawing.Image)(resources.GetObject("btnAtualizar.Image")));
            this.btnAtualizar.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new global::System.Drawing.Size(73, 22);
            this.btnAtualizar.Text = "Atualizar";
            this.btnAtualizar.Click += new global::System.EventHandler(this.btnAtualizar_Click_1);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new global::System.Drawing.Size(6, 25);
            // 
            // btnExcel
            // 
            this.btnExcel.Image = global::JalveNor.Properties.Resources.page_white_excel;
            this.btnExcel.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new global::System.Drawing.Size(85, 22);
            this.btnExcel.Text = "Gerar Excel";
            this.btnExcel.Click += new global::System.EventHandler(this.btnExcel_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Image = global::JalveNor.Properties.Resources.page_white_acrobat;
            this.btnPdf.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new global::System.Drawing.Size(79, 22);
            this.btnPdf.Text = "Gerar PDF";
            this.btnPdf.Click += new global::System.EventHandler(this.btnPdf_Click);
            // 
            // ComissaoOrganizacaoList
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(953, 537);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupFiltros);
            this.Controls.Add(this.dgv);
            this.Name = "ComissaoOrganizacaoList";
            this.ShowIcon = false;
            this.Text = "Comissões por organização de pacotes";
            this.Load += new global::System.EventHandler(this.MasterList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.groupFiltros.ResumeLayout(false);
            this.groupFiltros.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
