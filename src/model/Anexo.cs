/*
 * Attachment record whose persisted part is the Key, captioned Arquivo, plus signing date and
 * user; file bytes and a local path live only in memory.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;

namespace JalveNor.model
{
    public class Anexo : CALDEVIAEntity
    {
        [Display(Name = "Arquivo")]
        public string Key { get; set; }

        /// <summary>
        /// NotMapped keeps both fields out of the database mapping, so they must be filled again
        /// after an entity is loaded.
        /// </summary>
        [Browsable(false)]
        [NotMapped]
        public byte[] Dados { get; set; }

        [Browsable(false)]
        [NotMapped]
        public string LocalFile { get; set; }

        [Browsable(false)]
        public DateTime DataAssinatura { get; set; }
        [Browsable(false)]
        public virtual User UserAssinatura { get; set; }
    }
}
