/*
 * Central travel package: title, departure and return dates, origin and destination, status, and
 * sales settings such as seat target, maximum discount, commission rates and instalment limit. It
 * holds lists of related records, and several of them (OnibusPacote, Extra, Espera, LocalEmbarque,
 * Despesa) link back to it through a Pacote property. It also records who created it and who last
 * changed it, and when. Display attributes label the title and dates, and Browsable(false) hides
 * most other members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace JalveNor.model
{
    public class Pacote : CALDEVIAEntity
    {
        [Display(Name = "Título")]
        public string Titulo { get; set; }
        [Display(Name = "Data de Partida")]
        public DateTime DataPartida { get; set; }
        [Display(Name = "Data de Retorno")]
        public DateTime DataRetorno { get; set; }
        [Browsable(false)]
        public string CidadePartida { get; set; }
        [Browsable(false)]
        public string UfPartida { get; set; }
        [Browsable(false)]
        public string CidadeDestino { get; set; }
        [Browsable(false)]
        public string UfDestino { get; set; }
        /// <summary>
        /// Has no Browsable(false), so it stays visible under its own name next to the labelled
        /// fields.
        /// </summary>
        public string Status { get; set; }
        [Browsable(false)]
        public string Obs { get; set; }
        [Browsable(false)]
        public bool DisponivelOnline { get; set; } = true;
        [Browsable(false)]
        public virtual Anexo ProgramacaoPDF { get; set; }
        [Browsable(false)]
        public virtual Anexo ProgramacaoImg { get; set; }
        [Browsable(false)]
        public string ModeloContrato { get; set; } = "Normal";
        [Browsable(false)]
        public virtual TipoDestino TipoDestino { get; set; }
        [Browsable(false)]
        public int Lugares { get; set; }
        [Browsable(false)]
        public string Incluso { get; set; }
        [Browsable(false)]
        public int MetaPoltronas { get; set; }
        [Browsable(false)]
        public decimal DescontoMaximoPercentual { get; set; }
        [Browsable(false)]
        public decimal ComissaoVendaInternaPorcentagem { get; set; }
        [Browsable(false)]
        public decimal ComissaoVendaExternaPorcentagem { get; set; }
        [Browsable(false)]
        public int ParcelamentoMaximo { get; set; } = 1;
        [Browsable(false)]
        public virtual List<OnibusPacote> OnibusPacote { get; set; }
        [Browsable(false)]
        public virtual List<Acomodacao> Acomodacoes { get; set; }
        [Browsable(false)]
        public virtual List<Extra> Extras { get; set; }
        [Browsable(false)]
        public virtual List<TipoTarifa> TiposTarifa { get; set; }
        [Browsable(false)]
        public virtual List<Passagem> Passagens { get; set; }
        [Browsable(false)]
        public virtual List<Espera> ListaEspera { get; set; }
        [Browsable(false)]
        public virtual List<PrevisaoDespesa> PrevisaoDespesas { get; set; }
        [Browsable(false)]
        public virtual List<LocalEmbarque> LocaisEmbarque { get; set; }
        [Browsable(false)]
        public virtual List<Despesa> Despesas { get; set; }
        [Browsable(false)]
        public virtual User CriadoPor { get; set; }
        [Browsable(false)]
        public DateTime CriadoEm { get; set; }
        [Browsable(false)]
        public virtual User AlteradoPor { get; set; }
        [Browsable(false)]
        public DateTime AlteradoEm { get; set; }
        public string TituloCombo
        {
            get {
                // An unset DataPartida equals DateTime.MinValue, and then only the title is
                // returned. Otherwise the date comes first as dd/MM/yyyy, followed by a space and
                // the title.
                if (this.DataPartida > DateTime.MinValue)
                {
                    return this.DataPartida.ToString("dd/MM/yyyy") + " " + this.Titulo;
                }
                else
                {
                    return this.Titulo;
                }

                
            }
        }
        public Pacote()
        {

        }
    }
}
