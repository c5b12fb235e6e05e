/*
 * Edits one Cliente in a Windows Forms dialog. The constructor copies the entity's fields into the
 * controls and shows its stored photo. Salvar validates, writes the controls back through
 * MontarEntidade, uploads any new photo and saves the shared context returned by Utils.GetContext.
 * A new photo comes from a local file or from WebcamPhotoForm, which calls back through
 * ReturnImagem. Either way it waits in fotoNova and is attached to the entity only on save.
 * Closing the form always calls Utils.RevertContext.
 */
using JalveNor.classes;
using JalveNor.model;
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace JalveNor.views
{
    public partial class ClienteForm : Form, IWebcam
    {
        private Cliente entidade;
        private ILista lista;
        /// <summary>
        /// Photo chosen while the form is open; null means the client keeps its current
        /// entidade.Foto.
        /// </summary>
        private Anexo fotoNova;

        public ClienteForm(Cliente ent, ILista lst = null)
        {
            InitializeComponent();
            entidade = ent;
            lista = lst;
            // The empty string is the "no agent" entry; MontarEntidade's as Agente turns it into
            // null.
            cmbAgente.Items.Add("");
            cmbAgente.Items.AddRange(Utils.GetContext().Agentes.Where(a => a.Ativo).OrderBy(a => a.Nome).ToArray());
            // The query above drops inactive agents, so a client's own inactive agent is appended
            // so it can still be shown and kept selected.
            if (entidade.Agente != null && !entidade.Agente.Ativo)
                cmbAgente.Items.Add(entidade.Agente);
            cmbAgente.SelectedItem = entidade.Agente ?? (object)"";

            txtNome.Text = entidade.Nome;
            txtCPF.Text = entidade.CPF;
            // Dates at or below the picker's minimum, such as an unset DateTime, would be out of
            // the picker's range, so the picker keeps its own value instead.
            if (entidade.DataNascimento > DateTimePicker.MinimumDateTime)
                dtpNascimento.Value = entidade.DataNascimento;
            txtDocumento.Text = entidade.Documento;
            txtEmissor.Text = entidade.Emissor;
            txtPassaporte.Text = entidade.Passaporte;
            txtLocalNascimento.Text = entidade.LocalNascimento;
            txtTelefone.Text = entidade.Telefone;
            txtCelular.Text = entidade.Celular;
            txtEmail.Text = entidade.Email;
            txtProfissao.Text = entidade.Profissao;
            txtCamiseta.Text = entidade.TamanhoCamiseta;
            nstCalcado.Value = entidade.NumeroCalcado;
            txtEndereco.Text = entidade.Endereco;
            txtNumero.Text = entidade.Numero;
            txtComplemento.Text = entidade.Complemento;
            txtBairro.Text = entidade.Bairro;
            txtCidade.Text = entidade.Cidade;
            txtEstado.Text = entidade.Estado;
            txtCEP.Text = entidade.CEP;
            txtContatoNome.Text = entidade.ContatoEmergenciaNome;
            txtContatoTelefone.Text = entidade.ContatoEmergenciaTelefone;
            txtAlergias.Text = entidade.AlergiasProblemasSaude;
            txtRemedio.Text = entidade.RemedioContinuo;
            txtObservacoes.Text = entidade.Observacoes;
            cbxRestricaoCredito.Checked = entidade.RestricaoCredito;
            // The stored photo is fetched again by its Key each time the form opens.
            if (entidade.Foto != null)
                MostrarFoto(Utils.RetrieveFileAmazon(entidade.Foto.Key));
            Utils.ApplyToAllTextBoxes(this);
        }

        private void MostrarFoto(byte[] dados)
        {
            // An empty array leaves the picture box as it is.
            if (dados.Length > 0)
                picFoto.Image = Image.FromStream(new MemoryStream(dados));
        }

        private bool Validar()
        {
            if (txtNome.Text.Trim().Length == 0)
            {
                Utils.Alert("Preencha o nome");
                return false;
            }
            return true;
        }

        private void MontarEntidade()
        {
            entidade.Nome = txtNome.Text.Trim();
            entidade.CPF = txtCPF.Text;
            // Only the date part is kept, so the picker's time of day is dropped.
            entidade.DataNascimento = dtpNascimento.Value.Date;
            entidade.Documento = txtDocumento.Text;
            entidade.Emissor = txtEmissor.Text;
            entidade.Passaporte = txtPassaporte.Text;
            entidade.LocalNascimento = txtLocalNascimento.Text;
            entidade.Telefone = txtTelefone.Text;
            entidade.Celular = txtCelular.Text;
            entidade.Email = txtEmail.Text;
            entidade.Profissao = txtProfissao.Text;
            entidade.TamanhoCamiseta = txtCamiseta.Text;
            entidade.NumeroCalcado = (int)nstCalcado.Value;
            entidade.Agente = cmbAgente.SelectedItem as Agente;
            entidade.Endereco = txtEndereco.Text;
            entidade.Numero = txtNumero.Text;
            entidade.Complemento = txtComplemento.Text;
            entidade.Bairro = txtBairro.Text;
            entidade.Cidade = txtCidade.Text;
            entidade.Estado = txtEstado.Text;
            entidade.CEP = txtCEP.Text;
            entidade.ContatoEmergenciaNome = txtContatoNome.Text;
            entidade.ContatoEmergenciaTelefone = txtContatoTelefone.Text;
            entidade.AlergiasProblemasSaude = txtAlergias.Text;
            entidade.RemedioContinuo = txtRemedio.Text;
            entidade.Observacoes = txtObservacoes.Text;
            entidade.RestricaoCredito = cbxRestricaoCredito.Checked;
            // Id 0 marks a client not yet stored, so the creation stamp is set only once, while
            // the alteration stamp is set on every save.
            if (entidade.Id == 0)
            {
                entidade.DataCadastro = DateTime.Now;
                entidade.UserCadastro = Utils.UsuarioLogado;
            }
            entidade.DataAlteracao = DateTime.Now;
            entidade.UserAlteracao = Utils.UsuarioLogado;
            if (fotoNova != null)
                entidade.Foto = fotoNova;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // MontarEntidade runs only after validation passes, so a rejected save leaves the
                // entity untouched.
                if (!Validar()) return;
                MontarEntidade();

                Cursor.Current = Cursors.WaitCursor;
                // The file upload runs before any database save; an exception in either goes to
                // the catch and the form stays open.
                if (fotoNova != null)
                    Utils.SaveFileAmazon(fotoNova);
                // A new client is added and saved here; the SaveChanges below then runs for every
                // client, new or existing.
                if (entidade.Id == 0)
                {
                    Utils.GetContext().Clientes.Add(entidade);
                    Utils.GetContext().SaveChanges();
                }
                Utils.GetContext().SaveChanges();
                Cursor.Current = Cursors.Default;

                Utils.Info("Salvo com sucesso!");
                if (lista != null)
                    lista.Refresh();
                // Closing raises FormClosing, which reverts the context after the save has
                // completed.
                Close();
            }
            catch (Exception ex)
            {
                // Restores the cursor that the try block may have left as a wait cursor.
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void btnFotoArquivo_Click(object sender, EventArgs e)
        {
            try
            {
                var anexo = Utils.OpenLocalFile("Imagens (*.jpg;*.jpeg;*.png;*.bmp)|*.jpg;*.jpeg;*.png;*.bmp");
                if (anexo == null) return;
                // The image is displayed before fotoNova is set, so a file that fails to load as
                // an image throws first and the previous choice is kept.
                MostrarFoto(anexo.Dados);
                fotoNova = anexo;
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        private void btnFotoWebcam_Click(object sender, EventArgs e)
        {
            // Shown modally with this form as the IWebcam target, so ReturnImagem may run before
            // ShowDialog returns.
            Telas.webcamPhotoForm = new WebcamPhotoForm(this);
            Telas.webcamPhotoForm.ShowDialog();
            Telas.webcamPhotoForm.Dispose();
        }

        // The photo taken and cropped in WebcamPhotoForm.
        public void ReturnImagem(Image imagem)
        {
            // Re-encodes the webcam image as JPEG under a unique key: a 32-hex-digit GUID followed
            // by "-webcam.jpg".
            using (var ms = new MemoryStream())
            {
                imagem.Save(ms, ImageFormat.Jpeg);
                fotoNova = new Anexo { Key = Guid.NewGuid().ToString("N") + "-webcam.jpg", Dados = ms.ToArray() };
            }
            // picFoto gets its own Bitmap copy instead of the caller's image object.
            picFoto.Image = new Bitmap(imagem);
        }

        private void ClienteForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Utils.RevertContext();
        }
    }
}
