using JalveNor.model;
using JalveNor.reporter;

namespace JalveNor.views;

public partial class ValeList : Form, ILista
{
    /// <summary>
    /// InitializeComponent must run first, so that the text boxes exist when
    /// Utils.ApplyToAllTextBoxes goes over the form.
    /// </summary>
    public ValeList()
    {
        InitializeComponent();
        Utils.ApplyToAllTextBoxes(this);
    }

    /// <summary>
    /// Holds the last query result in grid order. Header sorting reorders this list rather than the
    /// query, so the next Refresh drops any sort.
    /// </summary>
    private List<Vale> items = new();
    /// <summary>
    /// Receives the picked Vale in btnSelecionar_Click. It must be set whenever SelectionMode is
    /// true.
    /// </summary>
    public ISelector? ReturnFunction;


    /// <summary>
    /// Write-only. True shows Selecionar and disables Inserir and Cancelar. False hides Selecionar
    /// and enables both buttons again.
    /// </summary>
    public bool SelectionMode
    {
        set
        {
            btnSelecionar.Visible = value;
            btnNovo.Enabled = !value;
            btnExcluir.Enabled = !value;
        }
    }

    public void Refresh()
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;
            // Both date bounds compare only the date part and include the end day. With start and
            // end both set to today, only today's vales are listed.
            var baseQuery = Utils.GetContext().Vales.Where(v => v.Data.Date >= dtpInicio.Value.Date && v.Data.Date <= dtpFim.Value.Date);
            // Disponível means active and unused, Utilizado means active and used, and Cancelado
            // means inactive whatever Usado holds. Any other text leaves only the date and client
            // filters.
            if (cmbStatus.Text != "Todos")
            {
                if (cmbStatus.Text == "Disponível") baseQuery = baseQuery.Where(c => c.Ativo && !c.Usado);
                else if (cmbStatus.Text == "Utilizado") baseQuery = baseQuery.Where(c => c.Ativo && c.Usado);
                else if (cmbStatus.Text == "Cancelado") baseQuery = baseQuery.Where(c => c.Ativo == false);
            }

            if (txtCliente.TextLength > 0)
            {
                // The text is copied into a local variable, so the query captures a string instead
                // of reading the control.
                var nome = txtCliente.Text;
                baseQuery = baseQuery.Where(v => v.Cliente.Nome.Contains(nome));
            }

            // Runs the query and replaces items. The grid then binds the new list, and the columns
            // are arranged through Vale.Exibir.
            items = baseQuery.ToList();

