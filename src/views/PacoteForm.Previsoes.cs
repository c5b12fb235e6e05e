/*
 * Handles the expense forecasts of the package being edited in this form. A grid shows them, with
 * buttons to add, edit, remove, authorize, send for review and turn a forecast into a real
 * expense, plus export to PDF or a spreadsheet. Each handler that changes the list or a status
 * calls CarregarPreviaDespesas afterwards to rebind the grid and refresh the total. Status is a
 * plain string: "Efetivada" blocks editing, removal, approval and review, and only an "Aprovada"
 * forecast can become "Efetivada".
 */
using System;
using JalveNor.model;
using System.Linq;
using System.Windows.Forms;

namespace JalveNor.views {
	partial class PacoteForm {

		/// <summary>
		/// Binds a new list copy on each call so added or removed items show up, then reselects the
		/// previous item by reference and writes the currency total. For example, values 100 and
		/// 50.5 give 150.50 in the current culture's format.
		/// </summary>
		private void CarregarPreviaDespesas() {
			if (entidade.PrevisaoDespesas == null) { entidade.PrevisaoDespesas = []; }
			// Mono enters the tab again when the focus goes from the grid to a button: keep the selected forecast current
			var atual = dgvPrevDesp.CurrentRow?.DataBoundItem;
			dgvPrevDesp.DataSource = entidade.PrevisaoDespesas.ToList();
			var linha = dgvPrevDesp.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.DataBoundItem == atual);
			// The first visible cell is used because WinForms refuses an invisible cell as the
			// current cell.
			if (linha != null) { dgvPrevDesp.CurrentCell = linha.Cells.Cast<DataGridViewCell>().First(c => c.Visible); }
			txtTotalPrevDesp.Text = entidade.PrevisaoDespesas.Sum(pd=> pd.Valor).ToString("C2");
		}

		private void btnAddPrevDesp_Click(object sender, EventArgs e) {
			try {
				PrevisaoDespesa pd = new() {
					Pacote = entidade
				};
				// The forecast joins the entity's list before the dialog opens, and the dialog
				// edits that same object.
				if (entidade.PrevisaoDespesas == null) { entidade.PrevisaoDespesas = []; }
				entidade.PrevisaoDespesas.Add(pd);
				new PrevisaoDespesaForm(pd).ShowDialog();
				CarregarPreviaDespesas();
			} catch (System.Exception ex) { Utils.Erro(ex); }
		}

		private void btnEditPrevDesp_Click(object sender, EventArgs e) {
			try {
				PrevisaoDespesa pd;
				// Selection rule shared by the handlers below: use the current row, else the first
				// selected row, else warn and stop.
				if (dgvPrevDesp.CurrentRow != null) {
					pd = (PrevisaoDespesa)dgvPrevDesp.CurrentRow.DataBoundItem;
				} else if (dgvPrevDesp.SelectedRows.Count > 0) {
					pd = (PrevisaoDespesa)dgvPrevDesp.SelectedRows[0].DataBoundItem;
				} else {
					Utils.Alert("Selecione um item."); return;
				}
				// Forecasts that have already become expenses are read-only.
				if (pd.Status == "Efetivada") {
					Utils.Alert("Não é possível modificar uma previsão de despesa efetivada."); return;
				}
				new PrevisaoDespesaForm(pd).ShowDialog();
				CarregarPreviaDespesas();
			} catch (System.Exception ex) { Utils.Erro(ex); }
		}

		private void btnRmvPrevDesp_Click(object sender, EventArgs e) {
			try {
				PrevisaoDespesa pd;
				if (dgvPrevDesp.CurrentRow != null) {
					pd = (PrevisaoDespesa)dgvPrevDesp.CurrentRow.DataBoundItem;
				} else if (dgvPrevDesp.SelectedRows.Count > 0) {
					pd = (PrevisaoDespesa)dgvPrevDesp.SelectedRows[0].DataBoundItem;
				} else { Utils.Alert("Selecione um item."); return; }
				if (pd.Status == "Efetivada") {
					Utils.Alert("Não é possível modificar uma previsão de despesa efetivada."); return;
				}
				if (!Utils.Confirm("Deseja realmente excluir?")) return;
				// Removes from the entity's list, not from the grid's copy, and the reload then
				// drops the row.
				entidade.PrevisaoDespesas.Remove(pd);
				CarregarPreviaDespesas();
			} catch (System.Exception ex) { Utils.Erro(ex); }
		}

		private void btnPdfPrevDesp_Click(object sender, EventArgs e) {
			try {
				SaveFileDialog sfd = new SaveFileDialog();
				sfd.Filter = "Documento PDF|*.pdf";
				sfd.Title = "Exportar como PDF";
				if (sfd.ShowDialog() == DialogResult.OK) {
					string titulo = "PREVISÃO DE DESPESAS DO PACOTE " + entidade.Titulo;
					// The PDF and spreadsheet exports both get the same Exibir set.
					ExportTools.GeneratePDF([.. entidade.PrevisaoDespesas], PrevisaoDespesa.Exibir.ToArray(), titulo, sfd.FileName, true);
					Utils.ViewFile(sfd.FileName);
				}
			} catch (System.Exception ex) {
				Utils.Erro("Falha ao exportar.\r\n" + ex.Message);
			}
		}

