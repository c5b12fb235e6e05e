/*
 * Shows one Pacote read-only across tabs for general data, fares, buses, lodging, passengers,
 * pre-sale and waiting list. The constructor stores the package in entidade, builds the controls
 * and fills every tab once through DesmontarEntidade. After that, clicks on the bus, accommodation
 * and room grids redraw the dependent views from that grid's current row. The bus grid's current
 * row is also the state that seat-button and photo clicks read back. Throughout, a seat or ticket
 * counts as reserved when its Venda is Provisoria, and as sold otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalveNor.model;

namespace JalveNor.views {
    /// <summary>
    /// Fills nothing on its own: every control is created in InitializeComponent, and the data
    /// comes from the Pacote given to the constructor.
    /// </summary>
    public class PacoteCatalogoForm : Form {
        /// <summary>
        /// The package shown by the form; set once in the constructor. btnProgramacao_Click writes
        /// downloaded file bytes into its ProgramacaoPDF or ProgramacaoImg so they are fetched only
        /// once.
        /// </summary>
        private Pacote entidade;
        private IContainer components;
        private TabControl tabControl;
        private TabPage tabGeneral;
        private TabPage tabBus;
        private TabPage tabHospedagem;
        private Label label76;
        private Label label49;
        private Label label67;
        private Label label26;
        private Label label13;
        private Label label9;
        private Label label7;
        private Label label6;
        private Label label3;
        private Label label1;
        private TextBox txtTitulo;
        private TextBox txtIncluso;
        private TextBox txtStatus;
        private TextBox txtCidadeUfDestino;
        private TextBox txtDataRetorno;
        private TextBox txtCidadeUfPartida;
        private TextBox txtDataPartida;
        private TextBox txtTipoDestino;
        private TextBox txtObs;
        private TextBox txtLocaisEmbarque;
        private TabPage tabPassageiros;
        private TabPage tabEspera;
        private DataGridView dgvPassageiros;
        private DataGridView dgvEspera;
        private TabPage tabTarifas;
        private GroupBox groupBoxTarifas;
        private GroupBox groupBox7;
        private DataGridView dgvHospedes;
        private GroupBox groupBox6;
        private DataGridView dgvQuartos;
        private GroupBox groupBox5;
        private DataGridView dgvAcomodacoes;
        private TabPage tabPrevenda;
        private DataGridView dgvPrevenda;
        private TableLayoutPanel pnlOnibus;
        private GroupBox groupBox8;
        private DataGridView dgvBus;
        private GroupBox groupBox9;
        private TextBox txtMostrarNomePassageiro;
        private TextBox txtMostrarNroPoltrona;
        private Label label27;
        private Label label28;
        private TextBox txtPoltronasLivres;
        private TextBox txtPoltronasOcupadas;
        private TextBox txtTotalPoltronas;
        private Label label59;
        private Label label58;
        private Label label29;
        private TextBox txtPoltronasReservadas;
        private Label label30;
        private PictureBox picFoto1;
        private PictureBox picFoto2;
        private PictureBox picFoto3;
        private PictureBox picFoto4;
        private DataGridView dgvTarifas;
        private Button btnProgramacao;

        /// <summary>
        /// InitializeComponent must run before DesmontarEntidade, because the fill writes into
        /// controls that exist only after it. An exception during the fill goes to Utils.Erro and
        /// the form still opens, with the tabs filled up to the failing step.
        /// Utils.ApplyToAllTextBoxes runs outside the try, after the fill.
        /// </summary>
        public PacoteCatalogoForm(Pacote pac) {
            entidade = pac;
            InitializeComponent();
            this.Text = pac.Titulo;

            try {
                DesmontarEntidade();
            } catch (Exception ex) {
                Utils.Erro(ex);
            } finally {
                Cursor.Current = Cursors.Default;
            }
            Utils.ApplyToAllTextBoxes(this);
        }

        /// <summary>
        /// Copies the package into the controls in a fixed order. Each grid is bound before its
        /// columns are arranged, and the lodging grids are bound before MostrarQuartos and
        /// MostrarHospedes read their current rows.
        /// </summary>
        private void DesmontarEntidade() {
            txtTitulo.Text = entidade.Titulo;
            txtDataPartida.Text = entidade.DataPartida.ToString("dd/MM/yyyy");
            txtDataRetorno.Text = entidade.DataRetorno.ToString("dd/MM/yyyy");
            txtStatus.Text = entidade.Status;
            txtCidadeUfPartida.Text = entidade.CidadePartida + "-" + entidade.UfPartida;
            txtCidadeUfDestino.Text = entidade.CidadeDestino + "-" + entidade.UfDestino;
            txtObs.Text = entidade.Obs;
            txtTipoDestino.Text = entidade.TipoDestino.Titulo;
            txtIncluso.Text = entidade.Incluso;
            txtObs.Text = entidade.Obs;
            // One boarding place per line; a multiline TextBox needs "\r\n" to break lines.
            txtLocaisEmbarque.Text = string.Join("\r\n", from item in entidade.LocaisEmbarque select item.Detalhes);
            // The button is disabled only when both files are missing; with either one present,
            // btnProgramacao_Click can open it.
            if (entidade.ProgramacaoPDF == null && entidade.ProgramacaoImg == null) {
                btnProgramacao.Enabled = false;
                btnProgramacao.Text = "Programação indisponível";
            }

            // The group caption carries the maximum number of instalments, so it is rebuilt here
            // rather than set in the designer.
            groupBoxTarifas.Text = "Tarifas (parcelamento em até " + entidade.ParcelamentoMaximo.ToString() + " vezes)";
            dgvTarifas.Bind(entidade.TiposTarifa, true);
            Telas.OrganizarColunas(dgvTarifas, TipoTarifa.Exibir);
            dgvBus.Bind(entidade.OnibusPacote, true);
            Telas.OrganizarColunas(dgvBus, OnibusPacote.Exibir);
            // The total comes from each bus model's Capacidade, not from counting seat entries.
            // For example, models of 44 and 46 seats give Qtd = 90; with 30 final sales and 5
            // provisional ones, QtdLivre = 90 - 5 - 30 = 55.
            int Qtd = 0;
            int QtdVendida = 0;
            int QtdReservada = 0;
            foreach (var i in entidade.OnibusPacote) {
                QtdVendida += i.PoltronasOnibusPacote.Where(p => p.Ocupada && !p.Passagem.Venda.Provisoria).Count();
                QtdReservada += i.PoltronasOnibusPacote.Where(p => p.Ocupada && p.Passagem.Venda.Provisoria).Count();
                Qtd += i.ModeloOnibus.Capacidade;
            }

            int QtdLivre = Qtd - QtdReservada - QtdVendida;
            txtTotalPoltronas.Text = Qtd.ToString();
            txtPoltronasOcupadas.Text = QtdVendida.ToString();
            txtPoltronasReservadas.Text = QtdReservada.ToString();
            txtPoltronasLivres.Text = QtdLivre.ToString();

            dgvAcomodacoes.Bind(entidade.Acomodacoes, true);
            Telas.OrganizarColunas(dgvAcomodacoes, Acomodacao.Exibir);
            // MostrarQuartos runs first because MostrarHospedes reads the room grid's current row,
            // which only exists after the rooms are bound.
            MostrarQuartos();
            MostrarHospedes();
            // When Passagens is null, both ticket grids stay unbound. Inactive tickets appear in
            // neither grid, and each active ticket goes to exactly one of them according to
            // Venda.Provisoria.
            if (entidade.Passagens != null) {
                dgvPassageiros.Bind(entidade.Passagens.Where(p => p.Ativo && !p.Venda.Provisoria).ToList(), true);
                Telas.OrganizarColunas(dgvPassageiros, Passagem.Exibir);
                dgvPrevenda.Bind(entidade.Passagens.Where(p => p.Ativo && p.Venda.Provisoria).ToList(), true);
                Telas.OrganizarColunas(dgvPrevenda, Passagem.Exibir);
            }

            dgvEspera.Bind(entidade.ListaEspera, true);
            Telas.OrganizarColunas(dgvEspera, Espera.ExibirTelaPacote);
        }

        //--------------------------------------------
        //          Métodos úteis para as telas
        private void MostrarQuartos() {
            // With no hotel selected, the room grid keeps whatever it showed before.
            if (dgvAcomodacoes.CurrentRow == null) return;
            Acomodacao acom = (Acomodacao) dgvAcomodacoes.CurrentRow.DataBoundItem;
            dgvQuartos.Bind(acom.Quartos, true);
            Telas.OrganizarColunas(dgvQuartos, Quarto.Exibir);
        }

        private void MostrarHospedes() {
            // With no room selected, the guest grid is emptied rather than left showing guests of
            // another room.
            if (dgvQuartos.CurrentRow == null) { dgvHospedes.DataSource = null; return; }
            Quarto quarto = (Quarto) dgvQuartos.CurrentRow.DataBoundItem;
            dgvHospedes.Bind(quarto.Hospedes, true);
            Telas.OrganizarColunas(dgvHospedes, QuartoPax.Exibir);
        }

        /// <summary>
        /// A different hotel means a different room list, so the rooms are rebound before the
        /// guests.
        /// </summary>
        private void dgvAcomodacoes_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            try {
                MostrarQuartos();
                MostrarHospedes();
            } catch (Exception ex) {
                Utils.Erro(ex);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }
        private void dgvQuartos_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;
                MostrarHospedes();
            } catch (Exception ex) {
                Utils.Erro(ex);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Selecting a bus rebuilds its seat map and reloads its photos; both read
        /// dgvBus.CurrentRow.
        /// </summary>
        private void dgvBus_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;
                MontarMapa();
                MostrarFotos();
            } catch (Exception ex) {
                Utils.Erro(ex);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Lays out one button per seat of the selected bus's model in the 6-column pnlOnibus grid,
        /// coloured by the seat's state on this trip.
        /// </summary>
        private void MontarMapa() {
            if (dgvBus.CurrentRow == null) return;
            OnibusPacote onibPac = (OnibusPacote)dgvBus.CurrentRow.DataBoundItem;
            var poltronas = onibPac.ModeloOnibus.PoltronasModelo;
            // The old buttons are copied out before Clear, because Clear only detaches them. Each
            // button's Font is read before the button is disposed, because that bold Font was
            // created per button.
            var antigos = pnlOnibus.Controls.Cast<Control>().ToList();
            pnlOnibus.Controls.Clear();
            foreach (Control c in antigos) {
                var fonte = c.Font;
                c.Dispose();
                fonte.Dispose();
            }
            foreach (var pol in poltronas) {
                var btn = new Button();
                // Each button gets its own bold Font, which the next rebuild disposes.
                btn.Font = new Font(btn.Font, FontStyle.Bold);
                btn.Text = pol.Numero.ToString();
                // Light green means no occupied entry for the seat. Yellow means occupied and some
                // entry for the seat has a provisional sale. Red with white text means occupied
                // otherwise. btnPoltrona_Click treats light green as free.
                if (onibPac.PoltronasOnibusPacote.Exists(pop => pop.PoltronaModelo == pol && pop.Ocupada)) {
                    if (onibPac.PoltronasOnibusPacote.Exists(pop => pop.PoltronaModelo == pol && pop.Passagem.Venda.Provisoria)) {
                        btn.BackColor = Color.Yellow;
                    } else {
                        btn.BackColor = Color.Red;
                        btn.ForeColor = Color.White;
                    }
                } else {
                    btn.BackColor = Color.LightGreen;
                }

                // The seat-type code sets the text colour; "LC" keeps white text on a red seat.
                // "ES", "WC" and "GE" become disabled white buttons with fixed text, so they never
                // reach btnPoltrona_Click.
                if (pol.Tipo == "CO") {
                    btn.ForeColor = Color.Black;
                } else if (pol.Tipo == "SL") {
                    btn.ForeColor = Color.Blue;
                } else if (pol.Tipo == "LE") {
                    btn.ForeColor = Color.Green;
                } else if (pol.Tipo == "LC" && btn.BackColor != Color.Red) {
                    btn.ForeColor = Color.Red;
                } else if (pol.Tipo == "ES") {
                    btn.Text = "|||||";
                    btn.BackColor = Color.White;
                    btn.Enabled = false;
                } else if (pol.Tipo == "WC") {
                    btn.Text = "WC";
                    btn.BackColor = Color.White;
                    btn.Enabled = false;
                } else if (pol.Tipo == "GE") {
                    btn.Text = "Gld";
                    btn.BackColor = Color.White;
                    btn.Enabled = false;
                }

                btn.Width = 35;
                btn.Click += btnPoltrona_Click;
                pnlOnibus.Controls.Add(btn);
                // Side "E" maps to columns 1 ("J") or 2, any other side to columns 5 ("J") or 4.
                // Columns 0 and 3 stay empty, and column 3 is the narrow 5% column. Fileira is
                // 1-based, so Fileira 1 lands in row 0.
                int coluna = 0;
                if (pol.Lado == "E") {
                    if (pol.Posicao == "J") {
                        coluna = 1;
                    } else {
                        coluna = 2;
                    }
                } else {
                    if (pol.Posicao == "J") {
                        coluna = 5;
                    } else {
                        coluna = 4;
                    }
                }

                pnlOnibus.SetColumn(btn, coluna);
                pnlOnibus.SetRow(btn, pol.Fileira - 1);
            }
        }

        /// <summary>
        /// For a taken seat, the button text is parsed back into a seat number. That number finds
        /// the model seat, then the first trip entry for that seat, and the passenger's name comes
        /// from its Passagem. Any failure is reported with a "Falha ao selecionar poltrona."
        /// prefix.
        /// </summary>
        private void btnPoltrona_Click(object sender, EventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;
                txtMostrarNroPoltrona.Text = ((Button)sender).Text;
                if (((Button)sender).BackColor == Color.LightGreen) {
                    txtMostrarNomePassageiro.Text = "Poltrona livre";
                } else {
                    OnibusPacote onibPac = (OnibusPacote)dgvBus.CurrentRow.DataBoundItem;
                    var modPol =
                      onibPac.ModeloOnibus.PoltronasModelo.Where(
                        p => p.Numero == Convert.ToInt32(((Button)sender).Text)).First();
                    txtMostrarNomePassageiro.Text = onibPac.PoltronasOnibusPacote
                      .Where(pop => pop.PoltronaModelo == modPol).First().Passagem.Passageiro.Nome;
                }
            } catch (Exception ex) {
                Utils.Erro("Falha ao selecionar poltrona.\r" + ex.Message);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the first photo of the selected bus model. It does nothing when no bus is selected
        /// or when the model has no photo; the other three handlers do the same for indexes 1 to 3.
        /// </summary>
        private void picFoto1_Click(object sender, EventArgs e) {
            try {
                if (dgvBus.CurrentRow == null) return;
                OnibusPacote onibPac = (OnibusPacote) dgvBus.CurrentRow.DataBoundItem;
                if (onibPac.ModeloOnibus.Fotos.Count < 1) return;
                Utils.ViewFile(onibPac.ModeloOnibus.Fotos[0]);
            } catch (Exception ex) {
                Utils.Erro(ex);
            }
        }
        private void picFoto2_Click(object sender, EventArgs e) {
            try {
                if (dgvBus.CurrentRow == null) return;
                OnibusPacote onibPac = (OnibusPacote) dgvBus.CurrentRow.DataBoundItem;
                if (onibPac.ModeloOnibus.Fotos.Count < 2) return;
                Utils.ViewFile(onibPac.ModeloOnibus.Fotos[1]);
            } catch (Exception ex) {
                Utils.Erro(ex);
            }
        }
        private void picFoto3_Click(object sender, EventArgs e) {
            try {
                if (dgvBus.CurrentRow == null) return;
                OnibusPacote onibPac = (OnibusPacote) dgvBus.CurrentRow.DataBoundItem;
                if (onibPac.ModeloOnibus.Fotos.Count < 3) return;
                Utils.ViewFile(onibPac.ModeloOnibus.Fotos[2]);
            } catch (Exception ex) {
                Utils.Erro(ex);
            }
        }
        private void picFoto4_Click(object sender, EventArgs e) {
            try {
                if (dgvBus.CurrentRow == null) return;
                OnibusPacote onibPac = (OnibusPacote) dgvBus.CurrentRow.DataBoundItem;
                if (onibPac.ModeloOnibus.Fotos.Count < 4) return;
                Utils.ViewFile(onibPac.ModeloOnibus.Fotos[3]);
            } catch (Exception ex) {
                Utils.Erro(ex);
            }
        }

        /// <summary>
        /// The old images are disposed and cleared first, so a bus with fewer photos leaves no
        /// stale picture. Then, for up to four photos, the bytes are downloaded by Key into each
        /// photo's Dados and decoded only when non-empty. Photos beyond the fourth are not loaded.
        /// </summary>
        private void MostrarFotos() {
            try {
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
                OnibusPacote onibPac = (OnibusPacote)dgvBus.CurrentRow.DataBoundItem;
                if (onibPac.ModeloOnibus.Fotos == null) return;
                if (onibPac.ModeloOnibus.Fotos.Count >= 1) {
                    onibPac.ModeloOnibus.Fotos[0].Dados = Utils.RetrieveFileAmazon(onibPac.ModeloOnibus.Fotos[0].Key);
                    if (onibPac.ModeloOnibus.Fotos[0].Dados.Length != 0) {
                        // The MemoryStream is left open because an Image from FromStream needs its
                        // stream for the image's whole lifetime.
                        Image img = Image.FromStream(new MemoryStream(onibPac.ModeloOnibus.Fotos[0].Dados));
                        picFoto1.Image = img;
                    }
                }

                if (onibPac.ModeloOnibus.Fotos.Count >= 2) {
                    onibPac.ModeloOnibus.Fotos[1].Dados = Utils.RetrieveFileAmazon(onibPac.ModeloOnibus.Fotos[1].Key);
                    if (onibPac.ModeloOnibus.Fotos[1].Dados.Length != 0) {
                        Image img = Image.FromStream(new MemoryStream(onibPac.ModeloOnibus.Fotos[1].Dados));
                        picFoto2.Image = img;
                    }
                }

                if (onibPac.ModeloOnibus.Fotos.Count >= 3) {
                    onibPac.ModeloOnibus.Fotos[2].Dados = Utils.RetrieveFileAmazon(onibPac.ModeloOnibus.Fotos[2].Key);
                    if (onibPac.ModeloOnibus.Fotos[2].Dados.Length != 0) {
                        Image img = Image.FromStream(new MemoryStream(onibPac.ModeloOnibus.Fotos[2].Dados));
                        picFoto3.Image = img;
                    }
                }

                if (onibPac.ModeloOnibus.Fotos.Count >= 4) {
                    onibPac.ModeloOnibus.Fotos[3].Dados = Utils.RetrieveFileAmazon(onibPac.ModeloOnibus.Fotos[3].Key);
                    if (onibPac.ModeloOnibus.Fotos[3].Dados.Length != 0) {
                        Image img = Image.FromStream(new MemoryStream(onibPac.ModeloOnibus.Fotos[3].Dados));
                        picFoto4.Image = img;
                    }
                }
            } catch (Exception ex) {
                Utils.Erro(ex);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The PDF takes precedence over the image. Bytes are downloaded only when Dados is still
        /// null and are kept on entidade, so repeat clicks reuse them.
        /// </summary>
        private void btnProgramacao_Click(object sender, EventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;

                if (entidade.ProgramacaoPDF != null) {
                    if (entidade.ProgramacaoPDF.Dados == null) {
                        entidade.ProgramacaoPDF.Dados = Utils.RetrieveFileAmazon(entidade.ProgramacaoPDF.Key);
                    }

                    Utils.ViewFile(entidade.ProgramacaoPDF);
                } else if (entidade.ProgramacaoImg != null) {
                    if (entidade.ProgramacaoImg.Dados == null) {
                        entidade.ProgramacaoImg.Dados = Utils.RetrieveFileAmazon(entidade.ProgramacaoImg.Key);
                    }

                    Utils.ViewFile(entidade.ProgramacaoImg);
                }
            } catch (Exception ex) {
                Utils.Erro(ex);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Disposes the designer container before the base form disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, places them and wires every event handler this form uses.
        /// pnlOnibus is given 6 percentage columns and 12 rows of 35 pixels, which MontarMapa
        /// fills.
        /// </summary>
        private void InitializeComponent() {
            tabControl = new TabControl();
            tabGeneral = new TabPage();
            btnProgramacao = new Button();
            txtObs = new TextBox();
            txtLocaisEmbarque = new TextBox();
            txtIncluso = new TextBox();
            txtStatus = new TextBox();
            txtCidadeUfDestino = new TextBox();
            txtDataRetorno = new TextBox();
            txtCidadeUfPartida = new TextBox();
            txtDataPartida = new TextBox();
            txtTipoDestino = new TextBox();
            txtTitulo = new TextBox();
            label76 = new Label();
            label49 = new Label();
            label67 = new Label();
            label26 = new Label();
            label13 = new Label();
            label9 = new Label();
            label7 = new Label();
            label6 = new Label();
            label3 = new Label();
            label1 = new Label();
            tabTarifas = new TabPage();
            groupBoxTarifas = new GroupBox();
            dgvTarifas = new DataGridView();
            tabBus = new TabPage();
            groupBox9 = new GroupBox();
            txtMostrarNomePassageiro = new TextBox();
            txtMostrarNroPoltrona = new TextBox();
            label27 = new Label();
            label28 = new Label();
            groupBox8 = new GroupBox();
            txtPoltronasReservadas = new TextBox();
            label30 = new Label();
            txtPoltronasLivres = new TextBox();
            picFoto1 = new PictureBox();
            picFoto2 = new PictureBox();
            picFoto3 = new PictureBox();
            picFoto4 = new PictureBox();
            txtPoltronasOcupadas = new TextBox();
            txtTotalPoltronas = new TextBox();
            label59 = new Label();
            label58 = new Label();
            label29 = new Label();
            dgvBus = new DataGridView();
            pnlOnibus = new TableLayoutPanel();
            tabHospedagem = new TabPage();
            groupBox7 = new GroupBox();
            dgvHospedes = new DataGridView();
            groupBox6 = new GroupBox();
            dgvQuartos = new DataGridView();
            groupBox5 = new GroupBox();
            dgvAcomodacoes = new DataGridView();
            tabPassageiros = new TabPage();
            dgvPassageiros = new DataGridView();
            tabPrevenda = new TabPage();
            dgvPrevenda = new DataGridView();
            tabEspera = new TabPage();
            dgvEspera = new DataGridView();
            tabControl.SuspendLayout();
            tabGeneral.SuspendLayout();
            tabTarifas.SuspendLayout();
            groupBoxTarifas.SuspendLayout();
            ((ISupportInitialize)dgvTarifas).BeginInit();
            tabBus.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox8.SuspendLayout();
            ((ISupportInitialize)picFoto1).BeginInit();
            ((ISupportInitialize)picFoto2).BeginInit();
            ((ISupportInitialize)picFoto3).BeginInit();
            ((ISupportInitialize)picFoto4).BeginInit();
            ((ISupportInitialize)dgvBus).BeginInit();
            tabHospedagem.SuspendLayout();
            groupBox7.SuspendLayout();
            ((ISupportInitialize)dgvHospedes).BeginInit();
            groupBox6.SuspendLayout();
            ((ISupportInitialize)dgvQuartos).BeginInit();
            groupBox5.SuspendLayout();
            ((ISupportInitialize)dgvAcomodacoes).BeginInit();
            tabPassageiros.SuspendLayout();
            ((ISupportInitialize)dgvPassageiros).BeginInit();
            tabPrevenda.SuspendLayout();
            ((ISupportInitialize)dgvPrevenda).BeginInit();
            tabEspera.SuspendLayout();
            ((ISupportInitialize)dgvEspera).BeginInit();
            SuspendLayout();
            // tabControl
            tabControl.Controls.Add(tabGeneral);
            tabControl.Controls.Add(tabTarifas);
            tabControl.Controls.Add(tabBus);
            tabControl.Controls.Add(tabHospedagem);
            tabControl.Controls.Add(tabPassageiros);
            tabControl.Controls.Add(tabPrevenda);
            tabControl.Controls.Add(tabEspera);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new Point(0, 0);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(729, 592);
            tabControl.TabIndex = 1;
            // tabGeneral
            tabGeneral.Controls.Add(btnProgramacao);
            tabGeneral.Controls.Add(txtObs);
            tabGeneral.Controls.Add(txtLocaisEmbarque);
            tabGeneral.Controls.Add(txtIncluso);
            tabGeneral.Controls.Add(txtStatus);
            tabGeneral.Controls.Add(txtCidadeUfDestino);
            tabGeneral.Controls.Add(txtDataRetorno);
            tabGeneral.Controls.Add(txtCidadeUfPartida);
            tabGeneral.Controls.Add(txtDataPartida);
            tabGeneral.Controls.Add(txtTipoDestino);
            tabGeneral.Controls.Add(txtTitulo);
            tabGeneral.Controls.Add(label76);
            tabGeneral.Controls.Add(label49);
            tabGeneral.Controls.Add(label67);
            tabGeneral.Controls.Add(label26);
            tabGeneral.Controls.Add(label13);
            tabGeneral.Controls.Add(label9);
            tabGeneral.Controls.Add(label7);
            tabGeneral.Controls.Add(label6);
            tabGeneral.Controls.Add(label3);
            tabGeneral.Controls.Add(label1);
            tabGeneral.Location = new Point(4, 24);
            tabGeneral.Name = "tabGeneral";
            tabGeneral.Padding = new Padding(3);
            tabGeneral.Size = new Size(721, 564);
            tabGeneral.TabIndex = 0;
            tabGeneral.Text = "Informações gerais";
            tabGeneral.UseVisualStyleBackColor = true;
            // btnProgramacao
            btnProgramacao.Location = new Point(469, 533);
            btnProgramacao.Name = "btnProgramacao";
            btnProgramacao.Size = new Size(245, 23);
            btnProgramacao.TabIndex = 81;
            btnProgramacao.Text = "Visualizar Programação";
            btnProgramacao.UseVisualStyleBackColor = true;
            btnProgramacao.Click += btnProgramacao_Click;
            // txtObs
            txtObs.Location = new Point(469, 295);
            txtObs.Multiline = true;
            txtObs.Name = "txtObs";
            txtObs.ReadOnly = true;
            txtObs.ScrollBars = ScrollBars.Vertical;
            txtObs.Size = new Size(244, 232);
            txtObs.TabIndex = 80;
            // txtLocaisEmbarque
            txtLocaisEmbarque.Location = new Point(469, 143);
            txtLocaisEmbarque.Multiline = true;
            txtLocaisEmbarque.Name = "txtLocaisEmbarque";
            txtLocaisEmbarque.ReadOnly = true;
            txtLocaisEmbarque.ScrollBars = ScrollBars.Vertical;
            txtLocaisEmbarque.Size = new Size(244, 119);
            txtLocaisEmbarque.TabIndex = 79;
            // txtIncluso
            txtIncluso.Location = new Point(8, 143);
            txtIncluso.Multiline = true;
            txtIncluso.Name = "txtIncluso";
            txtIncluso.ReadOnly = true;
            txtIncluso.ScrollBars = ScrollBars.Vertical;
            txtIncluso.Size = new Size(452, 413);
            txtIncluso.TabIndex = 78;
            // txtStatus
            txtStatus.Location = new Point(530, 84);
            txtStatus.Name = "txtStatus";
            txtStatus.ReadOnly = true;
            txtStatus.Size = new Size(183, 23);
            txtStatus.TabIndex = 77;
            // txtCidadeUfDestino
            txtCidadeUfDestino.Location = new Point(362, 84);
            txtCidadeUfDestino.Name = "txtCidadeUfDestino";
            txtCidadeUfDestino.ReadOnly = true;
            txtCidadeUfDestino.Size = new Size(162, 23);
            txtCidadeUfDestino.TabIndex = 76;
            // txtDataRetorno
            txtDataRetorno.Location = new Point(101, 84);
            txtDataRetorno.Name = "txtDataRetorno";
            txtDataRetorno.ReadOnly = true;
            txtDataRetorno.Size = new Size(87, 23);
            txtDataRetorno.TabIndex = 75;
            // txtCidadeUfPartida
            txtCidadeUfPartida.Location = new Point(194, 84);
            txtCidadeUfPartida.Name = "txtCidadeUfPartida";
            txtCidadeUfPartida.ReadOnly = true;
            txtCidadeUfPartida.Size = new Size(162, 23);
            txtCidadeUfPartida.TabIndex = 74;
            // txtDataPartida
            txtDataPartida.Location = new Point(8, 84);
            txtDataPartida.Name = "txtDataPartida";
            txtDataPartida.ReadOnly = true;
            txtDataPartida.Size = new Size(87, 23);
            txtDataPartida.TabIndex = 73;
            // txtTipoDestino
            txtTipoDestino.Location = new Point(529, 29);
            txtTipoDestino.Name = "txtTipoDestino";
            txtTipoDestino.ReadOnly = true;
            txtTipoDestino.Size = new Size(184, 23);
            txtTipoDestino.TabIndex = 72;
            // txtTitulo
            txtTitulo.Location = new Point(8, 29);
            txtTitulo.Name = "txtTitulo";
            txtTitulo.ReadOnly = true;
            txtTitulo.Size = new Size(516, 23);
            txtTitulo.TabIndex = 71;
            // label76
            label76.AutoSize = true;
            label76.Location = new Point(362, 66);
            label76.Name = "label76";
            label76.Size = new Size(86, 15);
            label76.TabIndex = 69;
            label76.Text = "Cidade destino";
            // label49
            label49.AutoSize = true;
            label49.Location = new Point(194, 66);
            label49.Name = "label49";
            label49.Size = new Size(84, 15);
            label49.TabIndex = 68;
            label49.Text = "Cidade partida";
            // label67
            label67.AutoSize = true;
            label67.Location = new Point(529, 11);
            label67.Name = "label67";
            label67.Size = new Size(88, 15);
            label67.TabIndex = 67;
            label67.Text = "Tipo de destino";
            // label26
            label26.AutoSize = true;
            label26.Location = new Point(529, 66);
            label26.Name = "label26";
            label26.Size = new Size(39, 15);
            label26.TabIndex = 66;
            label26.Text = "Status";
            // label13
            label13.AutoSize = true;
            label13.Location = new Point(469, 277);
            label13.Name = "label13";
            label13.Size = new Size(74, 15);
            label13.TabIndex = 64;
            label13.Text = "Observações";
            // label9
            label9.AutoSize = true;
            label9.Location = new Point(101, 66);
            label9.Name = "label9";
            label9.Size = new Size(73, 15);
            label9.TabIndex = 63;
            label9.Text = "Data retorno";
            // label7
            label7.AutoSize = true;
            label7.Location = new Point(469, 125);
            label7.Name = "label7";
            label7.Size = new Size(113, 15);
            label7.TabIndex = 62;
            label7.Text = "Locais de embarque";
            // label6
            label6.AutoSize = true;
            label6.Location = new Point(8, 125);
            label6.Name = "label6";
            label6.Size = new Size(45, 15);
            label6.TabIndex = 61;
            label6.Text = "Incluso";
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(8, 66);
            label3.Name = "label3";
            label3.Size = new Size(71, 15);
            label3.TabIndex = 60;
            label3.Text = "Data partida";
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(8, 11);
            label1.Name = "label1";
            label1.Size = new Size(93, 15);
            label1.TabIndex = 59;
            label1.Text = "Título do pacote";
            // tabTarifas
            tabTarifas.Controls.Add(groupBoxTarifas);
            tabTarifas.Location = new Point(4, 24);
            tabTarifas.Name = "tabTarifas";
            tabTarifas.Padding = new Padding(3);
            tabTarifas.Size = new Size(721, 564);
            tabTarifas.TabIndex = 6;
            tabTarifas.Text = "Tarifas";
            tabTarifas.UseVisualStyleBackColor = true;
            // groupBoxTarifas
            groupBoxTarifas.Controls.Add(dgvTarifas);
            groupBoxTarifas.Location = new Point(8, 6);
            groupBoxTarifas.Name = "groupBoxTarifas";
            groupBoxTarifas.Size = new Size(705, 550);
            groupBoxTarifas.TabIndex = 3;
            groupBoxTarifas.TabStop = false;
            groupBoxTarifas.Text = "Tarifas";
            // dgvTarifas
            dgvTarifas.AllowUserToAddRows = false;
            dgvTarifas.AllowUserToDeleteRows = false;
            dgvTarifas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvTarifas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTarifas.Dock = DockStyle.Fill;
            dgvTarifas.Location = new Point(3, 19);
            dgvTarifas.MultiSelect = false;
            dgvTarifas.Name = "dgvTarifas";
            dgvTarifas.ReadOnly = true;
            dgvTarifas.RowHeadersVisible = false;
            dgvTarifas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTarifas.Size = new Size(699, 528);
            dgvTarifas.TabIndex = 4;
            // tabBus
            tabBus.Controls.Add(groupBox9);
            tabBus.Controls.Add(groupBox8);
            tabBus.Controls.Add(pnlOnibus);
            tabBus.Location = new Point(4, 24);
            tabBus.Name = "tabBus";
            tabBus.Padding = new Padding(3);
            tabBus.Size = new Size(721, 564);
            tabBus.TabIndex = 1;
            tabBus.Text = "Ônibus";
            tabBus.UseVisualStyleBackColor = true;
            // groupBox9
            groupBox9.Controls.Add(txtMostrarNomePassageiro);
            groupBox9.Controls.Add(txtMostrarNroPoltrona);
            groupBox9.Controls.Add(label27);
            groupBox9.Controls.Add(label28);
            groupBox9.Location = new Point(8, 456);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new Size(485, 102);
            groupBox9.TabIndex = 63;
            groupBox9.TabStop = false;
            groupBox9.Text = "Mapa de poltronas";
            // txtMostrarNomePassageiro
            txtMostrarNomePassageiro.Enabled = false;
            txtMostrarNomePassageiro.Location = new Point(141, 64);
            txtMostrarNomePassageiro.Name = "txtMostrarNomePassageiro";
            txtMostrarNomePassageiro.ReadOnly = true;
            txtMostrarNomePassageiro.Size = new Size(313, 23);
            txtMostrarNomePassageiro.TabIndex = 54;
            // txtMostrarNroPoltrona
            txtMostrarNroPoltrona.Enabled = false;
            txtMostrarNroPoltrona.Location = new Point(141, 35);
            txtMostrarNroPoltrona.Name = "txtMostrarNroPoltrona";
            txtMostrarNroPoltrona.ReadOnly = true;
            txtMostrarNroPoltrona.Size = new Size(51, 23);
            txtMostrarNroPoltrona.TabIndex = 53;
            // label27
            label27.AutoSize = true;
            label27.Location = new Point(19, 67);
            label27.Name = "label27";
            label27.Size = new Size(116, 15);
            label27.TabIndex = 1;
            label27.Text = "Nome do passageiro";
            // label28
            label28.AutoSize = true;
            label28.Location = new Point(84, 38);
            label28.Name = "label28";
            label28.Size = new Size(51, 15);
            label28.TabIndex = 0;
            label28.Text = "Número";
            // groupBox8
            groupBox8.Controls.Add(txtPoltronasReservadas);
            groupBox8.Controls.Add(label30);
            groupBox8.Controls.Add(txtPoltronasLivres);
            groupBox8.Controls.Add(picFoto1);
            groupBox8.Controls.Add(picFoto2);
            groupBox8.Controls.Add(picFoto3);
            groupBox8.Controls.Add(picFoto4);
            groupBox8.Controls.Add(txtPoltronasOcupadas);
            groupBox8.Controls.Add(txtTotalPoltronas);
            groupBox8.Controls.Add(label59);
            groupBox8.Controls.Add(label58);
            groupBox8.Controls.Add(label29);
            groupBox8.Controls.Add(dgvBus);
            groupBox8.Location = new Point(8, 6);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(488, 444);
            groupBox8.TabIndex = 56;
            groupBox8.TabStop = false;
            groupBox8.Text = "Ônibus";
            // txtPoltronasReservadas
            txtPoltronasReservadas.Enabled = false;
            txtPoltronasReservadas.Location = new Point(362, 281);
            txtPoltronasReservadas.Name = "txtPoltronasReservadas";
            txtPoltronasReservadas.ReadOnly = true;
            txtPoltronasReservadas.Size = new Size(100, 23);
            txtPoltronasReservadas.TabIndex = 69;
            // label30
            label30.AutoSize = true;
            label30.Location = new Point(241, 284);
            label30.Name = "label30";
            label30.Size = new Size(115, 15);
            label30.TabIndex = 70;
            label30.Text = "Poltronas reservadas";
            // txtPoltronasLivres
            txtPoltronasLivres.Enabled = false;
            txtPoltronasLivres.Location = new Point(124, 281);
            txtPoltronasLivres.Name = "txtPoltronasLivres";
            txtPoltronasLivres.ReadOnly = true;
            txtPoltronasLivres.Size = new Size(100, 23);
            txtPoltronasLivres.TabIndex = 65;
            // picFoto1
            picFoto1.BorderStyle = BorderStyle.FixedSingle;
            picFoto1.Location = new Point(6, 330);
            picFoto1.Name = "picFoto1";
            picFoto1.Size = new Size(115, 100);
            picFoto1.SizeMode = PictureBoxSizeMode.Zoom;
            picFoto1.TabIndex = 6;
            picFoto1.TabStop = false;
            picFoto1.Click += picFoto1_Click;
            // picFoto2
            picFoto2.BorderStyle = BorderStyle.FixedSingle;
            picFoto2.Location = new Point(126, 330);
            picFoto2.Name = "picFoto2";
            picFoto2.Size = new Size(115, 100);
            picFoto2.SizeMode = PictureBoxSizeMode.Zoom;
            picFoto2.TabIndex = 7;
            picFoto2.TabStop = false;
            picFoto2.Click += picFoto2_Click;
            // picFoto3
            picFoto3.BorderStyle = BorderStyle.FixedSingle;
            picFoto3.Location = new Point(247, 330);
            picFoto3.Name = "picFoto3";
            picFoto3.Size = new Size(115, 100);
            picFoto3.SizeMode = PictureBoxSizeMode.Zoom;
            picFoto3.TabIndex = 8;
            picFoto3.TabStop = false;
            picFoto3.Click += picFoto3_Click;
            // picFoto4
            picFoto4.BorderStyle = BorderStyle.FixedSingle;
            picFoto4.Location = new Point(367, 330);
            picFoto4.Name = "picFoto4";
            picFoto4.Size = new Size(115, 100);
            picFoto4.SizeMode = PictureBoxSizeMode.Zoom;
            picFoto4.TabIndex = 9;
            picFoto4.TabStop = false;
            picFoto4.Click += picFoto4_Click;
            // txtPoltronasOcupadas
            txtPoltronasOcupadas.Enabled = false;
            txtPoltronasOcupadas.Location = new Point(362, 252);
            txtPoltronasOcupadas.Name = "txtPoltronasOcupadas";
            txtPoltronasOcupadas.ReadOnly = true;
            txtPoltronasOcupadas.Size = new Size(100, 23);
            txtPoltronasOcupadas.TabIndex = 64;
            // txtTotalPoltronas
            txtTotalPoltronas.Enabled = false;
            txtTotalPoltronas.Location = new Point(124, 252);
            txtTotalPoltronas.Name = "txtTotalPoltronas";
            txtTotalPoltronas.ReadOnly = true;
            txtTotalPoltronas.Size = new Size(100, 23);
            txtTotalPoltronas.TabIndex = 63;
            // label59
            label59.AutoSize = true;
            label59.Location = new Point(31, 284);
            label59.Name = "label59";
            label59.Size = new Size(87, 15);
            label59.TabIndex = 68;
            label59.Text = "Poltronas livres";
            // label58
            label58.AutoSize = true;
            label58.Location = new Point(245, 255);
            label58.Name = "label58";
            label58.Size = new Size(111, 15);
            label58.TabIndex = 67;
            label58.Text = "Poltronas ocupadas";
            // label29
            label29.AutoSize = true;
            label29.Location = new Point(17, 255);
            label29.Name = "label29";
            label29.Size = new Size(101, 15);
            label29.TabIndex = 66;
            label29.Text = "Total de poltronas";
            // dgvBus
            dgvBus.AllowUserToAddRows = false;
            dgvBus.AllowUserToDeleteRows = false;
            dgvBus.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgvBus.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvBus.Location = new Point(9, 22);
            dgvBus.Name = "dgvBus";
            dgvBus.ReadOnly = true;
            dgvBus.RowTemplate.Height = 25;
            dgvBus.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvBus.Size = new Size(473, 212);
            dgvBus.TabIndex = 3;
            dgvBus.CellContentClick += dgvBus_CellContentClick;
            // pnlOnibus
            pnlOnibus.BackColor = SystemColors.ControlLightLight;
            pnlOnibus.ColumnCount = 6;
            pnlOnibus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            pnlOnibus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            pnlOnibus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            pnlOnibus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            pnlOnibus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            pnlOnibus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            pnlOnibus.Location = new Point(499, 2);
            pnlOnibus.Name = "pnlOnibus";
            pnlOnibus.RowCount = 12;
            pnlOnibus.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlOnibus.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlOnibus.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlOnibus.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlOnibus.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlOnibus.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlOnibus.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlOnibus.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlOnibus.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlOnibus.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlOnibus.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlOnibus.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            pnlOnibus.Size = new Size(220, 560);
            pnlOnibus.TabIndex = 55;
            // tabHospedagem
            tabHospedagem.Controls.Add(groupBox7);
            tabHospedagem.Controls.Add(groupBox6);
            tabHospedagem.Controls.Add(groupBox5);
            tabHospedagem.Location = new Point(4, 24);
            tabHospedagem.Name = "tabHospedagem";
            tabHospedagem.Padding = new Padding(3);
            tabHospedagem.Size = new Size(721, 564);
            tabHospedagem.TabIndex = 2;
            tabHospedagem.Text = "Hospedagem";
            tabHospedagem.UseVisualStyleBackColor = true;
            // groupBox7
            groupBox7.Controls.Add(dgvHospedes);
            groupBox7.Location = new Point(395, 6);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(318, 550);
            groupBox7.TabIndex = 2;
            groupBox7.TabStop = false;
            groupBox7.Text = "Hóspedes";
            // dgvHospedes
            dgvHospedes.AllowUserToAddRows = false;
            dgvHospedes.AllowUserToDeleteRows = false;
            dgvHospedes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgvHospedes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvHospedes.Dock = DockStyle.Fill;
            dgvHospedes.Location = new Point(3, 19);
            dgvHospedes.Name = "dgvHospedes";
            dgvHospedes.ReadOnly = true;
            dgvHospedes.RowTemplate.Height = 25;
            dgvHospedes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvHospedes.Size = new Size(312, 528);
            dgvHospedes.TabIndex = 3;
            // groupBox6
            groupBox6.Controls.Add(dgvQuartos);
            groupBox6.Location = new Point(8, 166);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(381, 390);
            groupBox6.TabIndex = 1;
            groupBox6.TabStop = false;
            groupBox6.Text = "Quartos";
            // dgvQuartos
            dgvQuartos.AllowUserToAddRows = false;
            dgvQuartos.AllowUserToDeleteRows = false;
            dgvQuartos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgvQuartos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvQuartos.Dock = DockStyle.Fill;
            dgvQuartos.Location = new Point(3, 19);
            dgvQuartos.Name = "dgvQuartos";
            dgvQuartos.ReadOnly = true;
            dgvQuartos.RowTemplate.Height = 25;
            dgvQuartos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvQuartos.Size = new Size(375, 368);
            dgvQuartos.TabIndex = 3;
            dgvQuartos.CellContentClick += dgvQuartos_CellContentClick;
            // groupBox5
            groupBox5.Controls.Add(dgvAcomodacoes);
            groupBox5.Location = new Point(8, 6);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(381, 154);
            groupBox5.TabIndex = 0;
            groupBox5.TabStop = false;
            groupBox5.Text = "Hotéis/pousadas";
            // dgvAcomodacoes
            dgvAcomodacoes.AllowUserToAddRows = false;
            dgvAcomodacoes.AllowUserToDeleteRows = false;
            dgvAcomodacoes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgvAcomodacoes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvAcomodacoes.Dock = DockStyle.Fill;
            dgvAcomodacoes.Location = new Point(3, 19);
            dgvAcomodacoes.Name = "dgvAcomodacoes";
            dgvAcomodacoes.ReadOnly = true;
            dgvAcomodacoes.RowTemplate.Height = 25;
            dgvAcomodacoes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvAcomodacoes.Size = new Size(375, 132);
            dgvAcomodacoes.TabIndex = 2;
            dgvAcomodacoes.CellContentClick += dgvAcomodacoes_CellContentClick;
            // tabPassageiros
            tabPassageiros.Controls.Add(dgvPassageiros);
            tabPassageiros.Location = new Point(4, 24);
            tabPassageiros.Name = "tabPassageiros";
            tabPassageiros.Padding = new Padding(3);
            tabPassageiros.Size = new Size(721, 564);
            tabPassageiros.TabIndex = 4;
            tabPassageiros.Text = "Passageiros";
            tabPassageiros.UseVisualStyleBackColor = true;
            // dgvPassageiros
            dgvPassageiros.AllowUserToAddRows = false;
            dgvPassageiros.AllowUserToDeleteRows = false;
            dgvPassageiros.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgvPassageiros.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPassageiros.Dock = DockStyle.Fill;
            dgvPassageiros.Location = new Point(3, 3);
            dgvPassageiros.Name = "dgvPassageiros";
            dgvPassageiros.ReadOnly = true;
            dgvPassageiros.RowTemplate.Height = 25;
            dgvPassageiros.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPassageiros.Size = new Size(715, 558);
            dgvPassageiros.TabIndex = 0;
            // tabPrevenda
            tabPrevenda.Controls.Add(dgvPrevenda);
            tabPrevenda.Location = new Point(4, 24);
            tabPrevenda.Name = "tabPrevenda";
            tabPrevenda.Padding = new Padding(3);
            tabPrevenda.Size = new Size(721, 564);
            tabPrevenda.TabIndex = 7;
            tabPrevenda.Text = "Pré-venda";
            tabPrevenda.UseVisualStyleBackColor = true;
            // dgvPrevenda
            dgvPrevenda.AllowUserToAddRows = false;
            dgvPrevenda.AllowUserToDeleteRows = false;
            dgvPrevenda.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgvPrevenda.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPrevenda.Dock = DockStyle.Fill;
            dgvPrevenda.Location = new Point(3, 3);
            dgvPrevenda.Name = "dgvPrevenda";
            dgvPrevenda.ReadOnly = true;
            dgvPrevenda.RowTemplate.Height = 25;
            dgvPrevenda.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPrevenda.Size = new Size(715, 558);
            dgvPrevenda.TabIndex = 1;
            // tabEspera
            tabEspera.Controls.Add(dgvEspera);
            tabEspera.Location = new Point(4, 24);
            tabEspera.Name = "tabEspera";
            tabEspera.Padding = new Padding(3);
            tabEspera.Size = new Size(721, 564);
            tabEspera.TabIndex = 5;
            tabEspera.Text = "Lista de Espera";
            tabEspera.UseVisualStyleBackColor = true;
            // dgvEspera
            dgvEspera.AllowUserToAddRows = false;
            dgvEspera.AllowUserToDeleteRows = false;
            dgvEspera.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgvEspera.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvEspera.Dock = DockStyle.Fill;
            dgvEspera.Location = new Point(3, 3);
            dgvEspera.Name = "dgvEspera";
            dgvEspera.ReadOnly = true;
            dgvEspera.RowTemplate.Height = 25;
            dgvEspera.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvEspera.Size = new Size(715, 558);
            dgvEspera.TabIndex = 1;
            // PacoteCatalogoForm
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(729, 592);
            Controls.Add(tabControl);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "PacoteCatalogoForm";
            ShowIcon = false;
            Text = "Título do pacote aqui";
            tabControl.ResumeLayout(false);
            tabGeneral.ResumeLayout(false);
            tabGeneral.PerformLayout();
            tabTarifas.ResumeLayout(false);
            groupBoxTarifas.ResumeLayout(false);
            ((ISupportInitialize)dgvTarifas).EndInit();
            tabBus.ResumeLayout(false);
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            ((ISupportInitialize)picFoto1).EndInit();
            ((ISupportInitialize)picFoto2).EndInit();
            ((ISupportInitialize)picFoto3).EndInit();
            ((ISupportInitialize)picFoto4).EndInit();
            ((ISupportInitialize)dgvBus).EndInit();
            tabHospedagem.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            ((ISupportInitialize)dgvHospedes).EndInit();
            groupBox6.ResumeLayout(false);
            ((ISupportInitialize)dgvQuartos).EndInit();
            groupBox5.ResumeLayout(false);
            ((ISupportInitialize)dgvAcomodacoes).EndInit();
            tabPassageiros.ResumeLayout(false);
            ((ISupportInitialize)dgvPassageiros).EndInit();
            tabPrevenda.ResumeLayout(false);
            ((ISupportInitialize)dgvPrevenda).EndInit();
            tabEspera.ResumeLayout(false);
            ((ISupportInitialize)dgvEspera).EndInit();
            ResumeLayout(false);
        }
    }
}
