/*
 * Records a forecast expense for a package, with value, description, due date, optional supplier
 * and a free status text, mapped to the PrevisaoDespesa table with explicit foreign keys. Unlike
 * the CALDEVIAEntity-derived models, it declares its own Id as the [Key].
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace JalveNor.model
{
    [Table("PrevisaoDespesa")]
    public class PrevisaoDespesa
    {
        [Key]
        [Browsable(false)]
        public int Id { get; set; }
        [Browsable(false)]
        public decimal Valor {  get; set; }
        [DisplayName("Valor")]
        public string ValorMoeda
        {
            get
            {
                // Uses the standard "C2" currency format of the current culture, not
                // Utils.FormatarMoeda as several other models do.
                return this.Valor.ToString("C2");
            }
        }
        [Required]
        [DisplayName("Descrição")]
        public string Descricao { get; set; }
        [DisplayName("Data Vencimento")]
        [DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime DataVencimento {  get; set; }
        
        [Browsable(false)]
        public int PacoteId { get; set; }
        /// <summary>
        /// Nullable, so a forecast may have no supplier, while PacoteId is a plain int and always
        /// carries a value.
        /// </summary>
        [Browsable(false)]
        public int? FornecedorId { get; set; }

        [ForeignKey("PacoteId")]
        [Browsable(false)]
        public virtual Pacote Pacote { get; set; }
        [ForeignKey("FornecedorId")]
        [Browsable(false)]
        public virtual PessoaJuridica? Fornecedor { get; set; }

        public string FornecedorNome
        {
            get
            {
                if (this.Fornecedor != null) {
                    return Fornecedor.Nome;
                }
                // Returns an empty string rather than null when no supplier is set.
                return "";
            }
        }
        
        public string Status { get; set; }


        public static System.Collections.Generic.List<string> Exibir = new()
        {
            "Id:Cod",
            "Status",
            "ValorMoeda:Valor",
            "Descricao:Descrição",
            "DataVencimento:Vencimento",
            "FornecedorNome:Fornecedor"
        };
    }
}
