/*
 * Records a commission tied to an organizer user and a package, with its percentage, date, value,
 * status and note. Read-only properties turn the related User and Pacote and the numbers into text
 * on each read. Exibir lists those properties, where the text before a colon names a property of
 * this class.
 */
using System;
using System.Collections.Generic;

namespace JalveNor.model
{
    public class ComissaoOrganizacao : CALDEVIAEntity
    {
        public virtual User Organizador { get; set; }
        public string OrganizadorNome => this.Organizador.Nome;
        public virtual Pacote Pacote { get; set; }
        public string PacoteTitulo => this.Pacote.Titulo;
        public decimal Percentual { get; set; }
        /// <summary>
        /// Two decimal places in the current culture plus a percent sign, so 12.5 gives "12.50%"
        /// where the decimal separator is a dot.
        /// </summary>
        public string PercentualPorcento => this.Percentual.ToString("f2") + "%";
        public DateTime Data { get; set; }
        public decimal Valor { get; set; }
        public string ValorMoeda => Utils.FormatarMoeda(this.Valor);
        public string Status { get; set; }
        public string Obs { get; set; }

        public static List<string> Exibir = 
            new List<string>() {
                "OrganizadorNome:Organizador",
                "PacoteTitulo:Pacote",
                "PercentualPorcento:Percentual",
                "Data:Data",
                "ValorMoeda:Valor",
                "Status",
                "Obs",
            };
    }
}
