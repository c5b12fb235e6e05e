/*
 * Holds one bank-slip record as plain settable properties: the payer's name, document number and
 * address, message and paid flag, issue and due dates, Pix data, the bank's identifiers, printable
 * line and bar code, amounts charged and paid, and settlement details. No logic runs here; other
 * code sets and reads the values.
 */
using JalveNor.model;
using System;

namespace JalveNor
{
    public class Boleto : CALDEVIAEntity
    {
        public string NomeSacado { get; set; }
        public string CpfSacado { get; set; }

        public string EnderecoSacado { get; set; }
        public string BairroSacado { get; set; }
        public string CidadeSacado { get; set; }
        public string UfSacado { get; set; }
        public string CepSacado { get; set; }

        public string Mensagem { get; set; }

        public bool Pago { get; set; }

        public DateTime DataEmissao { get; set; }

        public DateTime DataVencimento { get; set; }

        public string NumeroControle { get; set; }

        public string PixPayloadUrl { get; set; }
        public string PixTxId { get; set; }

        public string PixEmv { get; set; }

        public string IdBoletoBB { get; set; }
        public string LinhaDigitavel { get; set; }
        public string CodigoBarrasNumerico { get; set; }
        public string ObsRegistro { get; set; }
        public string HtmlBoleto { get; set; }

        public DateTime DataRegistro { get; set; }
        public decimal ValorCobrado { get; set; }
        public decimal ValorPago { get; set; }
        public int NumeroConvenio { get; set; }
        public int NumeroOperacao { get; set; }
        public int CarteiraConvenio { get; set; }
        public int VariacaoCarteiraConvenio { get; set; }
        public int CodigoEstadoBaixaOperacional { get; set; }
        /// <summary>
        /// Null by default, unlike the other DateTime properties here, which start at
        /// DateTime.MinValue when never set.
        /// </summary>
        public DateTime? DataLiquidacao { get; set; } = null;
        /// <summary>
        /// Settlement institution and channel start at 0, the same value an int gets with no
        /// initializer.
        /// </summary>
        public int InstituicaoLiquidacao { get; set; } = 0;
        public int CanalLiquidacao { get; set; } = 0;
        public int CodigoModalidadeBoleto { get; set; }
        public int TipoPessoaPortador { get; set; }
        public string IdentidadePortador { get; set; }
        public int FormaPagamento { get; set; }
        /// <summary>
        /// New instances start active; the other bool here, Pago, starts false.
        /// </summary>
        public bool Ativo { get; set; } = true;
    }

}
