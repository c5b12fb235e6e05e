/*
 * Shows the seat map of the buses in the passage's package and lets the user move the passage to
 * another seat. The constructor fills the bus combo from the package, selects the bus of the
 * passage's current seat, and draws that bus's map. Changing the combo redraws the map. Each seat
 * model becomes a button, placed in the grid by its side, position and row. Clicking an unoccupied
 * seat stores it in entidade.Poltrona, hands the passage to whichever parent form was given, and
 * closes the dialog.
 */
using JalveNor;
using JalveNor.model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JalveNor.views
{
    public class TrocarPoltronaForm : Form
    {
        /// <summary>
        /// The passage being edited. Its Poltrona is replaced only when a seat is picked.
        /// </summary>
        private Passagem entidade;

        /// <summary>
        /// ClickPoltrona reports to this form when it is non-null and otherwise to
        /// gerenciarReservaParent, so at least one of the two must be supplied.
        /// </summary>
        private GerenciarVendaForm parentGerenciarVendaForm;
        private GerenciarReservaForm gerenciarReservaParent;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shared by every seat button for hover text. It is created here rather than in
        /// components, so Dispose releases it explicitly.
        /// </summary>
        private ToolTip toolTip = new ToolTip();

        private Label label2;
        private DateTimePicker dtpSaida;
        private Label label19;
        private Label label10;
        private GroupBox groupBox1;
        private TextBox txtDiarias;
        private TableLayoutPanel pnlOnibus;
        private ComboBox cmbOnibus;

        /// <summary>
        /// CarregarCombos must run before MontarMapa, because MontarMapa reads the bus from
        /// cmbOnibus.SelectedItem, which CarregarCombos sets.
        /// </summary>
        public TrocarPoltronaForm(Passagem ent, GerenciarVendaForm parent, GerenciarReservaForm reservaForm = null)
        {
            InitializeComponent();
            this.entidade = ent;
            this.parentGerenciarVendaForm = parent;
            this.gerenciarReservaParent = reservaForm;
            CarregarCombos();
            MontarMapa();
            Utils.ApplyToAllTextBoxes(this);
        }

        private void CarregarCombos()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The ToList makes the combo bind to a list of the package's buses, and
                // DisplayMember shows MostraResumo for each.
                cmbOnibus.DataSource = entidade.Venda.Pacote.OnibusPacote.ToList();
                cmbOnibus.SelectedItem = entidade.Poltrona.OnibusPacote;
            }
            catch (Exception e)
            {
                Utils.Alert("Erro ao carregar dados:" + e.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private void MontarMapa()
        {
            try {
                Cursor.Current = Cursors.WaitCursor;
                OnibusPacote onibus = (OnibusPacote)cmbOnibus.SelectedItem;
                List<PoltronaModelo> poltronasModelo = onibus.ModeloOnibus.PoltronasModelo;
                // Every button got its own bold Font, so each font and button is disposed before
                // the panel is cleared. Clear alone would only detach them.
                foreach (Control c in pnlOnibus.Controls.Cast<Control>().ToList()) { c.Font.Dispose(); c.Dispose(); }
                pnlOnibus.Controls.Clear();
                foreach (PoltronaModelo pol in poltronasModelo) {
                    Button btn = new Button();
                    // The handler captures this iteration's seat model, so each button reports its
                    // own seat.
                    btn.Click += new EventHandler((sender, e) => ClickPoltrona(pol));
                    btn.Font = new System.Drawing.Font(btn.Font, System.Drawing.FontStyle.Bold);
                    btn.Text = pol.Numero.ToString();
                    // An occupied seat is yellow when the occupying sale is provisional and red
                    // with white text otherwise. A free seat is light green. The hover text gives
                    // the passenger's name or "Livre".
                    if (onibus.PoltronasOnibusPacote.Exists(pop => (pop.PoltronaModelo == pol) && pop.Ocupada)) {
                        PoltronaOnibusPacote popOcupada = onibus.PoltronasOnibusPacote.Where(d => d.PoltronaModelo == pol).First();
                        if (popOcupada.Passagem.Venda.Provisoria) {
                            btn.BackColor = System.Drawing.Color.Yellow;
                        } else {
                            btn.BackColor = System.Drawing.Color.Red;
                            btn.ForeColor = System.Drawing.Color.White;
                        }
                        btn.MouseHover += new System.EventHandler((sender, e) =>
                        {
                            toolTip.SetToolTip(btn, popOcupada.Passagem.NomePassageiro);
                        });
                    }
                    else {
                        btn.BackColor = System.Drawing.Color.LightGreen;
                        btn.MouseHover += new System.EventHandler((sender, e) =>
                        {
                            toolTip.SetToolTip(btn, "Livre");
                        });
                    }
                    // The type colour is applied after the occupancy colour, so for CO, SL, LE and
                    // LC it replaces the white text of a red seat. ES, WC and GE get fixed text, a
                    // white background and a disabled button, so they can never be clicked.
                    if (pol.Tipo == "CO") {
                        btn.ForeColor = System.Drawing.Color.Black;
                    } else if (pol.Tipo == "SL") {
                        btn.ForeColor = System.Drawing.Color.Blue;
                    } else if (pol.Tipo == "LE") {
                        btn.ForeColor = System.Drawing.Color.Green;
                    } else if (pol.Tipo == "LC") {
                        btn.ForeColor = System.Drawing.Color.Red;
                    } else if (pol.Tipo == "ES") {
                        btn.Text = "|||||";
                        btn.BackColor = System.Drawing.Color.White;
                        btn.Enabled = false;
                    } else if (pol.Tipo == "WC") {
                        btn.Text = "WC";
                        btn.BackColor = System.Drawing.Color.White;
                        btn.Enabled = false;
                    } else if (pol.Tipo == "GE") {
                        btn.Text = "Gld";
                        btn.BackColor = System.Drawing.Color.White;
                        btn.Enabled = false;
                    }
                    btn.Width = 35;
                    btn.Tag = pol;
                    // colocar no painel, em qual coluna e linha
                    pnlOnibus.Controls.Add(btn);
                    // The column comes from side and position: side "E" with "J" goes to 1, side
                    // "E" otherwise goes to 2, any other side with "J" goes to 5, and otherwise to
                    // 4. Column 3 is the narrow 5% aisle and column 0 is never used. The row is
                    // Fileira - 1, because rows are zero-based: Fileira 1 lands in row 0 of the 15
                    // rows.
                    int col;

                    // ajustando a coluna (corredor do ônibus)
                    if (pol.Lado == "E") {
                        if (pol.Posicao == "J") {
                            col = 1;
                        } else {
                            col = 2;
                        }
                    } else {
                        if (pol.Posicao == "J") {
                            col = 5;
                        } else {
                            col = 4;
                        }
                    }
                    pnlOnibus.SetColumn(btn, col);
                    // ajustar a linha
                    pnlOnibus.SetRow(btn, pol.Fileira - 1);
                }
            }
            catch (Exception e) {
                Utils.Alert("Erro ao montar mapa de poltronas:" + e.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Occupancy is checked again against the bus currently in the combo. An occupied seat only
        /// shows an alert and leaves the dialog open. If no entry exists for the model, First
        /// throws, and the catch reports the error.
        /// </summary>
        private void ClickPoltrona(PoltronaModelo polm) {
            try {
                Cursor.Current = Cursors.WaitCursor;
                OnibusPacote onibus = (OnibusPacote)cmbOnibus.SelectedItem;
                if (onibus.PoltronasOnibusPacote.Exists(pop => (pop.PoltronaModelo == polm) && pop.Ocupada)) {
                    Cursor.Current = Cursors.Default;
                    Utils.Alert("Esta poltrona está ocupada");
                    return;
                }
                PoltronaOnibusPacote pol = onibus.PoltronasOnibusPacote.Where(pop => pop.PoltronaModelo == polm).First();
                entidade.Poltrona = pol;
                if (parentGerenciarVendaForm != null) {
                    parentGerenciarVendaForm.AlteraPoltrona(entidade);
                } else {
                    gerenciarReservaParent.AlteraPoltrona(entidade);
                }
                Cursor.Current = Cursors.Default;
                Close();
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                Utils.Alert("Erro ao selecionar poltrona:" + e.Message);
            }
        }
        private void cmbOnibus_SelectedIndexChanged(object sender, EventArgs e)
        {
            MontarMapa();
        }
        /// <summary>
        /// The tooltip is disposed along with the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) { toolTip.Dispose(); }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The map panel has six percentage columns and fifteen fixed 35-pixel rows, which limits a
        /// layout to fifteen rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.pnlOnibus = new System.Windows.Forms.TableLayoutPanel();
            this.cmbOnibus = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Ônibus";
            // 
            // pnlOnibus
            // 
            this.pnlOnibus.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlOnibus.ColumnCount = 6;
            this.pnlOnibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.pnlOnibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlOnibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlOnibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.pnlOnibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlOnibus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlOnibus.Location = new System.Drawing.Point(13, 61);
            this.pnlOnibus.Name = "pnlOnibus";
            this.pnlOnibus.RowCount = 15;
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pnlOnibus.Size = new System.Drawing.Size(220, 560);
            this.pnlOnibus.TabIndex = 58;
            // 
            // cmbOnibus
            // 
            this.cmbOnibus.DisplayMember = "MostraResumo";
            this.cmbOnibus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnibus.FormattingEnabled = true;
            this.cmbOnibus.Items.AddRange(new object[] {
            "Selecione o pacote"});
            this.cmbOnibus.Location = new System.Drawing.Point(13, 32);
            this.cmbOnibus.Name = "cmbOnibus";
            this.cmbOnibus.Size = new System.Drawing.Size(220, 23);
            this.cmbOnibus.TabIndex = 59;
            this.cmbOnibus.SelectedIndexChanged += new System.EventHandler(this.cmbOnibus_SelectedIndexChanged);
            // 
            // TrocarPoltronaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(247, 634);
            this.Controls.Add(this.cmbOnibus);
            this.Controls.Add(this.pnlOnibus);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TrocarPoltronaForm";
            this.ShowIcon = false;
            this.Text = "Trocar poltrona";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
