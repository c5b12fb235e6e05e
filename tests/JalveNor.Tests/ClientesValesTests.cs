/*
 * Drives the real WinForms screens for clients, vouchers and signature requests through the shared
 * Ui helpers, then checks results in the TestDb context, in files kept in S3 storage, and in the
 * logs written by the xdg-open and SMTP recorders. Each test creates its own rows, opens a list
 * through CadastrosTests.AbrirMenu, and passes Ui.Run an action followed by one handler for each
 * form or message box, in the order the screens raise them. Fixture files are written to unique
 * temp paths by Arquivo. Tests that change shared state, the logged-in user or the
 * LIMIT_CLIENTELIST row, restore it in finally blocks so later tests start from the same values.
 */
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Threading;
using JalveNor.model;
using JalveNor.views;
using NPOI.XWPF.UserModel;
using PdfSharpCore;
using PdfSharpCore.Pdf;

namespace JalveNor.Tests
{
    // Clientes (Cadastros), Vales and Assinaturas (Vendas), on clients made here.
    public class ClientesValesTests
    {
        /// <summary>
        /// Tests read values such as vale.Valor without a reload and use Assert.Same on entities
        /// the screens return, so they depend on the screens and this class sharing tracked
        /// instances through this context.
        /// </summary>
        private readonly Context db = TestDb.Context;

        // RelatoriosTests' static constructor puts the xdg-open recorder first on PATH.
        static ClientesValesTests() => _ = RelatoriosTests.Pasta;

        /// <summary>
        /// Records the last object a list in selection mode passes to Selecionar, so a test can
        /// check what the list returned.
        /// </summary>
        private class Seletor : ISelector
        {
            public object Item;
            public void Selecionar(object item) => Item = item;
        }

        /// <summary>
        /// Writes through Ui.Run, like the other database writes here, and returns the tracked
        /// entity so tests can match it by Id or attach it to other entities.
        /// </summary>
        private Cliente NovoCliente(string nome, string email = null, bool ativo = true)
        {
            var c = new Cliente { Nome = nome, Email = email, Ativo = ativo, DataNascimento = new DateTime(1980, 5, 1), DataCadastro = DateTime.Now, DataAlteracao = DateTime.Now };
            Ui.Run(() => { db.Clientes.Add(c); db.SaveChanges(); });
            return c;
        }

        /// <summary>
        /// Every list screen used here exposes its grid under the control name "dgv".
        /// </summary>
        private static DataGridView Grade(Form f) => Ui.Get<DataGridView>(f, "dgv");

        /// <summary>
        /// Reads back each row's bound object in display order, so assertions see exactly what the
        /// screen lists after its own sorting and limits.
        /// </summary>
        private static List<T> Linhas<T>(Form f) => Grade(f).Rows.Cast<DataGridViewRow>().Select(r => (T)r.DataBoundItem).ToList();

        // Picks the client in ClienteList opened in selection mode.
        private static Action<Form> Escolher(string nome) => f =>
        {
            Ui.SelectRow(Grade(f), c => ((Cliente)c).Nome == nome);
            Ui.Click(f, "btnSelecionar");
        };

        /// <summary>
        /// The name is a new Guid plus the extension, so parallel or repeated runs never collide;
        /// the caller writes the file and the path is returned.
        /// </summary>
        private static string Arquivo(string ext, Action<string> escrever)
        {
            var caminho = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext);
            escrever(caminho);
            return caminho;
        }

        /// <summary>
        /// A single A4 page in the given orientation, used both for the landscape refusal and for
        /// the accepted portrait upload.
        /// </summary>
        private static string Pdf(PageOrientation orientacao) => Arquivo(".pdf", c =>
        {
            var doc = new PdfDocument();
            var pagina = doc.AddPage();
            pagina.Size = PageSize.A4;
            pagina.Orientation = orientacao;
            doc.Save(c);
        });

