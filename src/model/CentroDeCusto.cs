/*
 * Holds a named cost centre with an active flag; Rateio reads its Nome when it builds
 * CentroDeCustoNome.
 */
using System.Collections.Generic;

namespace JalveNor.model
{
    public class CentroDeCusto : CALDEVIAEntity
    {
        public string Nome { get; set; }
        public bool Ativo { get; set; }

        public CentroDeCusto()
        {

        }
        public static List<string> Exibir =
            new List<string>() { "Nome", "Ativo" };

    }
}
