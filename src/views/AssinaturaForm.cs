/*
 * Builds a digital-signature request from a chosen client, a checked PDF and an optional deadline,
 * then stores it and hands the user a signing link. The injected entity is shared state:
 * Selecionar sets its client, button1_Click attaches the PDF bytes, and MontarEntidade fills the
 * remaining fields just before btnSalvar_Click uploads the file, saves it through the shared
 * context, copies the link and optionally emails a filled template. Client picking goes through
 * ClienteList, which calls back into Selecionar through ISelector. Closing the form always calls
 * Utils.RevertContext.
 */
using System;
using System.Windows.Forms;
using JalveNor.model;
using JalveNor.reporter;
using System.IO;
using System.Text;
using System.Net.Http;

namespace JalveNor.views
{
    public partial class AssinaturaForm : Form, ISelector
    {

        /// <summary>
        /// Supplied by the caller and changed in place by several handlers; a zero Id marks it as
        /// new at save time.
        /// </summary>
        private Assinatura entidade;

        /// <summary>
        /// Optional list that is refreshed after a successful save; stays null when the form is
        /// opened without one.
        /// </summary>
        private ILista lista = null;

        public AssinaturaForm(Assinatura ent, ILista lst = null)
        {
            InitializeComponent();
            entidade = ent;
            lista = lst;
            // The value is set before the handler call so that the handler keeps seven days ahead
            // instead of resetting it.
            dtpExpira.Value = DateTime.Today.AddDays(7);
            // The designer sets Checked before it wires CheckedChanged, so the handler has not yet
            // run; calling it here applies the tomorrow MinDate.
            cbxExpira_CheckedChanged(null, null);
            Utils.ApplyToAllTextBoxes(this);
        }

