/*
 * Provides shared helpers for the Windows Forms screens: static slots that hold screen instances,
 * a routine that hides, shows and renames DataGridView columns and attaches cell formatters, and
 * four modal dialogs built in code. Each dialog method creates a new Form and stores it and its
 * controls in the shared static fields, then blocks in ShowDialog. The click lambdas and the
 * return value read those fields once the dialog closes. The results come back as the typed text,
 * a button choice, an authorization object or a date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JalveNor.model;

namespace JalveNor.views
{
    static class Telas
    {

        /// <summary>
        /// Static slots that other screens use to reach a single instance of each window. This
        /// class only declares them; nothing here assigns or reads them.
        /// </summary>
        public static MainForm mainForm { get; set; }
        public static AniversariantesList aniversariantesList { get; set; }
        public static UserList userList { get; set; }
        public static UserForm userForm { get; set; }
        public static TrocaSenhaForm trocaSenhaForm { get; set; }


        public static ModeloOnibusList modeloOnibusList { get; set; }
        public static ModeloOnibusForm modeloOnibusForm { get; set; }

        public static PacoteList pacoteList { get; set; }
        public static PacoteForm pacoteForm { get; set; }

        public static PessoaJuridicaList pessoaJuridicaList { get; set; }
        public static PessoaJuridicaForm pessoaJuridicaForm { get; set; }

        public static ClienteList clienteList { get; set; }
        public static ClienteForm clienteForm { get; set; }
        public static WebcamPhotoForm webcamPhotoForm { get; set; }

        public static EsperaList esperaList { get; set; }
        public static EsperaForm esperaForm { get; set; }
        public static NovaVendaForm novaVendaForm { get; set; }
        public static CategoriaForm categoriaForm { get; set; }
        public static CategoriaList categoriaList { get; set; }
        public static NaturezaForm naturezaForm { get; set; }
        public static NaturezaList naturezaList { get; set; }
        public static CentroDeCustoForm centroDeCustoForm { get; set; }
        public static CentroDeCustoList centroDeCustoList { get; set; }

        public static ContaForm contaForm { get; set; }
        public static ContaList contaList { get; set; }
        public static DespesaForm despesaForm { get; set; }
        public static DespesaList despesaList { get; set; }
        
        public static TipoDestinoList tipoDestinoList { get; set; }
        public static TipoDestinoForm tipoDestinoForm { get; set; }

        public static AgenteList agenteList { get; set; }
        public static AgenteForm agenteForm { get; set; }
        public static AutorizacaoList autorizacaoList { get; set; }
        public static AutorizacaoForm autorizacaoForm { get; set; }
        public static ComissaoList comissoesList { get; set; }
        public static VendaList vendaList { get; set; }
        public static ValeList valeList { get; set; }
        public static AlertaContasList alertaContasList { get; set; }
        public static AssinaturaList assinaturaList { get; set; }

        public static ContaReceberList contaReceberList { get; set; }
        public static CortesiaList cortesiaList { get; set; }
        public static ClienteDormenteList clienteDormenteList { get; set; }
        public static ComissaoOrganizacaoList comissaoOrganizacaoList { get; set; }
        public static PacoteCatalogoList pacoteCatalogoList { get; set; }
        public static ReservaList reservaList { get; set; }

        public static PlanilhaCustoList planilhaCustoList { get; set; }
        
        public static ComissaoRepresentadaList comissaoRepresentadaList { get; set; }
        
        public static OperadorasList operadorasList { get; set; }
        
        public static RepresentadaList representadaList { get; set; }

        public static GrupoDespesaList grupoDespesaList { get; set; }



        /// <summary>
        /// Each entry in colunasMostrar is either "Header" or "Header:NewTitle". For example,
        /// "Nome:Cliente" shows the column whose header is "Nome" and renames it "Cliente". An
        /// entry that splits into three or more parts still shows the column but does not rename
        /// it.
        /// </summary>
        public static void OrganizarColunas(DataGridView grid, List<string> colunasMostrar, bool DatetimeAsDate = true, bool decimalAsMoney = false)
        {
            foreach (DataGridViewColumn item in grid.Columns)
            {
                // Every column starts hidden, so any column whose header is not listed stays
                // invisible.
                item.Visible = false;
                foreach (var campo in colunasMostrar)
                {
                    String[] campos = campo.Split(':');
                    if (item.HeaderText == campos[0])
                    {
                        item.Visible = true;
                        if (campos.Length == 2)
                        {
                            item.HeaderText = campos[1];
                        }
                        
                    }
                }
            }

            // Boolean formatting is always attached. Date and currency formatting depend on the
            // two optional flags.
            grid.CellFormatting += cell_bool;
            if (DatetimeAsDate)
                grid.CellFormatting += cell_date;

            if (decimalAsMoney)
                grid.CellFormatting += cell_money;

        }

        /// <summary>
        /// Replaces a DateTime cell value with its short date string, which drops the time part.
        /// Setting FormattingApplied tells the grid the value needs no further formatting.
        /// </summary>
        static void cell_date(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value is DateTime)
            {
                e.Value = ((DateTime)e.Value).ToShortDateString();
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Formats decimal cells with the "C" currency format, using the format provider in
        /// Utils.Brasil. Cells of other types pass through unchanged.
        /// </summary>
        static void cell_money(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value is decimal)
            {
                e.Value = ((decimal)e.Value).ToString("C", Utils.Brasil);
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Shows true as "Sim" and false as "Não". Cells that are not bool keep their value.
        /// </summary>
        static void cell_bool(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value is bool)
            {
                bool value = (bool)e.Value;
                e.Value = value ? "Sim" : "Não";
                e.FormattingApplied = true;
            }

        }

        /// <summary>
        /// These fields are shared by every dialog method and are rebuilt on each call. The click
        /// lambdas read them after ShowDialog starts, so they act on the dialog that is currently
        /// open.
        /// </summary>
        private static System.Windows.Forms.Form dialog;
        private static System.Windows.Forms.TextBox textBox;
        private static System.Windows.Forms.TextBox txtSenha;
        private static System.Windows.Forms.Button okButton;
        private static System.Windows.Forms.Button cancelButton;
        private static System.Windows.Forms.MonthCalendar monthCalendar;

        /// <summary>
        /// Set by the ShowChooseDialog buttons and read after the dialog closes.
        /// </summary>
        private static int opcao;
        /// <summary>
        /// Set by the authorize button in ShowAutorizaForm only after a user is matched.
        /// </summary>
        private static Autorizacao aut;

        /// <summary>
        /// Shows a small modal box with one text field, with the message as the title. It returns
        /// the field's text however the dialog is closed, through OK or the title-bar close box, so
        /// the caller receives whatever was typed.
        /// </summary>
        public static string ShowInputDialog(string mensagem)
        {
            dialog = new Form();
            textBox = new System.Windows.Forms.TextBox();
            okButton = new System.Windows.Forms.Button();

            textBox.Location = new System.Drawing.Point(12, 12);
            textBox.Size = new Size(200, 20);

            okButton.Location = new System.Drawing.Point(76, 50);
            okButton.Size = new Size(80, 30);
            okButton.Text = "OK";
            okButton.Click += (sender, e) => { dialog.Close(); };

            dialog.ClientSize = new Size(224, 92);

            dialog.Controls.Add(textBox);
            dialog.Controls.Add(okButton);

            dialog.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            dialog.MaximizeBox = false;
            dialog.MinimizeBox = false;
            dialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            dialog.ControlBox = true;

            dialog.Text = mensagem;

            dialog.ShowDialog();

            return textBox.Text;
        }

        /// <summary>
        /// Returns 1 if the first button is clicked and 2 if the second is clicked. It returns 0 if
        /// the dialog is closed through the title-bar box without a choice.
        /// </summary>
        public static int ShowChooseDialog(string mensagem, string botao1, string botao2)
        {
            dialog = new Form();
            // Resets the choice so a value from an earlier call cannot be returned when the user
            // picks nothing.
            opcao = 0;
            okButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();

            okButton.Location = new System.Drawing.Point(12, 12);
            okButton.Size = new Size(150, 30);
            okButton.Text = botao1;
            okButton.Click += (sender, e) => { opcao = 1; dialog.Close(); };

            cancelButton.Location = new System.Drawing.Point(12, 50);
            cancelButton.Size = new Size(150, 30);
            cancelButton.Text = botao2;
            cancelButton.Click += (sender, e) => { opcao = 2; dialog.Close(); };

            dialog.ClientSize = new Size(174, 90);

            dialog.Controls.Add(okButton);
            dialog.Controls.Add(cancelButton);

            dialog.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            dialog.MaximizeBox = false;
            dialog.MinimizeBox = false;
            dialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            dialog.ControlBox = true;

            dialog.Text = mensagem;

            dialog.ShowDialog();

            return opcao;
        }

        /// <summary>
        /// Asks for a second user's login and password. It returns an Autorizacao naming that user
        /// as Gerador and Utils.UsuarioLogado as Recebedor, or null if the dialog closes without a
        /// successful match. The object is only built here; this method does not add it to the
        /// context.
        /// </summary>
        public static Autorizacao ShowAutorizaForm()
        {
            dialog = new Form();
            // Cleared first so that cancelling returns null rather than an earlier call's result.
            aut = null;
            var lblLoginEmpresa = new System.Windows.Forms.Label();
            var lblLogin = new System.Windows.Forms.Label();
            var lblSenha = new System.Windows.Forms.Label();
            textBox = new System.Windows.Forms.TextBox();
            txtSenha = new System.Windows.Forms.TextBox();
            okButton = new System.Windows.Forms.Button();


            lblSenha.AutoSize = true;
            lblSenha.Location = new System.Drawing.Point(12, 62);
            lblSenha.Name = "label3";
            lblSenha.Size = new System.Drawing.Size(39, 15);
            lblSenha.TabIndex = 9;
            lblSenha.Text = "Senha";
            // 
            // txtSenha
            // 
            txtSenha.Location = new System.Drawing.Point(12, 80);
            txtSenha.Name = "txtSenha";
            // Masks the typed password in the box.
            txtSenha.PasswordChar = '●';
            txtSenha.Size = new System.Drawing.Size(155, 23);
            txtSenha.TabIndex = 1;
            // 
            // label1
            // 
            lblLoginEmpresa.AutoSize = true;
            lblLoginEmpresa.Location = new System.Drawing.Point(12, 9);
            lblLoginEmpresa.Name = "label1";
            lblLoginEmpresa.Size = new System.Drawing.Size(103, 15);
            lblLoginEmpresa.TabIndex = 7;
            lblLoginEmpresa.Text = "Login Autorização";
            // 
            // txtLogin
            // 
            textBox.Location = new System.Drawing.Point(12, 27);
            textBox.Name = "txtLogin";
            textBox.Size = new System.Drawing.Size(155, 23);
            textBox.TabIndex = 0;
            // 
            // btnAcessar
            // 
            okButton.Location = new System.Drawing.Point(64, 120);
            okButton.Name = "btnAcessar";
            okButton.Size = new System.Drawing.Size(103, 23);
            okButton.TabIndex = 2;
            okButton.Text = "Autorizar";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += (sender, e) => {
                try
                {
                    String login = textBox.Text;
                    // The typed password is hashed with Utils.CalcularMD5 before comparison, so
                    // the query matches against the stored hash.
                    String senha = Utils.CalcularMD5(txtSenha.Text);

                    // A match needs the same login and hash, an active account, and a profile
                    // other than "Vendas". Active "Vendas" users are therefore rejected.
                    User usr = Utils.GetContext().Users.Where(u => u.Login == login && u.Password == senha
                                                            && u.Ativo && u.Perfil != "Vendas").FirstOrDefault();

                    // When no user matches, the alert is shown and the handler returns without
                    // closing, so the user can try again.
                    if (usr == null)
                    {
                        Utils.Alert("Acesso negado!");
                        return;
                    }

                    // The new object records the current time, the code "SENH" and Utilizado =
                    // true. It marks the authorization as used at the moment it is granted.
                    aut = new Autorizacao();
                    aut.DataGeracao = DateTime.Now;
                    aut.Codigo = "SENH";
                    aut.Utilizado = true;
                    aut.Gerador = usr;
                    aut.Recebedor = Utils.UsuarioLogado;

                    // The dialog closes only on success, which lets ShowDialog return the filled
                    // aut.
                    dialog.Close();

                }
                catch (Exception ex)
                {
                    // Errors whose message contains that text are shown as an access denial, and
                    // any other error is shown with its message. In both cases the dialog stays
                    // open.
                    if (ex.Message.Contains("Sequence contains no elements"))
                    {
                        Utils.Alert("Acesso negado!");
                    }
                    else
                    {
                        Utils.Erro("Falha ao executar operação.\r" + ex.Message);
                    }
                }
            };

            dialog.ClientSize = new Size(183, 156);

            dialog.Controls.Add(okButton);
            dialog.Controls.Add(txtSenha);
            dialog.Controls.Add(lblLoginEmpresa);
            dialog.Controls.Add(textBox);
            dialog.Controls.Add(lblSenha);

            dialog.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            dialog.MaximizeBox = false;
            dialog.MinimizeBox = false;
            dialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            dialog.ControlBox = true;

            dialog.Text = "Autorização";

            dialog.ShowDialog();

            return aut;
        }

        /// <summary>
        /// Lets the user pick a single day, starting from current. If the selection is left
        /// unchanged, current is returned as given.
        /// </summary>
        public static DateTime ShowCalendarControl(DateTime current)
        {
            dialog = new Form();
            monthCalendar = new System.Windows.Forms.MonthCalendar();
            okButton = new System.Windows.Forms.Button();

            monthCalendar.Location = new System.Drawing.Point(5, 5);
            monthCalendar.TabIndex = 0;
            // Limits the selection to one day, so SelectionStart alone is the chosen date.
            monthCalendar.MaxSelectionCount = 1;
            monthCalendar.SelectionStart = current;

            okButton.Location = new System.Drawing.Point(5, 173);
            okButton.Size = new Size(227, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.Click += (sender, e) => { dialog.Close(); };

            dialog.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            dialog.AutoScaleMode = AutoScaleMode.Font;
            dialog.ClientSize = new Size(238, 201);

            dialog.Controls.Add(okButton);
            dialog.Controls.Add(monthCalendar);

            dialog.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            dialog.Text = "Selecione uma data";
            dialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // With no title-bar close box, OK is the only button that closes the dialog.
            dialog.ControlBox = false;

            dialog.ShowDialog();

            return monthCalendar.SelectionStart;
        }


    }
}
