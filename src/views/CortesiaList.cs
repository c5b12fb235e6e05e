using JalveNor.model;
using JalveNor.Properties;

namespace JalveNor.views;

public partial class CortesiaList : Form, ILista
{
    /// <summary>
    /// Holds the last query result; header sorting reorders this list in memory and rebinds it
    /// instead of querying again.
    /// </summary>
    private List<ContaReceber> items;
    public ISelector ReturnFunction;

    public CortesiaList()
    {
        InitializeComponent();

        try
        {
            Cursor.Current = Cursors.WaitCursor;

            var lista = new List<Pacote>();
            var p = new Pacote();
            p.Titulo = "Todos";
            lista.Add(p);

            // Cancelled packages are left out and the rest are ordered with the latest departure
            // first.
            var pacotes = (from g in Utils.GetContext().Pacotes
                where g.Status != "Cancelado"
                orderby g.DataPartida descending
                select g).ToList();
            lista.AddRange(pacotes);

            cmbPacote.DataSource = lista;
            Utils.ApplyToAllTextBoxes(this);
        }
        catch (Exception ex)
        {
            Utils.Erro("Falha ao carregar dados de pacotes.\r" + ex.Message);
        }
        finally
        {
            Cursor.Current = Cursors.Default;
        }
    }

    public bool SelectionMode
    {
        set { }
    }

    public void Refresh()
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;

            // The date bounds are inclusive and compare dates only, so with both pickers on today
            // only items due today match, whatever the time of day.
            var registros = from v in Utils.GetContext().ContasReceber
                where v.Cortesia && v.DataVencimento.Date >= dtpInicio.Value.Date &&
                      v.DataVencimento.Date <= dtpFim.Value.Date && v.Venda.Ativo
                select v;

            if (cmbPacote.Text != "Todos") registros = registros.Where(v => v.Venda.Pacote == (Pacote)cmbPacote.SelectedItem);
            if (txtCliente.TextLength > 0)
            {
                // Copied into a local so the query captures the string value instead of reading
                // the textbox.
                var nome = txtCliente.Text;
                registros = registros.Where(v => v.Venda.Cliente.Nome.Contains(nome));
            }

            // The query runs here; everything before this only composes it.
            items = registros.ToList();

            dgv.Bind(items);
            Telas.OrganizarColunas(dgv, ContaReceber.ExibirCortesias);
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
        btnAtualizar_Click_1(null, null);
    }

    private void btnAtualizar_Click_1(object sender, EventArgs e)
    {
        try
        {
            txtCliente.Text = string.Empty;
            cmbPacote.Text = "Todos";

            // With both pickers set to now, the first view shows only courtesies due today.
            dtpInicio.Value = DateTime.Now;
            dtpFim.Value = DateTime.Now;

            Refresh();
        }
        catch (Exception ex)
        {
            Utils.Erro("Falha ao executar operação.\r" + ex.Message);
        }
    }


    private void btnFiltrar_Click(object sender, EventArgs e)
    {
        Refresh();
    }

    private void btnInfo_Click(object sender, EventArgs e)
    {
        try
        {
            ContaReceber c;

            // Uses the current row first and falls back to the first selected row when there is no
            // current row.
            if (dgv.CurrentRow != null)
                c = (ContaReceber)dgv.CurrentRow.DataBoundItem;
            else if (dgv.SelectedRows.Count > 0)
                c = (ContaReceber)dgv.SelectedRows[0].DataBoundItem;
            else
            {
                Utils.Alert("Selecione um item.");
                return;
            }

            var s = $"Pagamento número {c.Id} da venda número {c.Venda.Cod}\r\n";
            s += "Cliente: " + c.NomeCliente + "\r\n";
            s += "Vendedor responsável: " + c.NomeVendedor + "\r\n";
            // Only when the sale has more than one commission does it list the sellers of every
            // commission whose upper-cased status is not CANCELADA.
            if (c.Venda.Comissoes != null && c.Venda.Comissoes.Count > 1)
                s += "Outros vendedores: " + string.Join(", ", c.Venda.Comissoes.Where(c => c.Status.ToUpper() != "CANCELADA").Select(c => c.VendedorNome)) + "\r\n";
            s += "Pacote: " + c.TituloPacote + "\r\n";
            s += "Valor da Cortesia: " + c.ValorCobradoDinheiro + "\r\n";
            s += "Data de Lançamento: " + c.DataLancamento.ToString("dd/MM/yyyy") + "\r\n";
            s += "Referência: " + c.Referencia + "\r\n";
            if (c.AutorizacaoCortesia != null) s += "Cortesia autorizada por: " + c.AutorizacaoCortesia.GeradorNome + "\r\n";
            if (c.Vale != null) s += "Cortesia por vale númerro: " + c.Vale.Id + "\r\n";
            s += "Observações: " + c.Obs + "\r\n";

            Utils.Info(s);
        }
        catch (Exception ex)
        {
            Utils.Erro("Falha ao executar operação.\r" + ex.Message);
        }
    }

    /// <summary>
    /// Picks the direction by comparing the first and last items. If the first is smaller, the list
    /// looks ascending and is re-sorted descending; otherwise it is sorted ascending. For example,
    /// dates 01/03 first and 10/03 last produce descending order.
    /// </summary>
    private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        try
        {
            // With fewer than two rows there is nothing to reorder.
            if (items.Count > 1)
            {
                var asc = true;
                if (dgv.Columns[e.ColumnIndex].ValueType == typeof(DateTime))
                {
                    var a = (DateTime)Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                    var b = (DateTime)Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName);
                    asc = a < b;
                }
                else if (dgv.Columns[e.ColumnIndex].ValueType == typeof(decimal) || dgv.Columns[e.ColumnIndex].ValueType == typeof(int))
                {
                    var a = Convert.ToDecimal(Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                    var b = Convert.ToDecimal(Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName));
                    asc = a < b;
                }
                else
                {
                    var a = Utils.ObterValorPropriedade(items.First(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();
                    var b = Utils.ObterValorPropriedade(items.Last(), dgv.Columns[e.ColumnIndex].DataPropertyName).ToString();

                    if (a.Length > 2 && a.StartsWith("R$"))
                    {
                        // Currency text such as "R$ 1.234,56" becomes "1234.56" by removing the
                        // symbol and thousands dots and turning the decimal comma into a dot.
                        var aa = decimal.Parse(a.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                        var bb = decimal.Parse(b.Replace("R$", "").Trim().Replace(".", "").Replace(",", ".").Trim());
                        asc = aa < bb;
                    }
                    else
                    {
                        asc = string.Compare(a, b, StringComparison.OrdinalIgnoreCase) < 0;
                    }
                }

                // Sorts on the raw property values from ObterValorPropriedade, not on the
                // converted values used to choose the direction.
                if (asc)
                    items = items.OrderByDescending(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();
                else
                    items = items.OrderBy(c => Utils.ObterValorPropriedade(c, dgv.Columns[e.ColumnIndex].DataPropertyName)).ToList();

                dgv.Bind(items);
                // Columns are laid out again because rebinding the grid resets them.
                Telas.OrganizarColunas(dgv, ContaReceber.ExibirCortesias);
            }
        }
        catch (Exception)
        {
        }
    }
}