        /// <summary>
        /// Only the text boxes are checked, and a rejected PDF clears txtArquivo, so this check is
        /// what stops a save after a failed PDF check.
        /// </summary>
        private bool Validar()
        {
            if (txtCliente.TextLength == 0)
            {
                Utils.Alert("Selecione um cliente para assinar o documento.");
                return false;
            }
            if (txtArquivo.TextLength == 0)
            {
                Utils.Alert("Selecione o documento PDF que será assinado.");
                return false;
            }
            return true;
        }
        /// <summary>
        /// A new Guid is assigned on every call, so the link built in btnSalvar_Click always
        /// matches what is about to be saved.
        /// </summary>
        private void MontarEntidade()
        {
            entidade.DataSolicitacao = dtpDataSolicitacao.Value;
            // With the deadline unchecked, the picker holds DateTimePicker.MinimumDateTime, and
            // that value is stored.
            entidade.DataExpiracao = dtpExpira.Value;
            entidade.Assinado = false;
            entidade.UserSolicitante = Utils.UsuarioLogado;
            entidade.Guid = Guid.NewGuid();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
             try
            {
                if (!Validar())
                {
                    return;
                }
                MontarEntidade();
                Cursor.Current = Cursors.WaitCursor;
                // The file is uploaded before any database write; if the upload throws, the outer
                // catch reports it and nothing is added.
                Utils.SaveFileAmazon(entidade.ArquivoAssinar);
                // A zero Id means the entity is new, so it is added and saved; the save that
                // follows covers entities that already existed.
                if (entidade.Id == 0)
                {
                    Utils.GetContext().Assinaturas.Add(entidade);
                    Utils.GetContext().SaveChanges();
                }

                Utils.GetContext().SaveChanges();

                // The link is the configured base URL followed by ?guid= and the Guid in its
                // default hyphenated form.
                var url = Utils.GetConfig("URL_ASSINADOR", false) + "?guid=" + entidade.Guid.ToString();
                Clipboard.SetText(url);
                Cursor.Current = Cursors.Default;

                string msg = "Salvo com sucesso!\r\nO link da assinatura está na área de transferência (Ctrl+v).";
                if (cbxEmail.Checked)
                {
                    // Separate try so a mail failure keeps the saved record and only changes the
                    // final message.
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The template is fetched by its configured key, decoded as UTF-8, and
                        // each placeholder is replaced at every occurrence.
                        var templateBytes = Utils.RetrieveFileAmazon(Utils.GetConfig("ASSINADOR_MAIL_TEMPLATE", false));
                        string texto = Encoding.UTF8.GetString(templateBytes);
                        texto = texto.Replace("<NOMECLIENTE>", entidade.ClienteNome);
                        texto = texto.Replace("<NOMEUSER>", entidade.UserSolicitanteNome);
                        texto = texto.Replace("<NOMEEMPRESA>", Utils.GetConfig("NOME_FANTASIA", false));
                        texto = texto.Replace("<LINK>", url);
                        // The deadline sentence is added only when the checkbox is ticked;
                        // otherwise the placeholder becomes empty.
                        var limite = (cbxExpira.Checked?"Você pode realizar a assinatura deste documento até "+entidade.DataExpiracao.ToString("dd/MM/yyyy")+".":"");
                        texto = texto.Replace("<LIMITE>", limite);
                        texto = texto.Replace("<EMPRESA>", Utils.GetConfig("NOME_FANTASIA", false));
                        texto = texto.Replace("<FONEEMPRESA>", Utils.GetConfig("TELEFONE", false));

                        // Reached only with a non-empty client email, because Selecionar disables
                        // the checkbox otherwise.
                        SendMail.SendEmailHtml(entidade.ClienteAssinante.Email, Utils.GetConfig("SMTP_USER_NAME", false),texto);
                        msg += "\r\nE-mail de notificação enviado para " + entidade.ClienteAssinante.Email;
                    }
                    catch(Exception)
                    {
                        msg += "\r\nNão foi possível enviar a notificação por e-mail, use o link da área de transferência.";
                    }
                    
                }
                Cursor.Current = Cursors.Default;
                Utils.Info(msg);
                if (lista!=null)
                {
                    lista.Refresh();
                }
                
                // Closing raises FormClosing, which reverts the context after the changes were
                // saved.
                this.Close();
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void btnClientePF_Click(object sender, EventArgs e)
        {
            // Opened modally in selection mode with this form as the callback target, so a pick
            // comes back through Selecionar.
            Telas.clienteList = new ClienteList();
            Telas.clienteList.SelectionMode = true;
            Telas.clienteList.ReturnFunction = this;
            Telas.clienteList.ShowDialog();
        }

        public void Selecionar(object e)
        {
            entidade.ClienteAssinante = e as Cliente;
            txtCliente.Text = entidade.ClienteNome;
            // A missing or empty email unticks and disables the notify option; any address ticks
            // it by default.
            if (entidade.ClienteAssinante.Email == null || entidade.ClienteAssinante.Email.Length==0)
            {
                cbxEmail.Checked = false;
                cbxEmail.Enabled = false;
            }
            else
            {
                cbxEmail.Checked = true;
                cbxEmail.Enabled = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                using OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Documentos PDF (*.pdf)|*.pdf";
                ofd.Title = "Selecione um arquivo PDF";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    var file = ofd.FileName;
                    // Layout is checked first, before the file is read into memory or sent
                    // anywhere.
                    if (!DocTools.AreAllPagesA4Portrait(file))
                    {
                        Utils.Alert("Não é possível utilizar este documento.\r\nO documento deve ter todas as páginas no formato A4 retrato.");
                        return;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    
                    entidade.ArquivoAssinar = new Anexo();
                    // A 32-hex-digit Guid plus a hyphen is prefixed to the file name so that
                    // uploads with the same name get distinct keys.
                    entidade.ArquivoAssinar.Key = Guid.NewGuid().ToString("N") + "-" + ofd.SafeFileName;
                    entidade.ArquivoAssinar.Guid = Guid.NewGuid();
                    

                    entidade.ArquivoAssinar.Dados = System.IO.File.ReadAllBytes(file);

                    // The whole file is posted to this configured endpoint as the "pdfFile" part,
                    // blocking the UI thread until it replies.
                    string apiUrl = Utils.GetConfig("URL_PDFCHECK", false);

                    using (var client = new System.Net.Http.HttpClient())
                    {
                        // Cria o conteúdo do formulário
                        using (var content = new MultipartFormDataContent())
                        {
                            // Adiciona o arquivo PDF ao conteúdo
                            var fileContent = new ByteArrayContent(entidade.ArquivoAssinar.Dados);
                            fileContent.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/pdf");
                            content.Add(fileContent, "pdfFile", Path.GetFileName(file));


                            // Envia a solicitação POST
                            var response = client.PostAsync(apiUrl, content).Result;

                            // Verifica a resposta
                            if (response.IsSuccessStatusCode)
                            {
                                // Lê o conteúdo da resposta
                                var retorno = response.Content.ReadAsStringAsync().Result;
                                // Acceptance needs a success status and a body that equals "OK"
                                // exactly; anything else rejects the file.
                                if (!retorno.Equals("OK"))
                                {
                                    Cursor.Current = Cursors.Default;
                                    Utils.Erro("Este arquivo PDF não é compatível com o sistema de assinaturas.\r\nTente gerá-lo de outra forma.");
                                    txtArquivo.Text = "";
                                    return;
                                }
                            }
                            else
                            {
                                Cursor.Current = Cursors.Default;
                                Utils.Erro("Este arquivo PDF não é compatível com o sistema de assinaturas.\r\nTente gerá-lo de outra forma.");
                                txtArquivo.Text = "";
                                return;
                            }
                        }
                    }

                    // The name is shown only after both checks pass, which is what lets Validar
                    // accept the file.
                    txtArquivo.Text = ofd.SafeFileName;
                    Cursor.Current = Cursors.Default;
                }
            }
            catch(Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
            finally
            {
                // Resets the cursor on every path, including the early returns.
                Cursor.Current = Cursors.Default;
            }
        }

        private void cbxExpira_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxExpira.Checked)
            {
                dtpExpira.Enabled = true;
                // A minimum value is left behind by unchecking, so a fresh seven-day default is
                // restored before MinDate is raised.
                if (dtpExpira.Value==DateTimePicker.MinimumDateTime)
                {
                    dtpExpira.Value = DateTime.Today.AddDays(7);
                }
                // Set after the value, so a restored date is not pulled down to tomorrow.
                dtpExpira.MinDate = DateTime.Today.AddDays(1);
            }
            else
            {
                dtpExpira.Enabled = false;
                // MinDate is lowered first because setting Value below the current MinDate would
                // throw.
                dtpExpira.MinDate = DateTimePicker.MinimumDateTime;
                dtpExpira.Value = DateTimePicker.MinimumDateTime;
            }
        }

        private void AssinaturaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, after a save or when the user simply closes the form.
            Utils.RevertContext();
        }
    }
}
