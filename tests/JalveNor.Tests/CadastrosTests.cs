/*
 * Drives the login and cadastre screens as a user would, by setting control values and clicking
 * named buttons, then checks both the grids and the entities in the shared context. Login steps
 * are Action<Form> handlers that fill the login box and click its button; tests pass such handlers
 * after the step that opens each dialog. AbrirMenu keeps one static main window across tests and
 * logs in only when it has to create that window. Tests here and in other classes therefore reuse
 * the same session.
 */
using JalveNor.model;
using JalveNor.views;

namespace JalveNor.Tests
{
    public class CadastrosTests
    {
        /// <summary>
        /// All tests share this context. The delete test reads the soft delete straight off an
        /// entity fetched here, without reloading it.
        /// </summary>
        private readonly Context db = TestDb.Context;

        /// <summary>
        /// This field is static so the logged-in main window outlives a single test; AbrirMenu
        /// recreates it only when it is null or disposed.
        /// </summary>
        private static MainForm main;

        // Tries each password in turn in the login dialog.
        private static Action<Form> Login(params string[] senhas) => Entrar("admin", senhas);

        private static Action<Form> Entrar(string login, params string[] senhas) => f =>
        {
            // Each password is tried with the same login, so the login window must stay open after
            // a refused attempt for the next password to be typed.
            foreach (var senha in senhas)
            {
                f.Controls.OfType<TextBox>().First(t => t.Name == "txtLogin").Text = login;
                f.Controls.OfType<TextBox>().First(t => t.Name == "txtSenha").Text = senha;
                // Controls are looked up by name among the form's direct children; First throws if
                // a name is missing.
                f.Controls.OfType<Button>().First(b => b.Name == "btnAcessar").PerformClick();
            }
        };

        // Opens an entry of the main window's menu (logging in once) and returns what it opened.
        public static T AbrirMenu<T>(string menu, string item, Func<T> tela)
        {
            // Logging in happens only here, when a new main window is made, and it uses the seeded
            // admin user.
            if (main == null || main.IsDisposed)
                Ui.Run(() => { main = new MainForm(); main.Show(); }, Login("caldevia"));
            // The menu and the item are matched on their exact text; the click is what creates or
            // shows the screen.
            Ui.Run(() => main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(m => m.Text == menu)
                .DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick());
            // tela is read only after the click, so it returns the screen the click has just set.
            return tela();
        }

        // Fills a form's text box, saves, and answers the messages that follow.
        private static Action<Form> Preencher(string campo, params string[] valores) => f =>
        {
            // Typing each value and then saving lets a test give an invalid value first and a
            // valid one after, answering the message of each save in between.
            foreach (var v in valores)
            {
                Ui.Get<TextBox>(f, campo).Text = v;
                Ui.Click(f, "btnSalvar");
            }
        };

        [Fact]
        public void Login_refuses_a_wrong_password_then_accepts_the_seeded_user()
        {
            MainForm form = null;
            // The user is cleared first so the assertion proves that this login set it.
            Utils.UsuarioLogado = null;
            Ui.Run(() => { form = new MainForm(); form.Show(); },
                Login("errada", "caldevia"), Ui.Ok("Acesso negado!"));
            Assert.Equal("admin", Utils.UsuarioLogado.Login);
            Ui.Run(() => { Assert.True(form.Visible); form.Close(); });
        }

        [Fact]
        public void Seeded_users_of_each_profile_log_in_and_the_Operacional_one_is_offered_as_organiser()
        {
            // Each pair is a seeded login and the profile name that login must carry.
            var perfis = new[] { ("vendas", "Vendas"), ("externo", "Vendas Externo"), ("operacional", "Operacional"), ("financeiro", "Financeiro") };
            foreach (var (login, perfil) in perfis)
            {
                MainForm form = null;
                Ui.Run(() => { form = new MainForm(); form.Show(); }, Entrar(login, "caldevia"));
                Assert.Equal(perfil, Utils.UsuarioLogado.Perfil);
                Ui.Run(() => form.Close());
            }
            // The loop leaves the last login in place, so the admin user is put back for the menu
            // steps and for later tests.
            Utils.UsuarioLogado = db.Users.First(u => u.Login == "admin");
            var list = AbrirMenu("Financeiro", "Comissões de organização", () => Telas.comissaoOrganizacaoList);
            Ui.Run(() => Ui.Click(list, "btnAdd"), f =>
            {
                // The organiser combo holds User objects, and a seeded user named Operacional must
                // be among them.
                Assert.Contains("Operacional", Ui.Get<ComboBox>(f, "cmbOrganizador").Items.Cast<User>().Select(u => u.Nome));
                f.Close();
            });
            Ui.Run(() => list.Close());
        }

