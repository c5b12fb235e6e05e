/*
 * Legal-entity record with trade name, company name, CNPJ, contact, phone, email and address;
 * Despesa uses it as a creditor. Only Nome, CNPJ, NomeContato (labelled Contato), Telefone and
 * Email stay browsable, and every other field carries Browsable(false).
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace JalveNor.model
{
    public class PessoaJuridica : CALDEVIAEntity
    {
        public string Nome { get; set; }
        [Browsable(false)]
        public string RazaoSocial { get; set; }
        public string CNPJ { get; set; }
        [Display(Name = "Contato")]
        public string NomeContato { get; set; }
        public string Telefone { get; set; }
        public string Email { get; set; }
        [Browsable(false)]
        public string Observacoes { get; set; }
        [Browsable(false)]
        public string Endereco { get; set; }
        [Browsable(false)]
        public string Bairro { get; set; }
        [Browsable(false)]
        public string Cidade { get; set; }
        [Browsable(false)]
        public string Uf { get; set; }
        [Browsable(false)]
        public string Cep { get; set; }
        [Browsable(false)]
        public bool? Ativo { get; set; }

        public PessoaJuridica()
        {
            
        }
    }
}
