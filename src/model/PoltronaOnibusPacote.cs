/*
 * Links a layout seat to a package bus and, optionally, to the ticket that holds it.
 */
namespace JalveNor.model
{
    public class PoltronaOnibusPacote : CALDEVIAEntity
    {
        public virtual PoltronaModelo PoltronaModelo { get; set; }
        /// <summary>
        /// Occupied only when a ticket is attached and that ticket is active.
        /// </summary>
        public bool Ocupada {  get { return this.Passagem != null && this.Passagem.Ativo; } }
        public virtual Passagem? Passagem { get; set; }
        public virtual OnibusPacote? OnibusPacote { get; set; }
        public string DadosExibir {
            get
            {
                // PoltronaModelo is dereferenced without a check; with no ticket the null name
                // concatenates as empty, leaving the number and a trailing space.
                return this.PoltronaModelo.Numero + " " + this.Passagem?.NomePassageiro;
            }
        }
    }

}
