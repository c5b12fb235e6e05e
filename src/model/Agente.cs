/*
 * Minimal agent record holding a name and an active flag hidden from property browsers.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;

namespace JalveNor.model
{
    public class Agente : CALDEVIAEntity
    {
        public string Nome { get; set; }
        [Browsable(false)]
        public bool Ativo { get; set; }
    }
}
