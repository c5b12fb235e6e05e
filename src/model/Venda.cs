/*
 * Holds one sale with its client, package, boarding point, tickets, extras, commissions and
 * receivables, plus flags for active, provisional and external sales. Most read-only properties
 * build display text from these relations, so the related objects and collections must be set
 * before they are read. Money figures are sums over ContasReceber, filtered by each receivable's
 * Paga, Cancelada and Cortesia flags. The static string lists pair a property name with an
 * optional header label after a colon.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace JalveNor.model
{
    public class Venda
    {
        public int Id { get; set; }

        // Código: dias desde 2002-01-02 + 4 dígitos do id
        public string Cod { get { return ((int)(DataVenda - new DateTime(2002, 1, 2)).TotalDays).ToString() + Id.ToString("D4"); } }

        public Guid? Guid { get; set; }

        // Related objects
        public virtual Cliente Cliente { get; set; }

        public virtual Pacote Pacote { get; set; }

        public virtual LocalEmbarque LocalEmbarquePassageiros { get; set; }

        public virtual List<Passagem> Passagens { get; set; }

        public virtual User? VendedorResponsavel { get; set; }

        public decimal PrecoTotal { get; set; }

        public DateTime DataVenda { get; set; }

        public virtual List<VendaExtra> ExtrasVenda { get; set; }

        public virtual List<Comissao> Comissoes { get; set; }

        public virtual List<ContaReceber> ContasReceber { get; set; }
        public virtual Vale ValeCancelamento { get; set; }
        public virtual Anexo? Contrato { get; set; }

        public virtual Anexo? ProtocoloCancelamento { get; set; }

        public virtual Anexo? Voucher { get; set; }

        public virtual Anexo? PedidoVenda { get; set; }
        public virtual Anexo? Carne { get; set; }

        /// <summary>
        /// Charged value of all receivables except courtesy ones, whether paid, pending or
        /// cancelled.
        /// </summary>
        public decimal PrecoCobradoReal { get { return (from cr in ContasReceber where !cr.Cortesia select cr.ValorCobrado).Sum(); } }

        // Boolean properties
        public bool Ativo { get; set; }

        public bool Provisoria { get; set; }
        public bool Externa { get; set; }
        public DateTime? ExpiracaoProvisoria { get; set; }

        // Non-mapped objects
        [NotMapped]
        public Espera? Espera { get; set; }

        public string TituloPacote => Pacote.Titulo;

        public string NomeCliente => Cliente.Nome;

        public string DocumentoCliente => "CPF: " + Cliente.CPF;

        public string TelefoneCliente => Cliente.Telefone;

        /// <summary>
        /// Uses the null-conditional operator, so a sale with no responsible seller yields null
        /// instead of throwing.
        /// </summary>
        public string NomeVendedor => VendedorResponsavel?.Nome;

        // Extra information fields
        public int QuantidadePassageiros
        {
            get
            {
                // Passagens may be unset, so a missing list counts as zero passengers.
                if (Passagens == null)
                { return 0; }

                return Passagens.Count;
            }
        }

        public string SituacaoFinanceira
        {
            get
            {
                // Checked first, so a sale with no receivables at all, where All is true, counts
                // as paid off.
                if (ContasReceber.All(c => c.Paga || c.Cancelada)) { return "Quitada"; }
                // Overdue means any receivable that is neither paid nor cancelled and whose due
                // date is before today.
                if (ContasReceber.Any(c => !c.Paga && !c.Cancelada && c.DataVencimento < DateTime.Today)) { return "Pagto atrasado"; }
                else { return "Pagto em dia"; }
            }
        }

        public static List<string> Exibir = ["Cod:Código", "Status", "NomeCliente:Cliente", "TelefoneCliente:Contato", "NomeVendedor:Vendedor", "QuantidadePassageiros:Qtd Pax", "PrecoCobrado:Preço"]; // Constant for visible fields

        public static List<string> ExibirLista =
        [
            "Cod:Código",
            "Status",
            "DataVenda:Data",
            "TituloPacote:Pacote",
            "NomeCliente:Cliente", 
            "SituacaoFinanceira:Situacao financeira",
            "NomesVendedores:Vendedores", 
            "NomesPassageiros:Passageiros", 
            "ValorCompletoMoeda:Total",
            "DescontosMoeda:Desconto",
            "RecebidoMoeda:Recebido",
            "ValorPendenteMoeda:Pendente"
            ]; // Constant for visible fields

        public static List<string> ExibirListaReserva =
        [
            "Cod:Código",
            "StatusReserva:Status",
            "DataVenda:Data",
            "TituloPacote:Pacote",
            "NomeCliente:Cliente",
            "NomeVendedor:Vendedor",
            "NomesPassageiros:Passageiros",
            "ExpiracaoProvisoria:Expiração da Reserva"
            ];

        public static List<string> ExibirPacote =
        [
            "Cod:Código",
            "Status",
            "DataVenda:Data",
            "NomeCliente:Cliente",
            "SituacaoFinanceira:Situacao financeira",
            "ValorCompletoMoeda:Total",
            "DescontosMoeda:Desconto",
            "RecebidoMoeda:Recebido",
            "ValorPendenteMoeda:Pendente"
            ]; // Constant for visible fields

        public string NomesVendedores
        {
            get
            {
                string s = "";
                foreach (Comissao c in Comissoes)
                {
                    s += c.Vendedor.Nome + "\r\n";
                }
                // Each name adds a trailing CRLF, and only the last pair is cut: one 3-character
                // name gives 5 characters, trimmed back to 3. A lone empty name leaves just the
                // CRLF, length 2, which is returned unchanged.
                if (s.Length > 2)
                {
                    return s.Substring(0, s.Length - 2);
                }
                else
                {
                    return s;
                }
            }
        }

        public string NomesPassageiros
        {
            get
            {
                string s = "";
                // Unlike NomesVendedores, the CRLF after the last passenger is kept.
                foreach (Passagem c in Passagens)
                {
                    s += c.Passageiro.Nome + "\r\n";
                }

                return s;
            }
        }

        public string ValorTotalMoeda => PrecoTotal.ToString("C2");
        /// <summary>
        /// Includes courtesy and cancelled receivables, so it is the full charged amount before
        /// discounts.
        /// </summary>
        public string ValorCompletoMoeda => Utils.FormatarMoeda((from cr in ContasReceber select cr.ValorCobrado).Sum());
        public string DescontosMoeda => Utils.FormatarMoeda((from cr in ContasReceber where cr.Cortesia select cr.ValorCobrado).Sum());
        /// <summary>
        /// Courtesy receivables count here, while RecebidoMoeda excludes them.
        /// </summary>
        public string ValorPagoMoeda => (from cr in ContasReceber where cr.Paga select cr.ValorRecebido).Sum().ToString("C2");
        public string RecebidoMoeda => (from cr in ContasReceber where cr.Paga && !cr.Cortesia select cr.ValorRecebido).Sum().ToString("C2");
        /// <summary>
        /// Only open, non-courtesy receivables count as pending.
        /// </summary>
        public string ValorPendenteMoeda => (from cr in ContasReceber where !cr.Paga && !cr.Cancelada && !cr.Cortesia select cr.ValorCobrado).Sum().ToString("C2");

        public string Status
        {
            get
            {
                if (Ativo)
                {
                    return "Ativa";
                }

                return "Cancelada";
            }
        }
        
        public string StatusReserva
        {
            get
            {
                if (Provisoria)
                {
                    if (!Ativo) { return "Cancelada"; }
                    // A null ExpiracaoProvisoria makes this lifted comparison false, so such a
                    // reservation reads as "Expirada".
                    if (ExpiracaoProvisoria >= DateTime.Now.Date)
                    {
                        return "Ativa";
                    }
                    return "Expirada";
                }

                // Non-provisional sales fall back to the plain Ativo-based status.
                return Status;
            }
        }

        public bool PermitirDireitosImagem { get; set; } = true;
        public string Observacoes { get; set; } = "";
    }
}