        // A PDF with no pages: PdfSharpCore reads it, poppler (the PDF-check service) cannot open it.
        private static string PdfSemPaginas() => Arquivo(".pdf", c =>
        {
            // The file is assembled by hand, and offsets holds the position of each "N 0 obj" line
            // because the xref table must point to it; the header "%PDF-1.4\n" is 9 characters, so
            // object 1 starts at offset 9.
            var sb = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            foreach (var obj in new[] { "<</Type/Catalog/Pages 2 0 R>>", "<</Type/Pages/Kids[]/Count 0>>" })
            {
                // The position is taken before appending, and offsets.Count after the Add gives
                // object numbers 1 and 2.
                offsets.Add(sb.Length);
                sb.Append($"{offsets.Count} 0 obj\n{obj}\nendobj\n");
            }
            // startxref at the end must give the position of the xref keyword itself.
            var xref = sb.Length;
            // "0 3" covers free entry 0 plus the two objects; each entry is exactly 20 characters,
            // a 10-digit offset, a 5-digit generation, the type letter and a space with newline.
            sb.Append("xref\n0 3\n0000000000 65535 f \n");
            offsets.ForEach(o => sb.Append(o.ToString("D10") + " 00000 n \n"));
            sb.Append($"trailer\n<</Size 3/Root 1 0 R>>\nstartxref\n{xref}\n%%EOF\n");
            // ASCII keeps one byte per character, so the string positions recorded above equal the
            // byte offsets in the file.
            File.WriteAllText(c, sb.ToString(), Encoding.ASCII);
        });

