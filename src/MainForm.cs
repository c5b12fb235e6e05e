/*
 * Builds the main menu in code and runs the login dialog from the Load event; closing the dialog
 * without a valid login closes this form. Menu items either go through Abrir with a Telas field,
 * which lets a later click bring back the same window, or pass null, which creates a new window
 * every time. A successful login sets Utils.UsuarioLogado, which other code reads when it stamps
 * documents with the user.
 */
using JalveNor.views;
using JalveNor.views.fat;

namespace JalveNor
{
    // The main window: asks for login at start, then a menu opens each list (Telas keeps the open instances).
    public class MainForm : Form
    {
        private readonly MenuStrip menu = new MenuStrip();

        public MainForm()
        {
            // The logged-in user's name is appended to this title once login succeeds.
            Text = "JalveNor - CALDEVIA";
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            var cadastros = new ToolStripMenuItem("Cadastros");
            // Abrir's result is stored back into the Telas field; without that assignment the next
            // click would find the field null and create a second window.
            cadastros.DropDownItems.Add("Agentes", null, (s, e) => Telas.agenteList = Abrir(Telas.agenteList));
            cadastros.DropDownItems.Add("Tipos de destino", null, (s, e) => Telas.tipoDestinoList = Abrir(Telas.tipoDestinoList));
            cadastros.DropDownItems.Add("Operadoras", null, (s, e) => Telas.operadorasList = Abrir(Telas.operadorasList));
            cadastros.DropDownItems.Add("Clientes", null, (s, e) => Telas.clienteList = Abrir(Telas.clienteList));
            menu.Items.Add(cadastros);
            var pacotes = new ToolStripMenuItem("Pacotes");
            pacotes.DropDownItems.Add("Modelos de ônibus", null, (s, e) => Telas.modeloOnibusList = Abrir(Telas.modeloOnibusList));
            pacotes.DropDownItems.Add("Pacotes", null, (s, e) => Telas.pacoteList = Abrir(Telas.pacoteList));
            pacotes.DropDownItems.Add("Catálogo", null, (s, e) => Telas.pacoteCatalogoList = Abrir(Telas.pacoteCatalogoList));
            pacotes.DropDownItems.Add("Planilhas de custo", null, (s, e) => Telas.planilhaCustoList = Abrir(Telas.planilhaCustoList));
            menu.Items.Add(pacotes);
            var vendas = new ToolStripMenuItem("Vendas");
            vendas.DropDownItems.Add("Nova venda", null, (s, e) => Telas.novaVendaForm = Abrir(Telas.novaVendaForm));
            vendas.DropDownItems.Add("Reservas", null, (s, e) => Telas.reservaList = Abrir(Telas.reservaList));
            vendas.DropDownItems.Add("Vendas", null, (s, e) => Telas.vendaList = Abrir(Telas.vendaList));
            vendas.DropDownItems.Add("Vales", null, (s, e) => Telas.valeList = Abrir(Telas.valeList));
            vendas.DropDownItems.Add("Assinaturas", null, (s, e) => Telas.assinaturaList = Abrir(Telas.assinaturaList));
            menu.Items.Add(vendas);
            var financeiro = new ToolStripMenuItem("Financeiro");
            financeiro.DropDownItems.Add("Contas a receber", null, (s, e) => Telas.contaReceberList = Abrir(Telas.contaReceberList));
            // A null argument makes Abrir always create a new instance; nothing keeps a reference,
            // so several copies can be open at once.
            financeiro.DropDownItems.Add("Recibo avulso", null, (s, e) => Abrir<ReciboAvulsoForm>(null));
            financeiro.DropDownItems.Add("Receita diária", null, (s, e) => Abrir<ReceitaDiariaPrompt>(null));
            financeiro.DropDownItems.Add("Recebíveis", null, (s, e) => Abrir<RecebiveisList>(null));
            financeiro.DropDownItems.Add("Alerta de contas", null, (s, e) => Telas.alertaContasList = Abrir(Telas.alertaContasList));
            financeiro.DropDownItems.Add("Balanço", null, (s, e) => Abrir<GraficoBalancoForm>(null));
            financeiro.DropDownItems.Add("Comissão por vendedor", null, (s, e) => Abrir<RelatorioComissaoVendedor>(null));
            financeiro.DropDownItems.Add("Comissões", null, (s, e) => Telas.comissoesList = Abrir(Telas.comissoesList));
            financeiro.DropDownItems.Add("Comissões de organização", null, (s, e) => Telas.comissaoOrganizacaoList = Abrir(Telas.comissaoOrganizacaoList));
            financeiro.DropDownItems.Add("Comissões de representadas", null, (s, e) => Telas.comissaoRepresentadaList = Abrir(Telas.comissaoRepresentadaList));
            financeiro.DropDownItems.Add("Representadas", null, (s, e) => Telas.representadaList = Abrir(Telas.representadaList));
            financeiro.DropDownItems.Add("Gerar comissão por meta", null, (s, e) => Abrir<GerarComissaoMetaForm>(null));
            financeiro.DropDownItems.Add("Cortesias", null, (s, e) => Telas.cortesiaList = Abrir(Telas.cortesiaList));
            menu.Items.Add(financeiro);
            MainMenuStrip = menu;
            Controls.Add(menu);
            Load += MainForm_Load;
        }

