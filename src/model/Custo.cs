using System.Collections.Generic;

namespace JalveNor.model
{
    public class Custo : CALDEVIAEntity
    {
        public decimal Valor { get; set; }
        public string Descricao { get; set; }
        public string ValorMoeda => Utils.FormatarMoeda(this.Valor);

        public Custo()
        {

        }
        /// <summary>
        /// The formatted value is shown, with the header label after the colon.
        /// </summary>
        public static List<string> Exibir =
            new List<string>() { "ValorMoeda:Valor", "Descricao:Descrição" };


    }
}
