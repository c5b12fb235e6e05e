/*
 * Authorization code record tracking who generated it, for whom, when, why and whether it was
 * used, with names and status text derived for listing.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace JalveNor.model
{
    public class Autorizacao : CALDEVIAEntity
    {
        public string Codigo { get; set; }
        public virtual User Gerador { get; set; }
        /// <summary>
        /// Reads Gerador without a null check, and RecebedorNome does the same with Recebedor, so
        /// both users must be loaded.
        /// </summary>
        public string GeradorNome { get { return Gerador.Nome; } }
        public virtual User Recebedor { get; set; }
        public string RecebedorNome { get { return Recebedor.Nome; } }
        public DateTime DataGeracao { get; set; }
        public bool Utilizado { get; set; }
        public string Status { get { return (Utilizado ? "Utilizado":"Disponível"); } }
        public string Justificativa { get; set; }
        /// <summary>
        /// Status and Justificativa have no colon caption.
        /// </summary>
        public static List<string> Exibir = new List<string>() { "Codigo:Código", "DataGeracao:Data", "GeradorNome:Gerado por", "RecebedorNome:Para", "Status", "Justificativa" };
    }
}
