/*
 * Edits a bus model. It loads the model's seat layout from the data context, draws it as a grid of
 * buttons in a six-column table, and shows up to four attached photos. Seats, toilets, stairs,
 * fridges and photos are added or removed only in memory, on entidade.PoltronasModelo and
 * entidade.Fotos, and each change redraws either the map through MontarMapa or the photos through
 * MostrarFotos. The capacity box is never typed into; MontarMapa recomputes it from the layout.
 * Saving validates the form, copies its fields into entidade, persists through the context,
 * uploads the photos as a second step, refreshes the optional list and closes the form. Every
 * close calls Utils.RevertContext.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JalveNor.model;
using System.IO;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace JalveNor.views
{
    public partial class ModeloOnibusForm : Form
    {
        /// <summary>
        /// The model is edited in place. It is public, and AddPoltronaForm reaches it through
        /// AddPoltrona.
        /// </summary>
        public ModeloOnibus entidade;
        /// <summary>
        /// The list is optional. When it is null, saving skips the refresh.
        /// </summary>
        private ILista lista;

        /// <summary>
        /// InitializeComponent has to run first, because every later step writes to designer
        /// controls. The seat list is reloaded from the context by matching on the model reference,
        /// so entidade.PoltronasModelo becomes a detached List that the handlers below can freely
        /// add to and remove from.
        /// </summary>
        public ModeloOnibusForm(ModeloOnibus ent, ILista lst = null)
        {
            InitializeComponent();
            entidade = ent;
            entidade.PoltronasModelo = Utils.GetContext().PoltronasModelo.Where(pm => pm.ModeloOnibus == ent).ToList();
            lista = lst;

            if (entidade.PoltronasModelo == null)
            {
                entidade.PoltronasModelo = new List<PoltronaModelo>();
            }

            // This sets the capacity box from the stored Capacidade, but MontarMapa overwrites it
            // with the count derived from the loaded layout.
            DesmontarEntidade();

            CarregarFotosAnexas();

            MontarMapa();

            Utils.ApplyToAllTextBoxes(this);
        }


        private void DesmontarEntidade()
        {
            txtTitulo.Text = entidade.Titulo;
            nstCapacidade.Value = entidade.Capacidade;
        }

        #region Mapa

        private void CarregarFotosAnexas()
        {
            MostrarFotos();
        }

        /// <summary>
        /// The table is rebuilt from scratch on every call, so after any add or remove the layout
        /// and capacity always match the list. A NumericUpDown left at the designer's default range
        /// accepts 0 to 100, so a count above its Maximum makes the last assignment throw.
        /// </summary>
        private void MontarMapa()
        {
            MontarEstruturaMapa();

            foreach (var pol in entidade.PoltronasModelo)
            {
                var btn = new Button();
                // Each button gets its own new Font. MontarEstruturaMapa relies on this when it
                // disposes button fonts.
                btn.Font = new Font(btn.Font, FontStyle.Bold);
                btn.Text = pol.Numero.ToString();
                btn.BackColor = Color.Beige;

                // CO, SL, LE and LC seats keep their number and differ only by text colour. ES, WC
                // and GE items keep the default colour and replace the number with a fixed label.
                // Any other code shows a plain number.
                if (pol.Tipo == "CO")
                {
                    btn.ForeColor = Color.Black;
                }
                else if (pol.Tipo == "SL")
                {
                    btn.ForeColor = Color.Blue;
                }
                else if (pol.Tipo == "LE")
                {
                    btn.ForeColor = Color.Green;
                }
                else if (pol.Tipo == "LC")
                {
                    btn.ForeColor = Color.Red;
                }
                else if (pol.Tipo == "ES")
                {
                    btn.Text = "|||||";
                }
                else if (pol.Tipo == "WC")
                {
                    btn.Text = "WC";
                }
                else if (pol.Tipo == "GE")
                {
                    btn.Text = "Gld";
                }

                btn.Width = 33;
                pnlOnibus.Controls.Add(btn);

                // Column 0 holds the row labels and the narrow column 3 is the aisle gap. Side E
                // fills columns 1 (J) and 2 (anything else); any other side fills 5 (J) and 4
                // (anything else), so windows sit at the outer edges. For example, Lado "D" with
                // Posicao "C" lands in column 4.
                int col;

                if (pol.Lado == "E")
                {
                    if (pol.Posicao == "J")
                    {
                        col = 1;
                    }
                    else
                    {
                        col = 2;
                    }
                }
                else
                {
                    if (pol.Posicao == "J")
                    {
                        col = 5;
                    }
                    else
                    {
                        col = 4;
                    }
                }

                pnlOnibus.SetColumn(btn, col);
                // Fileira is used directly as the table row, so row 0 stays free for the header
                // labels.
                pnlOnibus.SetRow(btn, pol.Fileira);

            }

            // Stairs, toilets and fridges take map cells but are not seats. For example, 40 items
            // with one WC and two ES give a capacity of 37.
            int count = entidade.PoltronasModelo.Where(p => p.Tipo != "ES").Where(p => p.Tipo != "WC").Where(p => p.Tipo != "GE").Count();
            nstCapacidade.Value = count;
        }

        private void MontarEstruturaMapa()
        {
            // The controls are copied into a list first, because Clear empties the collection and
            // the old controls still have to be disposed, since Clear only removes them.
            var antigos = pnlOnibus.Controls.Cast<Control>().ToList();
            pnlOnibus.Controls.Clear();
            foreach (Control c in antigos)
            {
                // The font is read before Dispose. Only buttons carry the Font created in
                // MontarMapa; labels use the inherited font, which must not be disposed.
                var fonte = c is Button ? c.Font : null;
                c.Dispose();
                fonte?.Dispose();
            }

            // Labels 1 to 15 number the rows in column 0, matching the Fileira values used for the
            // seat buttons.
            for (int i = 1; i <= 15; i++)
            {
                var fileira = new Label();
                fileira.Text = i.ToString();
                pnlOnibus.Controls.Add(fileira);
                pnlOnibus.SetColumn(fileira, 0);
                pnlOnibus.SetRow(fileira, i);
            }

            Label janelaEsquerda = new Label();
            janelaEsquerda.Text = "Jan";
            pnlOnibus.Controls.Add(janelaEsquerda);
            pnlOnibus.SetColumn(janelaEsquerda, 1);
            pnlOnibus.SetRow(janelaEsquerda, 0);

            Label corredorEsquerdo = new Label();
            corredorEsquerdo.Text = "Cor";
            pnlOnibus.Controls.Add(corredorEsquerdo);
            pnlOnibus.SetColumn(corredorEsquerdo, 2);
            pnlOnibus.SetRow(corredorEsquerdo, 0);

            Label janelaDireita = new Label();
            janelaDireita.Text = "Jan";
            pnlOnibus.Controls.Add(janelaDireita);
            pnlOnibus.SetColumn(janelaDireita, 5);
            pnlOnibus.SetRow(janelaDireita, 0);

            Label corredorDireito = new Label();
            corredorDireito.Text = "Cor";
            pnlOnibus.Controls.Add(corredorDireito);
            pnlOnibus.SetColumn(corredorDireito, 4);
            pnlOnibus.SetRow(corredorDireito, 0);
        }

        #endregion Mapa

        /// <summary>
        /// Both checks show an alert and return false at the first failure. The capacity test
        /// passes only when the map holds at least one item that is not ES, WC or GE.
        /// </summary>
        private bool Validar()
        {           
            if (txtTitulo.Text.Trim().Length == 0)
            {
                Utils.Alert("Preencha o título.");
                return false;
            }

            if (nstCapacidade.Value == 0)
            {
                Utils.Alert("Adicione poltronas.");
                return false;
            }

            return true;
        }

        private void MontarEntidade()
        {
            // The title is stored exactly as typed; only the validation trims it.
            entidade.Titulo = txtTitulo.Text;
            // The capacity comes from the box that MontarMapa filled, so it is the seat count of
            // the current layout.
            entidade.Capacidade = Convert.ToInt32(nstCapacidade.Value);
            entidade.Ativo = true;
        }
        
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirmation comes before validation, so the user is asked even if the form
                // then turns out to be incomplete.
                if (Utils.Confirm("Está tudo certo?\r\nNão será possível alterar depois.") == false)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;

                if (Validar() == false)
                {
                    return;
                }

                MontarEntidade();

                // Id 0 marks a model that the context does not hold yet. An existing model is
                // already tracked, so SaveChanges alone persists its changes.
                if (entidade.Id == 0)
                {
                    Utils.GetContext().ModelosOnibus.Add(entidade);
                }

                Utils.GetContext().SaveChanges();

                Utils.Info("Salvo com sucesso!");
            }
            catch (Exception ex)
            {

                // A failure while saving the record returns here without uploading, refreshing or
                // closing, so the form stays open for another attempt.
                Cursor.Current = Cursors.Default;
                Utils.Erro(ex);
                return;
            }

            // The upload runs only after the record is saved, and in its own try, so a failed
            // upload reports an error but leaves the saved model and still lets the form close.
            // Every photo in the list is uploaded, including any beyond the fourth that the form
            // does not show.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (entidade.Fotos != null)
                {
                    foreach (var foto in entidade.Fotos)
                    {
                        Utils.SaveFileAmazon(foto);
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.Erro("O modelo de ônibus foi salvo, porém as fotos não puderam ser colocadas no servidor.\r\n" + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            if (lista != null)
            {
                lista.Refresh();
            }
            // Closing raises FormClosing, so RevertContext also runs after a successful save.
            Close();
        }
        
        /// <summary>
        /// The dialog receives this form and returns each new item through AddPoltrona.
        /// </summary>
        private void btnAddPoltrona_Click(object sender, EventArgs e)
        {
            new AddPoltronaForm(this).ShowDialog();
        }

        /// <summary>
        /// This sets the back reference to the model before adding the item, then redraws so the
        /// map and capacity include it.
        /// </summary>
        public void AddPoltrona(PoltronaModelo pol)
        {
            if (entidade.PoltronasModelo == null)
            {
                entidade.PoltronasModelo = new List<PoltronaModelo>();
            }
            pol.ModeloOnibus = entidade;
            entidade.PoltronasModelo.Add(pol);
            MontarMapa();
        }

        private void btnAddFoto_Click(object sender, EventArgs e)
        {
            try
            {
                // A null result means no file was chosen, and the method then returns without
                // changes.
                Anexo foto = Utils.OpenLocalFile("Arquivos de Imagem|*.jpg;*.jpeg;*.png;*.gif;*.bmp");

                if (foto == null)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                if (entidade.Fotos == null)
                {
                    entidade.Fotos = new List<Anexo>();
                }

                // There is no limit on the number of photos, but MostrarFotos shows only the first
                // four.
                entidade.Fotos.Add(foto);

                MostrarFotos();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ce)
            {
                Cursor.Current = Cursors.Default;

                Utils.Erro("Falha ao carregar a imagem.\r" + ce.Message);
            }
        }

        /// <summary>
        /// Slot n always shows Fotos[n-1], so after a removal the remaining photos shift left. Each
        /// previous Image is disposed before being replaced, because every call decodes new images
        /// from the raw bytes. The MemoryStream is left open, since an Image from FromStream needs
        /// its stream for as long as the image lives.
        /// </summary>
        private void MostrarFotos()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                picFoto1.Image?.Dispose();
                picFoto1.Image = null;
                picFoto1.Refresh();

                picFoto2.Image?.Dispose();
                picFoto2.Image = null;
                picFoto2.Refresh();

                picFoto3.Image?.Dispose();
                picFoto3.Image = null;
                picFoto3.Refresh();

                picFoto4.Image?.Dispose();
                picFoto4.Image = null;
                picFoto4.Refresh();
                
                // When there is no list, all four boxes are left empty. That is also the state
                // when the form opens for a model without photos.
                if (entidade.Fotos == null)
                {
                    return;
                }

                if (entidade.Fotos.Count >= 1)
                {
                    var image = Image.FromStream(new MemoryStream(entidade.Fotos[0].Dados));
                    picFoto1.Image = image;
                }

                if (entidade.Fotos.Count >= 2)
                {
                    var image = Image.FromStream(new MemoryStream(entidade.Fotos[1].Dados));
                    picFoto2.Image = image;
                }

                if (entidade.Fotos.Count >= 3)
                {
                    var image = Image.FromStream(new MemoryStream(entidade.Fotos[2].Dados));
                    picFoto3.Image = image;
                }

                if (entidade.Fotos.Count >= 4)
                {
                    var image = Image.FromStream(new MemoryStream(entidade.Fotos[3].Dados));
                    picFoto4.Image = image;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao carregar imagens.\r" + ex.Message);

            }
        }

        /// <summary>
        /// The four delete handlers differ only in the index. An empty slot, where Fotos is null or
        /// too short, throws inside the try, and that exception only resets the cursor with no
        /// message.
        /// </summary>
        private void btnExcluirFoto1_Click(object sender, EventArgs e)
        {
            if (Utils.Confirm("Confirma a exclusão da foto?") == false)
            {
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                entidade.Fotos.Remove(entidade.Fotos[0]);

                MostrarFotos();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnExcluirFoto2_Click(object sender, EventArgs e)
        {
            if (Utils.Confirm("Confirma a exclusão da foto?") == false)
            {
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                entidade.Fotos.Remove(entidade.Fotos[1]);

                MostrarFotos();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnExcluirFoto3_Click(object sender, EventArgs e)
        {
            if (Utils.Confirm("Confirma a exclusão da foto?") == false)
            {
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                entidade.Fotos.Remove(entidade.Fotos[2]);

                MostrarFotos();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnExcluirFoto4_Click(object sender, EventArgs e)
        {
            if (Utils.Confirm("Confirma a exclusão da foto?") == false)
            {
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                entidade.Fotos.Remove(entidade.Fotos[3]);

                MostrarFotos();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnRmvPoltrona_Click(object sender, EventArgs e)
        {
            try
            {
                // The typed text is parsed with Convert.ToInt32. A non-number fails there, and a
                // number with no match fails in First; both cases show the same error.
                Input input = new Input("Digite o número da poltrona:", "");
                input.ShowDialog();
                Cursor.Current = Cursors.WaitCursor;

                int numPol = Convert.ToInt32(input.InputString);
                // Only the first item with that number is removed. Tipo is not checked, so stairs,
                // toilets or fridges whose Numero matches are removed too.
                var pol = entidade.PoltronasModelo.Where(p => p.Numero == numPol).First();
                entidade.PoltronasModelo.Remove(pol);
                MontarMapa();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao remover poltrona.");
            }
        }

        private void btnRmvBanheiros_Click(object sender, EventArgs e)
        {
            try
            {
                if (Utils.Confirm("Irá remover todos os banheiros do veículo.\rTem certeza?") == false)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;

                // ToList takes a snapshot first, because removing from the list while the Where
                // query is still enumerating it would throw.
                var pols = entidade.PoltronasModelo.Where(p => p.Tipo == "WC").ToList();

                foreach (var item in pols)
                {
                    entidade.PoltronasModelo.Remove(item);
                }
                MontarMapa();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao remover banheiros.");
            }
        }

        private void btnRmvEscadas_Click(object sender, EventArgs e)
        {
            try
            {
                if (Utils.Confirm("Irá remover todas as escadas do veículo.\rTem certeza?") == false)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;

                var pols = entidade.PoltronasModelo.Where(p => p.Tipo == "ES").ToList();

                foreach (var item in pols)
                {
                    entidade.PoltronasModelo.Remove(item);
                }
                MontarMapa();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao remover escadas.");
            }
        }

        private void btnRmvGeladeiras_Click(object sender, EventArgs e)
        {
            try
            {
                if (Utils.Confirm("Irá remover todas as geladeiras do veículo.\rTem certeza?") == false)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;

                var pols = entidade.PoltronasModelo.Where(p => p.Tipo == "GE").ToList();

                foreach (var item in pols)
                {
                    entidade.PoltronasModelo.Remove(item);
                }
                MontarMapa();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao remover geladeiras.");
            }
        }

        private void btnVisualizar1_Click(object sender, EventArgs e)
        {
            try
            {
                // The Count check keeps the index in range. A null Fotos throws here instead, and
                // that is reported by the catch.
                if (entidade.Fotos.Count >= 1)
                {
                    VisualizarImagem(entidade.Fotos[0]);
                }              
            }
            catch (Exception ce)
            {
                Utils.Erro("Falha ao executar operação.\r" + ce.Message);
            }
        }

        private void btnVisualizar2_Click(object sender, EventArgs e)
        {
            try
            {
                if (entidade.Fotos.Count >= 2)
                {
                    VisualizarImagem(entidade.Fotos[1]);
                }                
            }
            catch (Exception ce)
            {
                Utils.Erro("Falha ao executar operação.\r" + ce.Message);
            }
        }

        private void btnVisualizar3_Click(object sender, EventArgs e)
        {
            try
            {
                if (entidade.Fotos.Count >= 3)
                {
                    VisualizarImagem(entidade.Fotos[2]);
                }                
            }
            catch (Exception ce)
            {
                Utils.Erro("Falha ao executar operação.\r" + ce.Message);
            }
        }

        private void btnVisualizar4_Click(object sender, EventArgs e)
        {
            try
            {
                if (entidade.Fotos.Count >= 4)
                {
                    VisualizarImagem(entidade.Fotos[3]);
                }              
            }
            catch (Exception ce)
            {
                Utils.Erro("Falha ao executar operação.\r" + ce.Message);
            }
        }

        /// <summary>
        /// Opening the file is left to Utils.ViewFile; this method only handles the cursor and
        /// reports failures.
        /// </summary>
        private void VisualizarImagem(Anexo foto)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                Utils.ViewFile(foto);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ce)
            {
                Cursor.Current = Cursors.Default;
                Utils.Erro("Falha ao executar operação.\r" + ce.Message);
            }
        }

        private void ModeloOnibusForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close, both after a save and when the form is dismissed without
            // saving.
            Utils.RevertContext();
        }
    }
}