            dgv.Bind(items, true);
            Telas.OrganizarColunas(dgv, Vale.Exibir, true);
        }
        catch (Exception ex)
        {
            Utils.Erro("Falha ao executar operação." + "\r" + ex.Message);
        }
        finally
        {
            Cursor.Current = Cursors.Default;
        }
    }

    private void MasterList_Load(object sender, EventArgs e)
    {
        // Profiles other than Financeiro and Administrador cannot insert vales.
        if (Utils.UsuarioLogado.Perfil != "Financeiro" &&
            Utils.UsuarioLogado.Perfil != "Administrador") btnNovo.Enabled = false;

        // Refresh compares cmbStatus.Text, so the status must be set before the first load.
        cmbStatus.Text = "Todos";
        btnAtualizar_Click_1(null, null);
    }


    private void btnAtualizar_Click_1(object? sender, EventArgs? e)
    {
        try
        {
            // Clears the client filter and sets both dates to today. Null sender and args are
            // passed from Load, and the handler ignores them.
            txtCliente.Text = string.Empty;
            dtpInicio.Value = DateTime.Now;
            dtpFim.Value = DateTime.Now;
            Refresh();
        }
        catch (Exception ex)
        {
            Utils.Erro("Falha ao executar operação." + "\r" + ex.Message);
        }
    }

    private void btnFiltrar_Click(object sender, EventArgs e)
    {
        Refresh();
    }

    private void btnExcluir_Click(object sender, EventArgs e)
    {
        try
        {
            Vale obj;
            // Takes the current row first, then the first selected row. If neither exists, it
            // warns and stops.
            if (dgv.CurrentRow is not null)
                obj = (Vale)dgv.CurrentRow.DataBoundItem;
            else if (dgv.SelectedRows.Count > 0)
                obj = (Vale)dgv.SelectedRows[0].DataBoundItem;
            else
            {
                Utils.Alert("Selecione um item na lista.");
                return;
            }

            // Confirmation is asked before the permission check, so a user can confirm and still
            // be refused.
            if (!Utils.Confirm("Deseja realmente cancelar o vale?"))
                return;
            Cursor.Current = Cursors.WaitCursor;

            // Allowed for Financeiro, Administrador, or the user whose Id matches the vale's
            // UserGerador.
            if (Utils.UsuarioLogado.Perfil == "Financeiro" ||
                Utils.UsuarioLogado.Perfil == "Administrador" || Utils.UsuarioLogado.Id == obj.UserGerador.Id)
            {
                // An inactive vale matches the Cancelado filter from then on.
                obj.Ativo = false;

                Utils.GetContext().SaveChanges();

                Refresh();
            }
            else
            {
                Utils.Erro(
                    "O vale só pode ser cancelado por quem o gerou ou por alguém do financeiro/administração.");
                Cursor.Current = Cursors.Default;
            }
        }
        catch (Exception ex)
        {
            Utils.Erro("Falha ao executar operação." + "\r" + ex.Message);
        }
        finally
        {
            Cursor.Current = Cursors.Default;
        }
    }

    private void btnNovo_Click(object sender, EventArgs e)
    {
        new ValeForm(new Vale(), this).ShowDialog();
    }

    private void toolStripButton1_Click(object sender, EventArgs e)
    {
        try
        {
            Vale obj;

            if (dgv.CurrentRow is not null)
                obj = (Vale)dgv.CurrentRow.DataBoundItem;
            else if (dgv.SelectedRows.Count > 0)
                obj = (Vale)dgv.SelectedRows[0].DataBoundItem;
            else
            {
                Utils.Alert("Selecione um item na lista.");
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // Cancelled or used vales cannot be printed.
            if (!obj.Ativo || obj.Usado)
            {
                Utils.Alert("Não é possível imprimir um vale cancelado ou utilizado.");
                Cursor.Current = Cursors.Default;
                return;
            }

            // Downloads the template named by the MODELO_VALE setting and writes it to the temp
            // folder as "vale" + Id + ".docx", for example vale42.docx for Id 42.
            var bytes =
                Utils.RetrieveFileAmazon(Utils.GetConfig("MODELO_VALE",
                    false));
            var key = "vale" + obj.Id + ".docx";
            var fileTemp = Path.Combine(Path.GetTempPath() + key);
            Utils.SaveLocalFile(bytes, fileTemp);

            // Each placeholder in the template is replaced with its value. An empty Obs prints
            // "Nada consta.".
            Dictionary<string, string> d = new()
            {
                { "<NRO>", obj.Id + "" },
                { "<NOMECLI>", obj.NomeCliente },
                { "<VALOR>", obj.ValorMoeda },
                { "<VALOREXTENSO>", Utils.EscreverValorPorExtenso(obj.Valor) },
                { "<DATAREGISTRO>", obj.Data.ToString("dd/MM/yyyy") },
                { "<OBS>", obj.Obs != "" ? obj.Obs : "Nada consta." },
                { "<DATA>", DateTime.Today.ToString("dd/MM/yyyy") }
            };

            var filePath = DocTools.GerarDocxPreenchido(fileTemp, d);

            // A Guid is created only when missing, so reprints reuse the same one. It is stamped
            // into the <GUID> placeholder and stored on the Anexo.
            obj.Guid ??= Guid.NewGuid();
            filePath = DocTools.AssinarArquivo(filePath, "<GUID>", "" + obj.Guid);

            // Records who signed the document, when, and the bytes of the final filled-in file.
            var anexo = new Anexo();
            anexo.DataAssinatura = DateTime.Now;
            anexo.UserAssinatura = Utils.UsuarioLogado;
            anexo.Guid = obj.Guid;
            anexo.Key = key;
            anexo.Dados = File.ReadAllBytes(filePath);

            // The Anexo is added to the context and uploaded, then the changes are saved.
            Utils.GetContext().Anexos.Add(anexo);
            Utils.SaveFileAmazon(anexo);
            Utils.GetContext().SaveChanges();

            Utils.ViewFile(filePath);

            Cursor.Current = Cursors.Default;
        }
        catch (Exception ex)
        {
            Cursor.Current = Cursors.Default;
            Utils.Erro("Falha ao executar operação." + "\r" + ex.Message);
        }
    }

    private void btnSelecionar_Click(object sender, EventArgs e)
    {
        try
        {
            Vale obj;
            if (dgv.CurrentRow is not null)
                obj = (Vale)dgv.CurrentRow.DataBoundItem;
            else if (dgv.SelectedRows.Count > 0)
                obj = (Vale)dgv.SelectedRows[0].DataBoundItem;
            else
            {
                Utils.Alert("Selecione um item na lista.");
                return;
            }

            // ReturnFunction is used here without a null check, so it must be set in selection
            // mode.
            ReturnFunction.Selecionar(obj);
            Close();
        }
        catch (Exception ex)
        {
            Utils.Erro("Falha ao executar operação." + "\r" + ex.Message);
        }
    }

    private void dgv_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        // A double-click acts only in selection mode.
        if (btnSelecionar.Visible) btnSelecionar_Click(null, null);
    }

    private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        try
        {
            // Guesses the current order by comparing the column's values in the first and last
            // items, then sorts the other way. For example, dates 01/03 first and 05/03 last count
            // as ascending, so the list is sorted descending. Equal values count as descending and
            // give an ascending sort.
            if (items.Count > 1)
            {
                var ordemCrescente = true;
                if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime))
                {
                    var data1 = (DateTime)Utils.ObterValorPropriedade(items.First(),
                        dgv.Columns[e.ColumnIndex].DataPropertyName);
                    var data2 = (DateTime)Utils.ObterValorPropriedade(items.Last(),
                        dgv.Columns[e.ColumnIndex].DataPropertyName);
                    ordemCrescente = data1 < data2;
                }
                else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) ||
                         dgv.Columns[e.ColumnIndex].ValueType == typeof(int))
                {
                    var num1 = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                    var num2 = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                    ordemCrescente = Convert.ToDecimal(num1) < Convert.ToDecimal(num2);
                }
                else
                {
                    var txt1 = Utils.ObterValorPropriedade(items.First(),
                        dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                    var txt2 = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName)
                        .ToString();
                    if (txt1.Length > 2 && txt1.StartsWith("R$"))
                    {
                        // Currency text such as "R$ 1.234,56" loses the symbol and the thousands
                        // dots, and its comma becomes a point, giving 1234.56.
                        var val1 = decimal.Parse(txt1.Replace("R$", "").Trim().Replace(".", "").Replace(",", "."));
                        var val2 =
                            decimal.Parse(txt2.Replace("R$", "").Trim().Replace(".", "").Replace(",", "."));
                        ordemCrescente = val1 < val2;
                    }
                    else
                        ordemCrescente = string.Compare(txt1, txt2, StringComparison.OrdinalIgnoreCase) < 0;
                }

                // The sort itself uses the raw property values, not the parsed currency numbers.
                if (ordemCrescente)
                    items = items.OrderByDescending(c =>
                        Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                else
                    items = items.OrderBy(c =>
                        Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                dgv.Bind(items, true);
                Telas.OrganizarColunas(dgv, Vale.Exibir, true);
            }
        }
        catch (Exception)
        {
        }
    }

    private void btnEditar_Click(object sender, EventArgs e)
    {
        try
        {
            Vale obj;
            if (dgv.CurrentRow is not null)
                obj = (Vale)dgv.CurrentRow.DataBoundItem;
            else if (dgv.SelectedRows.Count > 0)
                obj = (Vale)dgv.SelectedRows[0].DataBoundItem;
            else
            {
                Utils.Alert("Selecione um item na lista.");
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Opens the form modally for the selected vale. The cursor is reset only after the
            // dialog closes.
            new ValeForm(obj, this).ShowDialog();
            Cursor.Current = Cursors.Default;
        }
        catch (Exception ex)
        {
            Cursor.Current = Cursors.Default;
            Utils.Erro("Falha ao executar operação." + "\r" + ex.Message);
        }
    }
}