        /// <summary>
        /// Reuses the given window while it is alive and replaces it when it is null or disposed,
        /// as a closed non-modal form is. Show has no effect on a window that is already visible,
        /// so BringToFront is what raises it. The new() constraint requires a parameterless
        /// constructor.
        /// </summary>
        private static T Abrir<T>(T tela) where T : Form, new()
        {
            if (tela == null || tela.IsDisposed)
                tela = new T();
            tela.Show();
            tela.BringToFront();
            return tela;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The modal login runs before the main window is first shown; on failure Close ends
            // the form and return keeps the title from being changed.
            if (!Login())
            {
                Close();
                return;
            }
            // UsuarioLogado is never null here, because Login returns true only after it has been
            // assigned.
            Text += " - " + Utils.UsuarioLogado.Nome;
        }

        // Checked like Telas.ShowAutorizaForm: MD5 of the password against the active users.
        private bool Login()
        {
            var dialog = new Form { Text = "Login", ClientSize = new Size(183, 156), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterScreen };
            var txtLogin = new TextBox { Name = "txtLogin", Location = new Point(12, 27), Size = new Size(155, 23) };
            var txtSenha = new TextBox { Name = "txtSenha", Location = new Point(12, 80), Size = new Size(155, 23), PasswordChar = '●' };
            var btnAcessar = new Button { Name = "btnAcessar", Text = "Acessar", Location = new Point(64, 120), Size = new Size(103, 23) };
            // The dialog closes only when DialogResult is set; a wrong login or an exception
            // leaves it open for another try, and closing it with the window button makes
            // ShowDialog return Cancel.
            btnAcessar.Click += (s, e) =>
            {
                try
                {
                    var login = txtLogin.Text;
                    // The stored password is compared as the 32-character lowercase hex digest
                    // that CalcularMD5 produces.
                    var senha = Utils.CalcularMD5(txtSenha.Text);
                    // The query runs through the shared context and requires an exact login, the
                    // matching hash and an active user.
                    var usr = Utils.GetContext().Users.FirstOrDefault(u => u.Login == login && u.Password == senha && u.Ativo);
                    if (usr == null)
                    {
                        Utils.Alert("Acesso negado!");
                        return;
                    }
                    Utils.UsuarioLogado = usr;
                    // Setting DialogResult on a modal form hides it and makes ShowDialog return
                    // OK.
                    dialog.DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    // Failures such as an unreachable database are shown in a message box, and the
                    // dialog stays open.
                    Utils.Erro("Falha ao executar operação.\r" + ex.Message);
                }
            };
            dialog.Controls.AddRange(new Control[] {
                new Label { Text = "Login", Location = new Point(12, 9), AutoSize = true }, txtLogin,
                new Label { Text = "Senha", Location = new Point(12, 62), AutoSize = true }, txtSenha, btnAcessar });
            // Enter in either text box presses Acessar.
            dialog.AcceptButton = btnAcessar;
            return dialog.ShowDialog() == DialogResult.OK;
        }
    }
}