		private void btnExcelPrevDesp_Click(object sender, EventArgs e) {
			try {
				SaveFileDialog sfd = new SaveFileDialog();
				sfd.Filter = "Planilha Excel|*.xls";
				sfd.Title = "Exportar como planilha";
				sfd.FileName = "Previsao Despesas " + entidade.Titulo + ".xls";
				if (sfd.ShowDialog() == DialogResult.OK) {
					// The export takes a list of object, so each forecast is cast before the call.
					ExportTools.ExportToExcel(entidade.PrevisaoDespesas.ToList().Cast<object>().ToList(), PrevisaoDespesa.Exibir.ToArray(), sfd.FileName);
					Utils.ViewFile(sfd.FileName);
				}
			} catch (System.Exception ex) {
				Utils.Erro("Falha ao exportar.\r\n" + ex.Message);
			}
		}

		private void btnAutorizarPrevDesp_Click(object sender, EventArgs e) {
			try {
				PrevisaoDespesa pd;
				if (dgvPrevDesp.CurrentRow != null) {
					pd = (PrevisaoDespesa)dgvPrevDesp.CurrentRow.DataBoundItem;
				} else if (dgvPrevDesp.SelectedRows.Count > 0) {
					pd = (PrevisaoDespesa)dgvPrevDesp.SelectedRows[0].DataBoundItem;
				} else { Utils.Alert("Selecione um item."); return; }
				if (pd.Status == "Efetivada") {
					Utils.Alert("Não é possível modificar uma previsão de despesa efetivada."); return;
				}
				if (Utils.Confirm("Autorizar esta despesa?")) {
					// Approval only changes the in-memory status. The reload shows it in the grid.
					pd.Status = "Aprovada";
					CarregarPreviaDespesas();
				}
			} catch (System.Exception ex) { Utils.Erro(ex); }
		}

		private void btnEfetivarPrevDesp_Click(object sender, EventArgs e) {
			try {
				PrevisaoDespesa pd;
				if (dgvPrevDesp.CurrentRow != null) {
					pd = (PrevisaoDespesa)dgvPrevDesp.CurrentRow.DataBoundItem;
				} else if (dgvPrevDesp.SelectedRows.Count > 0) {
					pd = (PrevisaoDespesa)dgvPrevDesp.SelectedRows[0].DataBoundItem;
				} else { Utils.Alert("Selecione um item."); return; }
				if (pd.Status != "Aprovada") {
					Utils.Alert("Esta despesa ainda não foi autorizada."); return;
				}
				// The new expense takes its value, due date and supplier from the forecast.
				Despesa despesa = new() {
					Pacote = entidade,
					ValorTotal = pd.Valor,
					Data = pd.DataVencimento,
					CredorPJ = pd.Fornecedor
				};
				// The status is set before the dialog opens and is reverted if the expense is not
				// saved. For example, if the dialog is cancelled, Id stays 0 and the forecast
				// returns to "Aprovada".
				pd.Status = "Efetivada";
				Telas.despesaForm = new DespesaForm(despesa, null, null);
				Telas.despesaForm.ShowDialog();
				if (despesa.Id == 0) pd.Status = "Aprovada";
				CarregarPreviaDespesas();
			} catch (System.Exception ex) { Utils.Erro(ex); }
		}
	

		private void btnRevisar_Click(object sender, EventArgs e) {
			try {
				PrevisaoDespesa pd;
				if (dgvPrevDesp.CurrentRow != null) {
					pd = (PrevisaoDespesa)dgvPrevDesp.CurrentRow.DataBoundItem;
				} else if (dgvPrevDesp.SelectedRows.Count > 0) {
					pd = (PrevisaoDespesa)dgvPrevDesp.SelectedRows[0].DataBoundItem;
				} else {
					Utils.Alert("Selecione um item."); return;
				}
				if (pd.Status == "Efetivada") {
					Utils.Alert("Não é possível modificar uma previsão de despesa efetivada."); return;
				}
				if (Utils.Confirm("Confirma que quer solicitar que revisem essa previsão de despesa?")) {
					// The status changes once the review is confirmed, whether or not an e-mail is
					// sent.
					pd.Status = "Revisar";
					if (Utils.Confirm("Deseja enviar um e-mail para alertar o/a responsável pelo operacional?")) {
						// The recipient comes from the EMAIL_OPERACIONAL setting, and the body is
						// HTML using br line breaks.
						string emailDest = Utils.GetConfig("EMAIL_OPERACIONAL", false);
						string titulo = "Revisão de previsão de despesa de pacote";
						SendMail.SendEmailHtml(
							emailDest,
							titulo,
							$"Favor revisar a previsão de despesa do pacote {entidade.Titulo} no sistema.<br>" +
							$"Valor: {pd.Valor.ToString("C2")}.<br>" +
							$"Descrição: {pd.Descricao}"
						);
						Utils.Info("E-mail enviado para " + Utils.GetConfig("EMAIL_OPERACIONAL", false));
					}
					CarregarPreviaDespesas();
				}
			} catch (System.Exception ex) { Utils.Erro(ex); }
		}
	}
}
