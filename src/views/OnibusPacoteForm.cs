/*
 * Edits one bus of a package. The constructor loads the given OnibusPacote into the fields, and
 * the model is picked in a ModeloOnibusList that calls back through ISelector.Selecionar.
 * Confirmar validates, fills the entity and passes it to the parent PacoteForm. The entity is
 * changed in place, so a picked model stays on it even if the dialog is closed without confirming.
 */
using JalveNor.model;
using System;
using System.Windows.Forms;

namespace JalveNor.views
{
    public partial class OnibusPacoteForm : Form, ISelector
    {
        private OnibusPacote entidade;
        private PacoteForm pai;
        public OnibusPacoteForm(OnibusPacote ent, PacoteForm pai)
        {
            InitializeComponent();
            entidade = ent;
            DesmontarEntidade();
            this.pai = pai;
            Utils.ApplyToAllTextBoxes(this);
        }

        private void DesmontarEntidade()
        {
            // The model text box is read-only and disabled, so it only gets text here or in
            // Selecionar; a null model leaves it empty, which Validar then rejects.
            if (entidade.ModeloOnibus != null)
            {
                txtModeloOnibus.Text = entidade.ModeloOnibus.Titulo;
            }
            txtIdentificacao.Text = entidade.Identificacao;
        }

        private bool Validar()
        {
            if (txtModeloOnibus.TextLength == 0)
            {
                Utils.Alert("Selecione um modelo de ônibus");
                return false;
            }

            // An empty identification skips the duplicate check in the parent package, so several
            // buses may be left without one.
            if (txtIdentificacao.TextLength > 0 && pai.JaPossuiOnibusPacoteIdentificacao(txtIdentificacao.Text))
            {
                Utils.Alert("Já existe um ônibus com a identificação " + txtIdentificacao.Text + ".\r\nPreencha com um valor diferente.");
                return false;
            }

            return true;
        }

        private void MontarEntidade()
        {
            entidade.Identificacao = txtIdentificacao.Text;
            // Each confirm replaces the seat list with a new empty one.
            entidade.PoltronasOnibusPacote = new System.Collections.Generic.List<PoltronaOnibusPacote>();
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
                pai.AddOnibusPacote(entidade);
                Close();
            }
            catch (Exception ex)
            {
                Utils.Erro("Falha ao executar operação.\r" + ex.Message);
            }
        }

        void ISelector.Selecionar(object e)
        {
            // Items of any other type are ignored, leaving both the entity and the text box
            // unchanged.
            if (!(e is ModeloOnibus))
                return;
            entidade.ModeloOnibus = (ModeloOnibus)e;
            txtModeloOnibus.Text = ((ModeloOnibus)e).Titulo;
        }

        private void btnModeloOnibus_Click(object sender, EventArgs e)
        {
            ModeloOnibusList l = new ModeloOnibusList();
            l.SelectionMode = true;
            l.ReturnFunction = this;
            l.ShowDialog();
        }

        private void btnEmpresa_Click(object sender, EventArgs e)
        {
            PessoaJuridicaList l = new PessoaJuridicaList();
            l.SelectionMode = true;
            l.ReturnFunction = this;
            l.ShowDialog();
        }
    }
}
