/*
 * Boarding point of a package: an optional place and an optional date and time, which Detalhes
 * combines into one line.
 */
using System;

namespace JalveNor.model
{
    public class LocalEmbarque : CALDEVIAEntity
    {
        public string? Local { get; set; }
        public DateTime? DataHora { get; set; }
        public virtual Pacote Pacote { get; set; }
        public string Detalhes
        {
            get
            {
                // With a date and time set, Detalhes puts dd/MM/yyyy HH:mm and a space before the
                // place. Without one it returns only the place, which may be null.
                if (this.DataHora.HasValue)
                {
                    return this.DataHora.Value.ToString("dd/MM/yyyy HH:mm") + " " + this.Local;
                }
                else
                {
                    return this.Local;
                }
            }
        }
        public LocalEmbarque()
        {
            
        }
    }
}
