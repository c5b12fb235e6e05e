/*
 * Holds a named category with an active flag, plus a static list naming the properties Nome and
 * Ativo.
 */
using System.Collections.Generic;

namespace JalveNor.model
{
    public class Categoria : CALDEVIAEntity
    {
        public string Nome { get; set; }
        public bool Ativo { get; set; }

        public Categoria()
        {

        }
        public static List<string> Exibir =
            new List<string>() { "Nome", "Ativo" };

    }
}
