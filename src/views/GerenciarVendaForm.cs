/*
 * Shows a confirmed sale in three read-only grids and routes every change through the one shared
 * data context from Utils. The seat and room buttons open dialogs that receive this form and call
 * back AlteraPoltrona or AlteraQuarto, which save the context and rebuild only the grid affected.
 * The voucher, pedido and protocol buttons all go through Documento, which generates the file,
 * attaches it to the sale, saves and opens it. Closing the form reverts the context and refreshes
 * the calling list.
 */
using JalveNor.model;
using System.Data;

namespace JalveNor.views
{
    // A confirmed sale: passengers, seats, rooms and receivables; change seat or room; voucher, pedido and cancellation protocol.
    public partial class GerenciarVendaForm : Form
    {
        private Venda entidade;
        private VendaList parentForm;
        /// <summary>
        /// Holds the Passagem and QuartoPax objects behind the text table shown in dgvAcom; both
        /// tables are filled in the same loops, so a row or column index in one points to the same
        /// passenger and lodging in the other.
        /// </summary>
        private DataTable acomodacoes;

        public GerenciarVendaForm(Venda venda, VendaList parent)
        {
            entidade = venda;
            parentForm = parent;
            InitializeComponent();
            // Must come after InitializeComponent, which creates toolStrip; an inactive sale gets
            // no seat or room changes and no documents.
            toolStrip.Enabled = entidade.Ativo;
            Utils.ApplyToAllTextBoxes(this);
        }

        private void GerenciarVendaForm_Load(object sender, EventArgs e)
        {
            txtContratante.Text = entidade.DocumentoCliente + " " + entidade.NomeCliente;
            txtPacote.Text = entidade.TituloPacote;
            OrganizarPassageiros();
            OrganizarAcomodacao();
            dgvPagamentos.Bind(entidade.ContasReceber);
            Telas.OrganizarColunas(dgvPagamentos, ContaReceber.ExibirVendaGerenciamento);
        }

        private void OrganizarPassageiros()
        {
            dgvPassageiros.Bind(entidade.Passagens);
            Telas.OrganizarColunas(dgvPassageiros, Passagem.ExibirVendaGerenciamento);
        }

        // One row per passenger, one column per lodging of the package, as in GerenciarReservaForm.
        private void OrganizarAcomodacao()
        {
            acomodacoes = new DataTable();
            DataTable acomTexto = new DataTable();
            acomodacoes.Columns.Add("Passageiro", typeof(Passagem));
            acomTexto.Columns.Add("Passageiro", typeof(string));
            foreach (Acomodacao acom in entidade.Pacote.Acomodacoes)
            {
                // Columns are keyed by lodging title, and DataTable rejects a duplicate column
                // name, so two lodgings with the same title in one package would throw here.
                acomodacoes.Columns.Add(acom.Titulo, typeof(QuartoPax));
                acomTexto.Columns.Add(acom.Titulo, typeof(string));
            }
            foreach (Passagem pass in entidade.Passagens)
            {
                DataRow row = acomodacoes.NewRow();
                DataRow rowTexto = acomTexto.NewRow();
                row["Passageiro"] = pass;
                rowTexto["Passageiro"] = pass.NomePassageiro;
                foreach (Acomodacao acom in entidade.Pacote.Acomodacoes)
                {
                    // Quartos may be null; the first room belonging to this lodging wins. For
                    // example, a passenger with a room only in lodging A gets its number under A
                    // and "MARCAR" under B, or "Colo" if a lap child.
                    QuartoPax qp = pass.Quartos?.FirstOrDefault(q => q.Quarto.Acomodacao == acom);
                    row[acom.Titulo] = qp;
                    rowTexto[acom.Titulo] = qp != null ? qp.Quarto.Numero : (pass.IsCriancaDeColo ? "Colo" : "MARCAR");
                }
                acomodacoes.Rows.Add(row);
                acomTexto.Rows.Add(rowTexto);
            }
            dgvAcom.DataSource = acomTexto;
        }

        private void btnAlterarAssento_Click(object sender, EventArgs e)
        {
            if (dgvPassageiros.CurrentRow == null)
            {
                Utils.Alert("Selecione um item.");
                return;
            }
            Passagem pass = (Passagem)dgvPassageiros.CurrentRow.DataBoundItem;
            if (pass.IsCriancaDeColo)
            {
                Utils.Alert("Não é possível marcar poltrona para criança de colo.");
                return;
            }
            new TrocarPoltronaForm(pass, this).ShowDialog();
        }

