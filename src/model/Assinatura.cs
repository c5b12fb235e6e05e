/*
 * Signature request linking a client, the file to sign and the signed result, with display text
 * computed for the Exibir columns.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace JalveNor.model
{
    public class Assinatura : CALDEVIAEntity
    {
        public virtual Cliente ClienteAssinante { get; set; }
        /// <summary>
        /// Reads ClienteAssinante without a null check, so the client must be loaded first;
        /// UserSolicitanteNome works the same way.
        /// </summary>
        public string ClienteNome { get { return ClienteAssinante.Nome; } }
        public bool Assinado { get; set; }
        public virtual Anexo AnexoAssinatura { get; set; }
        public virtual Anexo ArquivoAssinar { get; set; }
        public DateTime DataSolicitacao { get; set; }
        public DateTime DataExpiracao { get; set; }
        public string DataVencimento
        {
            get {
                // An expiry before the request date, such as an unset DateTime.MinValue, yields
                // Indefinido; an equal date still prints.
                return (DataExpiracao < DataSolicitacao ? "Indefinido" : DataExpiracao.ToString("dd/MM/yyyy"));
            }
        }
        public DateTime DataAssinatura { get; set; }
        public string DataAssinaturaStatus
        {
            get
            {
                if (Assinado)
                    return DataAssinatura.ToString("dd/MM/yyyy");
                // Only date parts count, and the expiry must fall after the request and before
                // today: requested day 10 and expiring day 12 shows Pendente on day 12 and
                // Expirada on day 13.
                if (DataExpiracao.Date > DataSolicitacao.Date && DataExpiracao.Date < DateTime.Today)
                    return "Expirada";
                return "Pendente";
            }
        }
        public virtual User UserSolicitante { get; set; }
        public string UserSolicitanteNome { get { return UserSolicitante.Nome; } }

        public string IPAssinatura { get; set; }
        /// <summary>
        /// Each entry is a property name, optionally followed by a colon and caption.
        /// </summary>
        public static List<string> Exibir = new List<string>() { "ClienteNome: Solicitado", "DataSolicitacao:Data Solicitação", "DataVencimento:Data Expiração", "DataAssinaturaStatus:Assinatura", "UserSolicitanteNome:Solicitante" };
    }
}
