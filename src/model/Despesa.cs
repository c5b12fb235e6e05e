/*
 * Represents one expense: its dates, user, category, nature, optional group and package, creditor,
 * total, attachment and its split across cost centres and accounts (Rateios). Read-only properties
 * turn these links into text. Exibir and ExibirPacote choose which of those properties appear in
 * the general listing and the package listing.
 */
using System;
using System.Collections.Generic;

namespace JalveNor.model
{
    public class Despesa : CALDEVIAEntity
    {
        public string Cod => Id.ToString();
        public string ContaPaga
        {
            get
            {
                // Gives Sim or Não from Executada.
                if (Executada) return "Sim";
                else return "Não";
            }
        }
        public DateTime Data { get; set; }
        public string DataFormatada => Data.ToString("dd/MM/yyyy");
        public DateTime DataLancamento { get; set; }
        public virtual User User { get; set; }
        public virtual Categoria Categoria { get; set; }
        public virtual Natureza Natureza { get; set; }
        public virtual GrupoDespesa GrupoDespesa { get; set; }
        public bool IsCredorPF { get; set; }
        public virtual Cliente CredorPF { get; set; }
        public virtual PessoaJuridica CredorPJ { get; set; }
        public virtual Pacote Pacote { get; set; }
        public decimal ValorTotal { get; set; }
        public string ValorTotalMoeda => Utils.FormatarMoeda(this.ValorTotal);
        public bool Ativo { get; set; }
        public virtual Anexo Anexo { get; set; }
        public virtual List<Rateio> Rateios { get; set; }

        /// <summary>
        /// Starts true, so a new expense reads as paid (Sim) unless it is set otherwise.
        /// </summary>
        public bool Executada { get; set; } = true;

        public string credorNome {
            get
            {
                // IsCredorPF picks which creditor link is read: the Cliente in CredorPF when true,
                // otherwise the PessoaJuridica in CredorPJ. The chosen link must be set.
                if (this.IsCredorPF)
                {
                    return CredorPF.Nome;
                } 
                else
                {
                    return CredorPJ.Nome;
                }
            }
        }

        public string categoriaNome { get => this.Categoria.Nome; }
        public string NaturezaNome { get => this.Natureza.Nome; }
        public string GrupoNome
        {
            get
            {
                // A missing group reads Nenhum.
                if (this.GrupoDespesa == null) { return "Nenhum"; }
                return this.GrupoDespesa.Nome;
            }
        }

        public string PacoteTitulo
        {
            get
            {
                // No package gives an empty title.
                if (this.Pacote != null)
                {
                    return this.Pacote.Titulo;
                }
                return "";
            }
        }

        public string RateioDetalhes
        {
            get {
                string resumo = "";
                // Builds one line per slice: cost centre name, account name and formatted slice
                // value, separated by spaces and ended by CRLF. Two slices give two lines and an
                // empty list gives an empty string. Rateios itself must be non-null.
                foreach (var r in this.Rateios)
                {
                    resumo = resumo + r.CentroDeCustoNome + " " + r.ContaNome + " " + Utils.FormatarMoeda(r.ValorFatia) + "\r\n";
                }
                return resumo;
                }
        }
        public static List<string> Exibir =
            new List<string>() { "Cod","ContaPaga:Paga", "DataFormatada:Data", "ValorTotalMoeda:Valor", "credorNome:Credor", "categoriaNome:Categoria", "GrupoNome:Grupo", "NaturezaNome: Natureza", "PacoteTitulo:Pacote", "RateioDetalhes:Rateio" };

        /// <summary>
        /// The same as Exibir but without ContaPaga, GrupoNome and PacoteTitulo.
        /// </summary>
        public static List<string> ExibirPacote =
            new List<string>() { "Cod", "DataFormatada:Data", "ValorTotalMoeda:Valor", "credorNome:Credor", "categoriaNome:Categoria", "NaturezaNome: Natureza", "RateioDetalhes:Rateio" };
    }
}
