/*
 * Models one receivable: the amount charged and received, posting, due and payment dates, payment
 * form, and links to a Venda, Vale, Boleto, receipt and sub-payments. Computed properties turn
 * this state into text on each read. The static lists pick which of those properties each listing
 * uses, from the sale screens to the general and courtesy lists.
 */
using System;
using System.Collections.Generic;

namespace JalveNor.model
{
    public class ContaReceber : CALDEVIAEntity
    {
        public bool Paga { get; set; }
        public bool Parcializada { get; set; }
        /// <summary>
        /// The status is chosen by precedence. Paga wins over Cancelada, and only an unpaid,
        /// uncancelled item is judged by its due date, so a record with both flags set reads Paga.
        /// </summary>
        public string Situacao
        {
            get
            {
                if (Paga)
                {
                    return "Paga";
                }
                else if (Cancelada)
                {
                    return "Cancelada";
                }
                else 
                {
                    // Only dates are compared, so an item due today is still Aberta and turns
                    // Vencida from the next day. An unset DataVencimento (MinValue) therefore
                    // reads Vencida.
                    if (DateTime.Today <= this.DataVencimento.Date)
                    {
                        return "Aberta";
                    }
                    else
                    {
                        return "Vencida";
                    }
                }
            }
        }
        public string NomeCliente 
        { 
            get
            {
                    // Gives an empty string when there is no sale or the sale has no client.
                    if (Venda != null && Venda.Cliente != null)
                    {
                        return Venda.Cliente.Nome;
                    }
                    return "";
            } 
        }
        public decimal ValorCobrado { get; set; }
        public bool Cortesia { get; set; }
        public bool Cancelada { get; set; }
        public string Obs { get; set; }
        public string ValorCobradoDinheiro 
        { 
            get
            {
                return Utils.FormatarMoeda(this.ValorCobrado);
            } 
        }
        public decimal ValorRecebido { get; set; }
        public string ValorRecebidoDinheiro
        {
            get
            {
                // A courtesy shows a fixed note instead of an amount, whatever ValorRecebido
                // holds.
                if (this.Cortesia)
                {
                    return "Não se aplica";
                }
                else
                {
                    return Utils.FormatarMoeda(this.ValorRecebido);
                }
            }
        }
        public virtual Autorizacao AutorizacaoCortesia { get; set; }
        public DateTime DataLancamento { get; set; }
        public string Lancamento
        {
            get
            {
                return this.DataLancamento.ToString("dd/MM/yyyy");
            }
        }
        public DateTime DataVencimento { get; set; }
        public string Vencimento
        {
            get
            {
                // DateTime.MinValue is the default of an unset DateTime, so an unset due date
                // shows as empty text.
                if (DataVencimento == DateTime.MinValue) { return ""; }
                return this.DataVencimento.ToString("dd/MM/yyyy");
            }
        }
        public DateTime DataPagamento { get; set; }
        public string Pagamento
        {
            get
            {
                // Same rule as Vencimento: an unset payment date gives empty text.
                if (DataPagamento == DateTime.MinValue) { return ""; }
                return this.DataPagamento.ToString("dd/MM/yyyy");
            }
        }
        public string FormaPagamento { get; set; }
        public string Referencia { get; set; }
        public virtual Venda Venda { get; set; }
        public virtual Vale Vale { get; set; }
        public virtual Boleto Boleto { get; set; }
        public string NomeVendedor
        {
            get
            {
                // The null-conditional chain gives null, not an empty string, when there is no
                // sale or no responsible seller.
                return this.Venda?.VendedorResponsavel?.Nome;
            }
        }

        public string TituloPacote
        {
            get
            {
                return this.Venda?.Pacote.Titulo;
            }
        }
        public virtual Anexo Recibo { get; set; }
        public virtual List<Subpagamento> Subpagamentos { get; set; }

        public ContaReceber()
        {

        }

        /// <summary>
        /// Column sets for the different screens. Text before a colon names a property of this
        /// class and the text after it goes with that property; entries such as Vencimento give
        /// only the name.
        /// </summary>
        public static List<string> ExibirVenda =
            new List<string>() { 
                "FormaPagamento:Pagamento",
                "ValorCobradoDinheiro:Valor",
                "Vencimento",
            };

        public static List<string> ExibirVendaFinal =
            new List<string>() {
                "FormaPagamento:Forma",
                "ValorCobradoDinheiro:Valor",
                "Vencimento",
                "ValorRecebidoDinheiro:Pago",
                "Pagamento:Data Pagto",
            };

        public static List<string> ExibirVendaGerenciamento =
            new List<string>() {
                "FormaPagamento:Forma",
                "ValorCobradoDinheiro:Valor",
                "Vencimento",
                "Situacao:Situação",
            };

        /// <summary>
        /// Only this list includes Id. It combines status, client, charge and payment columns with
        /// the seller and package.
        /// </summary>
        public static List<string> ExibirLista =
            new List<string>() { 
                "Id",
                "Situacao:Status",
                "NomeCliente:Cliente",
                "FormaPagamento:Forma",
                "ValorCobradoDinheiro:Valor",
                "Vencimento",
                "ValorRecebidoDinheiro:Pago", 
                "Pagamento:Data Pagto",
                "NomeVendedor:Vendedor",
                "TituloPacote:Pacote",
            };

        /// <summary>
        /// Uses the posting date (Lancamento) and has no due-date or payment columns.
        /// </summary>
        public static List<string> ExibirCortesias =
            new List<string>() {
                "Situacao:Status",
                "NomeCliente:Cliente",
                "ValorCobradoDinheiro:Valor",
                "Lancamento:Data",
                "NomeVendedor:Vendedor",
                "TituloPacote:Pacote"
            };


    }

    

}
