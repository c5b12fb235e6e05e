/*
 * One slice of a Despesa split, assigning ValorFatia to a cost centre and an account;
 * Despesa.RateioDetalhes joins these slices into text. The name properties read through
 * CentroDeCusto and Conta, so both must be set. Exibir lists the value and both names.
 */
using System.Collections.Generic;

namespace JalveNor.model
{
    public class Rateio : CALDEVIAEntity
    {
        public virtual Despesa Despesa { get; set; }
        public virtual CentroDeCusto CentroDeCusto { get; set; }
        public virtual Conta Conta { get; set; }
        public decimal ValorFatia { get; set; }
        public string CentroDeCustoNome => this.CentroDeCusto.Nome;
        public string ContaNome => this.Conta.Nome;
        public string RateioMoeda => Utils.FormatarMoeda(this.ValorFatia);

        public Rateio()
        {

        }

        public static List<string> Exibir =
                   new List<string>() { "RateioMoeda:Valor da Fatia", "CentroDeCustoNome:Centro de Custo", "ContaNome:Forma de Pagamento" };



    }
}
