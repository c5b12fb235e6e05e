/*
 * Operator with a name, an active flag that starts true, and commission rates for internal and
 * external sellers. Each rate is shown with one decimal place and a percent sign, so 8 gives
 * "8.0%" where the separator is a dot. Exibir lists the name and both rates.
 */
using System.Collections.Generic;

namespace JalveNor.model
{
    public class Operadora : CALDEVIAEntity
    {
        public Operadora()
        {
            
        }
        public string Nome { get; set; }
        public decimal ComissaoVendedorInterno { get; set; }
        public string ComissaoVendedorInternoPorcentagem => ComissaoVendedorInterno.ToString("F1") + "%";
        public decimal ComissaoVendedorExterno { get; set; }
        public string ComissaoVendedorExternoPorcentagem => ComissaoVendedorExterno.ToString("F1") + "%";
        public bool Ativo { get; set; } = true;

        public static List<string> Exibir =
            new List<string>() {
            "Nome",
            "ComissaoVendedorInternoPorcentagem:Comissão interno",
            "ComissaoVendedorExternoPorcentagem:Comissão externo" };
    }
}
