/*
 * Holds a named account with an active flag; Rateio reads its Nome as ContaNome.
 */
using System.Collections.Generic;

namespace JalveNor.model
{
    public class Conta : CALDEVIAEntity
    {
        public string Nome { get; set; }
        public bool Ativo { get; set; }

        public Conta()
        {

        }
        public static List<string> Exibir =
            new List<string>() { "Nome", "Ativo" };

    }
}