        private void btnAlterarQuarto_Click(object sender, EventArgs e)
        {
            DataGridViewCell cela = dgvAcom.CurrentCell;
            // Column 0 is the passenger name, which has no room behind it.
            if (cela == null || cela.ColumnIndex == 0)
            {
                return;
            }
            // The grid may be sorted, so the visible row index is not trusted; the clicked row is
            // mapped back to its position in the text table, which is also its position in
            // acomodacoes.
            int linha = ((DataTable)dgvAcom.DataSource).Rows.IndexOf(((DataRowView)cela.OwningRow.DataBoundItem).Row);
            // A cell with no room holds no QuartoPax and fails this type test.
            if (!(acomodacoes.Rows[linha][cela.ColumnIndex] is QuartoPax qp))
            {
                Utils.Alert("Não há quarto designado para este passageiro nesta hospedagem.");
                return;
            }
            new TrocarQuartoPaxForm(qp, this).ShowDialog();
        }

        public void AlteraPoltrona(Passagem pass)
        {
            try
            {
                // Saves whatever the dialog changed in the shared context before the grid is
                // rebuilt from the updated entities.
                Utils.GetContext().SaveChanges();
                OrganizarPassageiros();
                Utils.Info("Poltrona alterada com sucesso.");
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao alterar poltrona." + "\r\n" + ex.Message);
            }
        }

        public void AlteraQuarto(QuartoPax novo)
        {
            try
            {
                Utils.GetContext().SaveChanges();
                OrganizarAcomodacao();
                Utils.Info("Quarto alterado com sucesso.");
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao alterar quarto." + "\r\n" + ex.Message);
            }
        }

        // Makes the document, keeps it on the sale (and in the bucket) and opens it.
        private void Documento(Func<Venda, Anexo> gerar, Action<Anexo> guardar)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Anexo doc = gerar(entidade);
                // A generator that returns no Key gets a name built from the sale Id and is
                // uploaded here before being attached.
                if (doc.Key == null)
                {
                    doc.Key = "Protocolo_cancelamento_" + entidade.Id + ".docx";
                    Utils.SaveFileAmazon(doc);
                }
                guardar(doc);
                // Saving after guardar makes the attachment and, for the protocol, the
                // cancellations persist in one call; if it throws, the catch shows the error and
                // the changes stay pending until closing runs RevertContext.
                Utils.GetContext().SaveChanges();
                Utils.ViewFile(doc);
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao gerar documento.\r\n" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnVoucher_Click(object sender, EventArgs e) => Documento(HelperVenda.GerarVoucher, a => entidade.Voucher = a);

        private void btnPedido_Click(object sender, EventArgs e) => Documento(HelperVenda.GerarPedidoVenda, a => entidade.PedidoVenda = a);

        // Cancels the sale the protocol documents: what was received becomes a vale for the client, the rest is cancelled.
        private void btnProtocolo_Click(object sender, EventArgs e)
        {
            if (!Utils.Confirm("Deseja realmente cancelar esta venda?")) return;
            // Example: paid receivables of 100, one of 50 paid but cancelled and one of 200 unpaid
            // give recebido = 100.
            decimal recebido = entidade.ContasReceber.Where(cr => cr.Cancelada == false && cr.Paga == true).Sum(cr => cr.ValorRecebido);
            // The null check lets a retry after a failed protocol reuse the vale already saved
            // instead of creating a second one.
            if (recebido > 0 && entidade.ValeCancelamento == null)
            {
                // the protocol names the vale's number: it is saved first (and kept if the protocol then fails)
                entidade.ValeCancelamento = new Vale { Cliente = entidade.Cliente, Valor = recebido, Data = DateTime.Now, UserGerador = Utils.UsuarioLogado, Ativo = true, Guid = Guid.NewGuid() };
                Utils.GetContext().SaveChanges();
            }
            Documento(HelperVenda.GerarProtocoloCancelamento, a =>
            {
                entidade.ProtocoloCancelamento = a;
                // Only unpaid receivables are cancelled; paid ones stay, their value being covered
                // by the vale.
                entidade.ContasReceber.Where(cr => cr.Cancelada == false && cr.Paga == false).ToList().ForEach(cr => cr.Cancelada = true);
                entidade.Ativo = false;
            });
        }

        private void GerenciarVendaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Discards any change not saved, such as one left by a failed save, before the list
            // reloads.
            Utils.RevertContext();
            parentForm?.Refresh();
        }
    }
}
