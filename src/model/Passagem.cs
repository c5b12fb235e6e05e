/*
 * One passenger's ticket in a sale of a package, with an optional seat, rooms and the chosen fare.
 * Its read-only properties reach through lazy-loaded navigations, so reading them loads
 * Passageiro, TipoTarifa or the seat on demand.
 */
using System.Collections.Generic;

namespace JalveNor.model
{
    public class Passagem : CALDEVIAEntity
    {
        public virtual Venda Venda { get; set; }
        public virtual Pacote Pacote { get; set; }
        public virtual Cliente Passageiro { get; set; }
        public virtual PoltronaOnibusPacote? Poltrona { get; set; }
        public virtual List<QuartoPax> Quartos { get; set; }
        public virtual TipoTarifa TipoTarifa { get; set; }
        public decimal ValorTarifaVista { get; set; }
        public decimal ValorTarifaPrazo { get; set; }
        // Stored as set by the sale; reads false once the sale is cancelled (as QuartoPax.Ativo), so its seat is free.
        private bool ativo;
        /// <summary>
        /// Reading Ativo touches Venda, so a ticket whose Venda is null throws; the setter stores
        /// only the ticket's own flag.
        /// </summary>
        public bool Ativo { get => ativo && Venda.Ativo; set => ativo = value; }

        public string NomePassageiro => Passageiro.Nome;
        public string DocumentoPrincipalPassageiro => Passageiro.DocumentoPrincipal;
        /// <summary>
        /// Null when the ticket has no seat.
        /// </summary>
        public int? NumeroPoltrona => Poltrona?.PoltronaModelo.Numero;
        public string Tarifa => TipoTarifa.Titulo;
        public bool IsCriancaDeColo => TipoTarifa.Categoria == TipoTarifa.CategoriasType.Colo;

        public static List<string> Exibir = ["NomePassageiro:Passageiro", "DocumentoPrincipalPassageiro:Documento", "NumeroPoltrona:Poltrona", "Tarifa"];
        public static List<string> ExibirVendaGerenciamento = ["NomePassageiro:Passageiro", "DocumentoPrincipalPassageiro:Documento", "Tarifa", "NumeroPoltrona:Poltrona"];
    }
}
