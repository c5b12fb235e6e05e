/*
 * Describes a lodging booking inside a package, with check-in and check-out dates, a stored night
 * count, and links to its package, rooms and room types.
 */
using System;
using System.Collections.Generic;
namespace JalveNor.model
{
    public class Acomodacao : CALDEVIAEntity
    {
        public string Titulo { get; set; }
        public DateTime DataEntrada { get; set; }
        public DateTime DataSaida { get; set; }
        /// <summary>
        /// Stored on its own; nothing here derives it from DataEntrada and DataSaida.
        /// </summary>
        public int Diarias { get; set; }

        public static List<string> Exibir = new List<string>() { "Titulo:Título", "DataEntrada:Check-in", "DataSaida:Check-out", "Diarias:Diárias" };

        public virtual Pacote PacoteAcomodacao { get; set; }
        public virtual List<Quarto> Quartos { get; set; }
        public virtual List<TipoQuarto> TiposQuartos { get; set; }
    }
}
