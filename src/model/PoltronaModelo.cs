/*
 * Describes one seat in a bus model layout: number, side, row, position and type, linked to its
 * ModeloOnibus.
 */
namespace JalveNor.model
{
    public class PoltronaModelo : CALDEVIAEntity
    {
        public int Numero { get; set; }
        public string? Lado { get; set; }
        public int Fileira { get; set; }
        public string? Posicao { get; set; }
        public string? Tipo { get; set; }

        public virtual ModeloOnibus? ModeloOnibus { get; set; }

    }
}