        /// <summary>
        /// Polls up to 100 times with 50 ms sleeps, about five seconds, pumping the message loop so
        /// forms keep processing events; on timeout it returns without failing, which is why
        /// callers assert the condition again afterwards.
        /// </summary>
        private static void Esperar(Func<bool> condicao)
        {
            for (int i = 0; i < 100 && !condicao(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Downloads the stored bytes by key and decodes them as an image, so tests can compare
        /// stored dimensions.
        /// </summary>
        private static Image ImagemS3(string key) => Image.FromStream(new MemoryStream(Utils.RetrieveFileAmazon(key)));

        [Fact]
        public void Clientes_new_refuses_an_empty_name_and_takes_a_cropped_webcam_photo()
        {
            var list = CadastrosTests.AbrirMenu("Cadastros", "Clientes", () => Telas.clienteList);
            Ui.Run(() => { Ui.Get<TextBox>(list, "txtBuscar").Text = "Helena"; Ui.Click(list, "btnNovo"); },
                f =>
                {
                    // A single space counts as empty: the first save raises the "Preencha o nome"
                    // message and the form stays open for the next steps.
                    Ui.Get<TextBox>(f, "txtNome").Text = " ";
                    Ui.Click(f, "btnSalvar");
                    Ui.Click(f, "btnFotoWebcam");
                    Ui.Get<TextBox>(f, "txtNome").Text = "Helena Prado";
                    Ui.Get<TextBox>(f, "txtEmail").Text = "helena@exemplo.local";
                    Ui.Click(f, "btnSalvar");
                },
                Ui.Ok("Preencha o nome"),
                cam =>
                {
                    // Frames come from the camera's own thread: shown on the UI thread, each replaced one released.
                    var captura = Ui.Get<PictureBox>(cam, "picCaptura");
                    var deOutraThread = false;
                    // Any repaint triggered off the UI thread would have InvokeRequired true,
                    // which flips this flag.
                    captura.Invalidated += (s, e) => deOutraThread |= captura.InvokeRequired;
                    Esperar(() => captura.Image != null);
                    var primeiro = captura.Image;
                    // Waits for a second frame so the first one has been replaced.
                    Esperar(() => captura.Image != primeiro);
                    Assert.False(deOutraThread);
                    // Width on a disposed Image throws ArgumentException, so this proves the
                    // replaced frame was released.
                    Assert.Throws<ArgumentException>(() => primeiro.Width);
                    Ui.Click(cam, "btnCapturar");
                    // The private mouse handlers are invoked by reflection to drag from (100, 50)
                    // to (260, 170), a 160 by 120 selection, which is the size asserted for the
                    // stored photo below.
                    foreach (var (evento, x, y) in new[] { ("pictureBox_MouseDown", 100, 50), ("pictureBox_MouseMove", 260, 170), ("pictureBox_MouseUp", 260, 170) })
                        cam.GetType().GetMethod(evento, BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(cam, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
                    Ui.Click(cam, "btnConfirmar");
                },
                Ui.Ok("Salvo com sucesso!"));
            var cliente = db.Clientes.Single(c => c.Nome == "Helena Prado");
            // The creating user is the logged-in one, admin unless a test switches
            // Utils.UsuarioLogado.
            Assert.Equal("admin", cliente.UserCadastro.Login);
            Assert.Equal(DateTime.Today, cliente.DataCadastro.Date);
            Assert.Equal(new Size(160, 120), ImagemS3(cliente.Foto.Key).Size);
            Ui.Run(() => { Assert.Contains(Linhas<Cliente>(list), c => c.Id == cliente.Id); list.Close(); });
        }

        [Fact]
        public void Clientes_search_edit_with_a_photo_file_keeping_an_inactive_agent_and_soft_delete()
        {
            // A second client that does not match "Tavares" shows that the search filters down to
            // one row.
            NovoCliente("Otávio Lima");
            var cliente = NovoCliente("Rosa Tavares");
            // The agent is inactive on purpose; the edit must keep this link instead of clearing
            // it.
            var agente = new Agente { Nome = "Agência Inativa", Ativo = false };
            Ui.Run(() => { cliente.Agente = agente; db.SaveChanges(); });
            // A 40 by 60 image, a size distinct from the webcam crop, so the stored file can be
            // recognised by its dimensions.
            var foto = Arquivo(".png", c => new Bitmap(40, 60).Save(c, System.Drawing.Imaging.ImageFormat.Png));
            var list = CadastrosTests.AbrirMenu("Cadastros", "Clientes", () => Telas.clienteList);
            Ui.Run(() =>
            {
                Ui.Get<TextBox>(list, "txtBuscar").Text = "Tavares";
                Ui.Get<Button>(list, "btnBuscar").PerformClick();
                Assert.Equal(new[] { "Rosa Tavares" }, Linhas<Cliente>(list).Select(c => c.Nome));
                Ui.SelectRow(Grade(list), c => ((Cliente)c).Id == cliente.Id);
                Ui.Click(list, "btnEditar");
            },
                f => { Ui.Click(f, "btnFotoArquivo"); Ui.Get<TextBox>(f, "txtCelular").Text = "(43) 99999-1234"; Ui.Click(f, "btnSalvar"); },
                RelatoriosTests.Salvar(foto), Ui.Ok("Salvo com sucesso!"));
            // Reload reads the row again, so the checks see what the edit saved rather than values
            // in memory.
            db.Entry(cliente).Reload();
            Assert.Equal("(43) 99999-1234", cliente.Celular);
            Assert.Same(agente, cliente.Agente);
            // The storage key ends with the uploaded file's name.
            Assert.EndsWith(Path.GetFileName(foto), cliente.Foto.Key);
            Assert.Equal(new Size(40, 60), ImagemS3(cliente.Foto.Key).Size);
            Ui.Run(() => { Ui.SelectRow(Grade(list), c => ((Cliente)c).Id == cliente.Id); Ui.Click(list, "btnExcluir"); },
                Ui.Yes("Deseja realmente excluir?"));
            // Deletion only clears Ativo; with the default listing of active clients and "Tavares"
            // still in the search box, the grid ends up empty.
            Assert.False(cliente.Ativo);
            Ui.Run(() => { Assert.Empty(Linhas<Cliente>(list)); list.Close(); });
        }

        [Fact]
        public void Vales_new_edit_print_cancel_filter_and_select()
        {
            NovoCliente("Rui Costa");
            var list = CadastrosTests.AbrirMenu("Vendas", "Vales", () => Telas.valeList);
            Ui.Run(() => Ui.Click(list, "btnNovo"),
                f =>
                {
                    // Saving before a client is picked raises "Selecione o cliente do vale."; the
                    // handlers then answer the client picker and the success message in that
                    // order.
                    Ui.Click(f, "btnSalvar");
                    Ui.Click(f, "btnCliente");
                    Ui.Get<NumericUpDown>(f, "nstValor").Value = 150.5m;
                    Ui.Get<CheckBox>(f, "cbxReembolsavel").Checked = true;
                    Ui.Click(f, "btnSalvar");
                },
                Ui.Ok("Selecione o cliente do vale."), Escolher("Rui Costa"), Ui.Ok("Salvo com sucesso!"));
            var vale = db.Vales.Single(v => v.Cliente.Nome == "Rui Costa");
            Assert.True(vale.Ativo && vale.Reembolsavel);
            Assert.Equal("admin", vale.UserGerador.Login);
            Assert.Equal(DateTime.Today, vale.Data.Date);

            Ui.Run(() => { Ui.SelectRow(Grade(list), v => ((Vale)v).Id == vale.Id); Ui.Click(list, "btnEditar"); },
                f => { Ui.Get<NumericUpDown>(f, "nstValor").Value = 175m; Ui.Get<TextBox>(f, "txtObs").Text = "Passeio adiado"; Ui.Click(f, "btnSalvar"); },
                Ui.Ok("Salvo com sucesso!"));
            Assert.Equal(175m, vale.Valor);

            // Printing fills a docx named from the voucher id, so id 7 gives vale7_preenchido.docx
            // in the temp folder.
            var docx = Path.Combine(Path.GetTempPath(), "vale" + vale.Id + "_preenchido.docx");
            // The xdg-open recorder writes each opened path as a line of this log.
            var abertos = Path.Combine(RelatoriosTests.Pasta, "xdg-open.log");
            Ui.Run(() => { Ui.SelectRow(Grade(list), v => ((Vale)v).Id == vale.Id); Ui.Click(list, "toolStripButton1"); });
            // The file can be opened after Ui.Run returns, so this waits for the log line and the
            // next line asserts it.
            Esperar(() => File.Exists(abertos) && File.ReadAllLines(abertos).Contains(docx));
            Assert.Contains(docx, File.ReadAllLines(abertos));
            var texto = string.Join(" ", new XWPFDocument(new MemoryStream(File.ReadAllBytes(docx))).Paragraphs.Select(p => p.Text));
            // Whitespace is collapsed because the text comes from several paragraphs; the amount
            // appears both as currency and in words.
            Assert.Contains($"VALE Nº {vale.Id} Cliente: Rui Costa Valor: R$ 175,00 (cento e setenta e cinco reais)", System.Text.RegularExpressions.Regex.Replace(texto, @"\s+", " "));
            Assert.Contains("Passeio adiado", texto);
            Assert.Contains(vale.Guid.ToString(), texto);
            // Printing stores exactly one attachment carrying the voucher's Guid.
            Assert.Single(db.Anexos.Where(a => a.Guid == vale.Guid));

            Ui.Run(() => { Ui.SelectRow(Grade(list), v => ((Vale)v).Id == vale.Id); Ui.Click(list, "btnExcluir"); },
                Ui.Yes("Deseja realmente cancelar o vale?"));
            Assert.False(vale.Ativo);
            Ui.Run(() =>
            {
                // "Disponível" leaves out the cancelled voucher, while "Cancelado" lists only it.
                Ui.Get<ComboBox>(list, "cmbStatus").Text = "Disponível";
                Ui.Get<TextBox>(list, "txtCliente").Text = "Rui";
                Ui.Get<Button>(list, "btnFiltrar").PerformClick();
                Assert.Empty(Linhas<Vale>(list));
                Ui.Get<ComboBox>(list, "cmbStatus").Text = "Cancelado";
                Ui.Get<Button>(list, "btnFiltrar").PerformClick();
                Assert.Equal(new[] { vale.Id }, Linhas<Vale>(list).Select(v => v.Id));
                // A cancelled voucher cannot be printed; the message box handler below answers the
                // refusal.
                Ui.Click(list, "toolStripButton1");
            }, Ui.Ok("Não é possível imprimir um vale cancelado ou utilizado."));

            var seletor = new Seletor();
            // A separate ValeList in selection mode with Seletor as ReturnFunction; btnSelecionar
            // hands the selected row to it.
            Ui.Run(() => { Telas.valeList = new ValeList { SelectionMode = true, ReturnFunction = seletor }; Telas.valeList.ShowDialog(); },
                f => { Ui.SelectRow(Grade(f), v => ((Vale)v).Id == vale.Id); Ui.Click(f, "btnSelecionar"); });
            Assert.Same(vale, seletor.Item);
            Ui.Run(() => list.Close());
        }

        [Fact]
        public void Assinaturas_refuse_landscape_and_unreadable_pdfs_then_store_its_own_document_link_and_mail_the_request()
        {
            // The client has an e-mail address, which the form uses to tick cbxEmail once the
            // client is picked.
            NovoCliente("Lia Moraes", "lia@exemplo.local");
            var (paisagem, semPaginas, a4) = (Pdf(PageOrientation.Landscape), PdfSemPaginas(), Pdf(PageOrientation.Portrait));
            var list = CadastrosTests.AbrirMenu("Vendas", "Assinaturas", () => Telas.assinaturaList);
            Ui.Run(() => Ui.Click(list, "btnNovo"),
                f =>
                {
                    Ui.Click(f, "btnClientePF");
                    Assert.True(Ui.Get<CheckBox>(f, "cbxEmail").Checked);
                    // Each of the three clicks is answered by the next file handler: landscape
                    // refused, unreadable refused, portrait accepted, so only the last one fills
                    // txtArquivo.
                    for (int i = 0; i < 3; i++)
                        Ui.Get<Button>(f, "btnSelecionarArquivo").PerformClick();
                    Assert.Equal(Path.GetFileName(a4), Ui.Get<TextBox>(f, "txtArquivo").Text);
                    Ui.Click(f, "btnSalvar");
                },
                Escolher("Lia Moraes"),
                RelatoriosTests.Salvar(paisagem), Ui.Ok("O documento deve ter todas as páginas no formato A4 retrato."),
                RelatoriosTests.Salvar(semPaginas), Ui.Ok("Este arquivo PDF não é compatível com o sistema de assinaturas."),
                RelatoriosTests.Salvar(a4),
                Ui.Ok("E-mail de notificação enviado para lia@exemplo.local"));
            var assinatura = db.Assinaturas.Single(a => a.ClienteAssinante.Nome == "Lia Moraes");
            // Saving copies this link to the clipboard and mails it to the client.
            var link = "https://assinar.caldevia.local/assinar?guid=" + assinatura.Guid;
            Ui.Run(() =>
            {
                Assert.Equal(link, Clipboard.GetText());
                // A new request is listed with status "Pendente".
                Assert.Contains(Linhas<Assinatura>(list), a => a.Id == assinatura.Id && a.DataAssinaturaStatus == "Pendente");
                list.Close();
            });
            // A later request whose document has the same file name keeps the first one's document.
            var mesmoNome = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName, Path.GetFileName(a4));
            File.Copy(Pdf(PageOrientation.Portrait), mesmoNome);
            // The two files share a name but differ in content, so the storage check below can
            // tell which upload was kept.
            Assert.NotEqual(File.ReadAllBytes(a4), File.ReadAllBytes(mesmoNome));
            // E-mail is turned off here, so the only message after saving is the success box.
            Ui.Run(() => new AssinaturaForm(new Assinatura()).ShowDialog(),
                f =>
                {
                    Ui.Click(f, "btnClientePF");
                    Ui.Get<CheckBox>(f, "cbxEmail").Checked = false;
                    Ui.Get<Button>(f, "btnSelecionarArquivo").PerformClick();
                    Ui.Click(f, "btnSalvar");
                },
                Escolher("Lia Moraes"), RelatoriosTests.Salvar(mesmoNome), Ui.Ok("Salvo com sucesso!"));
            // The first request's key still returns the bytes of the first upload.
            Assert.Equal(File.ReadAllBytes(a4), Utils.RetrieveFileAmazon(assinatura.ArquivoAssinar.Key));
            // The SMTP log is searched for in the recorder folder first, then in ~/.jalvenor;
            // First throws if neither file exists.
            var log = new[] { RelatoriosTests.Pasta, Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".jalvenor") }
                .Select(p => Path.Combine(p, "smtp.log")).First(File.Exists);
            // Splits the log into messages and looks for one addressed to the client whose decoded
            // body holds the link as an anchor and the greeting.
            Func<bool> chegou = () => File.ReadAllText(log).Split(new[] { "MESSAGE FOLLOWS" }, StringSplitOptions.None)
                .Any(m => m.Contains("To: lia@exemplo.local") && Corpo(m).Contains($"<a href=\"{link}\">{link}</a>") && Corpo(m).Contains("Olá, Lia Moraes."));
            Esperar(chegou);
            Assert.True(chegou());
        }

        // The base64 HTML body of a message in the SMTP stand-in's log (lines printed as b'...').
        private static string Corpo(string mensagem)
        {
            // Body lines follow the empty b'' line and continue while lines start with b';
            // Substring removes the leading b' and the closing quote, so "b'QUJD'" becomes "QUJD",
            // and the parts are joined before decoding.
            var linhas = mensagem.Split('\n').Select(l => l.Trim()).ToList();
            var corpo = linhas.Skip(linhas.IndexOf("b''") + 1).TakeWhile(l => l.StartsWith("b'")).Select(l => l.Substring(2, l.Length - 3));
            return Encoding.UTF8.GetString(Convert.FromBase64String(string.Concat(corpo)));
        }

        [Fact]
        public void ClienteList_shows_at_most_LIMIT_CLIENTELIST_names_and_inactive_ones_only_when_asked()
        {
            // Three active names, plus one inactive name that sorts before all of them.
            foreach (var nome in new[] { "Zeca Alfa", "Zeca Beta", "Zeca Gama" })
                NovoCliente(nome);
            NovoCliente("Zeca Aaron", ativo: false);
            // The list's row limit is read from this Metadata row.
            var limite = db.Metadata.Single(m => m.Meta == "LIMIT_CLIENTELIST");
            var list = CadastrosTests.AbrirMenu("Cadastros", "Clientes", () => Telas.clienteList);
            Ui.Run(() =>
            {
                try
                {
                    // With the limit at 3, the active search returns exactly the three active
                    // names; once inactive clients are included, "Zeca Aaron" sorts first and
                    // pushes "Zeca Gama" past the limit.
                    limite.Data = "3";
                    db.SaveChanges();
                    Ui.Get<TextBox>(list, "txtBuscar").Text = "Zeca";
                    Ui.Get<Button>(list, "btnBuscar").PerformClick();
                    Assert.Equal(new[] { "Zeca Alfa", "Zeca Beta", "Zeca Gama" }, Linhas<Cliente>(list).Select(c => c.Nome));
                    Ui.Get<ToolStripComboBox>(list, "cmbMostraAtivos").SelectedIndex = 1;
                    Ui.Get<Button>(list, "btnBuscar").PerformClick();
                    Assert.Equal(new[] { "Zeca Aaron", "Zeca Alfa", "Zeca Beta" }, Linhas<Cliente>(list).Select(c => c.Nome));
                }
                finally
                {
                    // Set back to 200 in finally so searches in other tests are not cut short even
                    // if an assertion fails.
                    limite.Data = "200";
                    db.SaveChanges();
                    list.Close();
                }
            });
        }

        [Fact]
        public void Vale_is_cancelled_only_by_its_creator_or_finance_and_administration()
        {
            // Kept so the finally block can restore the logged-in user.
            var admin = Utils.UsuarioLogado;
            // A sales user who did not generate the voucher below.
            var vendedor = new User { Nome = "Vendedor", Login = "vendedor9", Perfil = "Vendas", Ativo = true };
            var vale = new Vale { Cliente = NovoCliente("Caio Nunes"), Valor = 50m, Data = DateTime.Now, UserGerador = admin, Ativo = true };
            Ui.Run(() => { db.AddRange(vendedor, vale); db.SaveChanges(); });
            var list = CadastrosTests.AbrirMenu("Vendas", "Vales", () => Telas.valeList);
            try
            {
                // The logged-in user is switched after the list is already open, so the check
                // applies to the cancel action itself.
                Utils.UsuarioLogado = vendedor;
                Ui.Run(() =>
                {
                    // Filtering refreshes the grid so the voucher created above is listed and can
                    // be selected.
                    Ui.Get<Button>(list, "btnFiltrar").PerformClick();
                    Ui.SelectRow(Grade(list), v => ((Vale)v).Id == vale.Id);
                    Ui.Click(list, "btnExcluir");
                }, Ui.Yes("Deseja realmente cancelar o vale?"), Ui.Ok("O vale só pode ser cancelado por quem o gerou"));
                Assert.True(vale.Ativo);
            }
            finally
            {
                // Restored before closing the list, so later tests run as admin again.
                Utils.UsuarioLogado = admin;
                Ui.Run(() => list.Close());
            }
        }
    }
}
