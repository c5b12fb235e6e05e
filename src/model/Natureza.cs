/*
 * Named expense nature with an active flag. Despesa reads its Nome, and Exibir names both
 * properties.
 */
using System.Collections.Generic;

namespace JalveNor.model
{
    public class Natureza : CALDEVIAEntity
    {
        public string Nome { get; set; }
        public bool Ativo { get; set; }
        public Natureza()
        {

        }

        public static List<string> Exibir =
            new List<string>() { "Nome", "Ativo" };

    }
}
