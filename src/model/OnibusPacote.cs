/*
 * Links a package to one bus of a given model, with its own identification and seat list.
 * MostraResumo joins the model title and Identificacao with a space, so model Leito with
 * identification 02 gives "Leito 02"; it needs ModeloOnibus set.
 */
using System.Collections.Generic;

namespace JalveNor.model
{
    public class OnibusPacote : CALDEVIAEntity
    {
        public OnibusPacote()
        {
            
        }
        public virtual Pacote Pacote { get; set; }
        public virtual ModeloOnibus ModeloOnibus { get; set; }
        public string Identificacao { get; set; }
        public virtual List<PoltronaOnibusPacote> PoltronasOnibusPacote { get; set; }
        public string MostraResumo => this.ModeloOnibus.Titulo + " " + this.Identificacao;
        public static List<string> Exibir = 
            new List<string>() {
                "MostraResumo:Ônibus",
            };


    }
}
