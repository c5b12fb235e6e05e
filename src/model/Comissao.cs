/*
 * Commission record for a seller, internal or external, with or without a sale, deriving type,
 * nature, sale title and formatted value for the Exibir columns.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace JalveNor.model
{
    public class Comissao : CALDEVIAEntity
    {
        public bool Externa { get; set; }
        public string Tipo { get { return (!Externa ? "Interna" : "Externa"); } }
        public bool Meta { get; set; }
        /// <summary>
        /// Without a sale the nature is empty whatever Meta holds; with one, Meta picks Meta over
        /// Venda.
        /// </summary>
        public string Natureza { get { return (Venda == null ? "" : !Meta ? "Venda" : "Meta"); } }
        public virtual User Vendedor { get; set; }
        /// <summary>
        /// Reads Vendedor without a null check, so the seller must be loaded.
        /// </summary>
        public string VendedorNome { get { return Vendedor.Nome; } }
        public virtual Venda Venda { get; set; }
        /// <summary>
        /// When a sale is set its Pacote must be loaded too, because the title joins the package
        /// title with the client name.
        /// </summary>
        public string VendaTitulo { get { return (Venda != null ? Venda.Pacote.Titulo + " " + Venda.NomeCliente : "Sem venda associada."); } }
        public DateTime Data { get; set; }
        public decimal Valor { get; set; }
        public string ValorMoeda { get { return Utils.FormatarMoeda(Valor); } }
        public string Status { get; set; }

        public string Obs { get; set; }

        public static List<string> Exibir = new List<string>() { "Tipo", "Natureza", "VendedorNome:Vendedor", "VendaTitulo:Venda", "Data:Data", "ValorMoeda:Valor", "Status", "Obs" };
    }
}
