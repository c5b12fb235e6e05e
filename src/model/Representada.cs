/*
 * Records a sale made on behalf of an operator: client, dates, value, RAV and over amounts,
 * salespeople, commissions and attachments. Its display properties read the linked Cliente,
 * Operadora and VendedorResponsavel directly, so those must be loaded and non-null whenever the
 * display texts are read.
 */
using System;
using System.Collections.Generic;

namespace JalveNor.model
{
    public class Representada : CALDEVIAEntity
    {
        public string Titulo { get; set; }
        public string Identificador { get; set; }

        public virtual Cliente Cliente { get; set; }

        public string NomeCliente
        {
            get
            {
                return this.Cliente.Nome;
            }
        }

        public string TelefoneCliente
        {
            get
            {
                return this.Cliente.Telefone;
            }
        }
        public DateTime DataVenda { get; set; }
        public DateTime DataViagem { get; set; }
        public DateTime DataFimViagem { get; set; }

        public string Periodo
        {
            get
            {
                // Both dates in dd/MM/yyyy joined by a hyphen, start date first.
                return DataViagem.ToString("dd/MM/yyyy") + "-" + DataFimViagem.ToString("dd/MM/yyyy");
            }
        }

        public decimal Valor { get; set; }
        public string Preco { get { return Utils.FormatarMoeda(this.Valor); } }

        /// <summary>
        /// Rav and Over are stored raw; RavValor and OverValor are their formatted forms, and
        /// RavPaga records whether the RAV was paid.
        /// </summary>
        public decimal Rav { get; set; }
        public string RavValor { get { return Utils.FormatarMoeda(this.Rav); } }
        public bool RavPaga { get; set; }
        public decimal Over { get; set; }

        public string OverValor { get { return Utils.FormatarMoeda(this.Over); } }

        public string Observacao { get; set; }

        public virtual Operadora Operadora { get; set; }
        public string? OperadoraNome { get
            {
                return this.Operadora.Nome;
            }
        }

        /// <summary>
        /// Only VendedorResponsavel feeds NomeVendedor; VendedorExterno is used by no display
        /// property here.
        /// </summary>
        public virtual User VendedorExterno { get; set; }
        public virtual User VendedorResponsavel { get; set; }

        public string NomeVendedor
        {
            get
            {
                return this.VendedorResponsavel.Nome;
            }
        }
        public virtual List<ComissaoRepresentada>? Comissoes { get; set; }

        /// <summary>
        /// Defaults to true, so Status reads "Ativo" for a new record.
        /// </summary>
        public bool Ativo { get; set; } = true;

        public string Status
        {
            get
            {
                return (this.Ativo == false) ? "Inativo" : "Ativo";
            }
        }

        public virtual List<Anexo>? Anexos { get; set; }

        /// <summary>
        /// Property-name:label pairs; DataVenda is listed as the raw DateTime, while the travel
        /// dates appear only through Periodo.
        /// </summary>
        public static System.Collections.Generic.List<string> Exibir = new()
        {
            "OperadoraNome:Operadora",
            "Identificador:Identificador",
            "Status",
            "NomeCliente:Cliente",
            "TelefoneCliente:Contato",
            "NomeVendedor:Vendedor",
            "Preco:Preço",
            "RavValor:RAV",
            "OverValor:Over",
            "DataVenda:Vendido em",
            "Periodo:Período",
        };
    }
}