        [Fact]
        public void Agentes_refuses_an_empty_name_then_saves_edits_and_soft_deletes()
        {
            var list = AbrirMenu("Cadastros", "Agentes", () => Telas.agenteList);
            var dgv = Ui.Get<DataGridView>(list, "dgv");
            Ui.Run(() => Ui.Click(list, "btnNovo"),
                Preencher("txtTitulo", " ", "Agência Sul"), Ui.Ok("Preencha o nome"), Ui.Ok("Salvo com sucesso!"));
            Ui.Run(() => { Ui.SelectRow(dgv, a => ((Agente)a).Nome == "Agência Sul"); Ui.Click(list, "btnEditar"); },
                Preencher("txtTitulo", "Agência Sul Ltda"), Ui.Ok("Salvo com sucesso!"));
            var agente = db.Agentes.Single(a => a.Nome == "Agência Sul Ltda");
            Ui.Run(() => { Ui.SelectRow(dgv, a => ((Agente)a).Id == agente.Id); Ui.Click(list, "btnExcluir"); },
                Ui.Yes("Deseja realmente excluir?"));
            // Deleting keeps the record and clears Ativo, read here from the entity fetched before
            // the click.
            Assert.False(agente.Ativo);
            // After the delete, the grid no longer lists the inactive record.
            Ui.Run(() => Assert.DoesNotContain(dgv.Rows.Cast<DataGridViewRow>(), r => ((Agente)r.DataBoundItem).Id == agente.Id));
        }

        [Fact]
        public void TiposDeDestino_lists_the_active_ones_and_opens_the_form_for_new_and_edit()
        {
            // This type is stored directly as inactive so the list can be shown to hide it.
            db.TipoDestinos.Add(new TipoDestino { Titulo = "Inativo", Ativo = false });
            db.SaveChanges();
            var list = AbrirMenu("Cadastros", "Tipos de destino", () => Telas.tipoDestinoList);
            var dgv = Ui.Get<DataGridView>(list, "dgv");
            Ui.Run(() => Ui.Click(list, "btnNovo"),
                Preencher("txtTitulo", "", "Praia"), Ui.Ok("Preencha o título"), Ui.Ok("Salvo com sucesso!"));
            Ui.Run(() => { Ui.SelectRow(dgv, t => ((TipoDestino)t).Titulo == "Praia"); Ui.Click(list, "btnEditar"); },
                Preencher("txtTitulo", "Praia e sol"), Ui.Ok("Salvo com sucesso!"));
            Ui.Run(() =>
            {
                var titulos = dgv.Rows.Cast<DataGridViewRow>().Select(r => ((TipoDestino)r.DataBoundItem).Titulo).ToList();
                Assert.Contains("Praia e sol", titulos);
                Assert.DoesNotContain("Inativo", titulos);
                // Only the title and active columns may be visible.
                Assert.Equal(new[] { "Título", "Ativo" }, dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
            });
        }

        [Fact]
        public void Operadoras_opens_the_form_for_new_and_edit_and_lists_the_commissions()
        {
            var list = AbrirMenu("Cadastros", "Operadoras", () => Telas.operadorasList);
            var dgv = Ui.Get<DataGridView>(list, "dgv");
            Ui.Run(() => Ui.Click(list, "btnNovo"),
                f => { Ui.Get<NumericUpDown>(f, "nstInterno").Value = 5; Preencher("txtNome", "", "Operadora Norte")(f); },
                Ui.Ok("Preencha o nome"), Ui.Ok("Salvo com sucesso!"));
            Ui.Run(() => { Ui.SelectRow(dgv, o => ((Operadora)o).Nome == "Operadora Norte"); Ui.Click(list, "btnEditar"); },
                f => { Ui.Get<NumericUpDown>(f, "nstExterno").Value = 2.5m; Ui.Click(f, "btnSalvar"); }, Ui.Ok("Salvo com sucesso!"));
            var op = db.Operadoras.Single(o => o.Nome == "Operadora Norte");
            Assert.Equal(5m, op.ComissaoVendedorInterno);
            Assert.Equal(2.5m, op.ComissaoVendedorExterno);
            // The grid shows 2.5 as 2,5%, with a comma decimal and a percent sign.
            Ui.Run(() => Assert.Contains(dgv.Rows.Cast<DataGridViewRow>(), r => r.Cells["ComissaoVendedorExternoPorcentagem"].FormattedValue.ToString() == "2,5%"));
        }
    }
}
