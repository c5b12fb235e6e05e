/*
 * Records a seller's commission on a Representada sale, marked external or internal, with its
 * date, value, status and note. Title, client name and travel dates are read through
 * VendaRepresentada and its Cliente on each access, so those links must be set before the text
 * properties are used. Exibir chooses the listed properties, each named before any colon.
 */
using System;
using System.Collections.Generic;

namespace JalveNor.model
{
    public class ComissaoRepresentada : CALDEVIAEntity
    {
        public bool Externa { get; set; }
        /// <summary>
        /// True gives the text Externa and false gives Interna.
        /// </summary>
        public string Tipo => Externa ? "Externa" : "Interna";
        public virtual User Vendedor { get; set; }
        public string VendedorNome => Vendedor.Nome;
        public virtual Representada VendaRepresentada { get; set; }
        public string VendaTitulo => this.VendaRepresentada.Titulo + " " + this.VendaRepresentada.Cliente.Nome;
        public DateTime Data { get; set; }
        public DateTime DataViagem => this.VendaRepresentada.DataViagem;
        public DateTime DataFimViagem => this.VendaRepresentada.DataFimViagem;
        /// <summary>
        /// Joins the travel start and end dates as dd/MM/yyyy with a hyphen between them and no
        /// spaces.
        /// </summary>
        public string Periodo => DataViagem.ToString("dd/MM/yyyy") + "-" + DataFimViagem.ToString("dd/MM/yyyy");
        public decimal Valor { get; set; }
        public string ValorMoeda => Utils.FormatarMoeda(this.Valor);
        public string Status { get; set; }
        public string Obs { get; set; }

        public static List<string> Exibir =
            new List<string>() {
                "Tipo",
                "VendedorNome:Vendedor",
                "VendaTitulo:Venda",
                "Data:Data",
                "Periodo:Período",
                "ValorMoeda:Valor",
                "Status",
                "Obs",
                };
    }
}
