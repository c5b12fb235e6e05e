/*
 * Builds a trip cost sheet: it totals per-passenger costs from its hotel, meal, ticket and
 * miscellaneous expense lists, turns them into sale prices with Markup and then into cash prices
 * with PorcentagemDescontoAvista. The chain has three layers: per-category sums over the lists,
 * per-profile totals (adult by room occupancy, child, senior in double or triple), and the sale
 * and cash values built on those totals. Nothing is cached, so every read of a price walks back
 * through the lists and recomputes their sums. A null list counts as zero, and Sum over an empty
 * list also gives zero.
 */
namespace JalveNor.model;

using System.Collections.Generic;
using System.Linq;

public class PlanilhaCusto : CALDEVIAEntity
{
    public string Titulo { get; set; }
    /// <summary>
    /// Defaults to true, so a new sheet shows "Sim" in AtivoString until set otherwise.
    /// </summary>
    public bool Ativo { get; set; } = true;
    public string AtivoString
    {
        get {
            return this.Ativo == false ? "Não" : "Sim";
        }
    }
    /// <summary>
    /// Divisor that spreads fixed and daily miscellaneous expenses over the passengers; zero makes
    /// those per-passenger shares 0 instead of dividing.
    /// </summary>
    public int MinimoPagantes { get; set; }
    /// <summary>
    /// Percentage of the sale price kept as margin, not added on top of cost; see the sale values
    /// below.
    /// </summary>
    public decimal Markup { get; set; }

    /// <summary>
    /// Percentage taken off the sale price for payment in cash.
    /// </summary>
    public decimal PorcentagemDescontoAvista { get; set; }
    public virtual User? CriadoPor { get; set; }
    public virtual User? AlteradoPor { get; set; }
    public System.DateTime? CriadoEm { get; set; }
    public System.DateTime? AlteradoEm { get; set; }

    public virtual List<DespesaDiversaFixa>? DespesasDiversasFixas { get; set; }
    public virtual List<DespesaDiversaDiaria>? DespesasDiversasDiarias { get; set; }
    public virtual List<DespesaIngresso>? DespesasIngressos { get; set; }
    public virtual List<DespesaAlimentacao>? DespesasAlimentacao { get; set; }
    public virtual List<DespesaHotel>? DespesasHotel { get; set; }

    /// <summary>
    /// Sums the single-occupancy stay cost of every hotel; the four properties after it do the same
    /// for the double, triple, quadruple and child rates.
    /// </summary>
    public decimal CustoTotalPaxHospedagensIndividual { get
        {
            if (this.DespesasHotel == null) return 0;
            return DespesasHotel.Sum(h => h.CustoEstadiaPaxIndividual);
        }
    }
    public decimal CustoTotalPaxHospedagensDuplo { get
        {
            if (this.DespesasHotel == null) return 0;
            return DespesasHotel.Sum(h => h.CustoEstadiaPaxDuplo);
        }
    }
    public decimal CustoTotalPaxHospedagensTriplo { get
        {
            if (this.DespesasHotel == null) return 0;
            return DespesasHotel.Sum(h => h.CustoEstadiaPaxTriplo);
        }
    }
    public decimal CustoTotalPaxHospedagensQuadruplo { get
        {
            if (this.DespesasHotel == null) return 0;
            return DespesasHotel.Sum(h => h.CustoEstadiaPaxQuadruplo);
        }
    }
    public decimal CustoTotalPaxHospedagensCrianca { get
        {
            if (this.DespesasHotel == null) return 0;
            return DespesasHotel.Sum(h => h.CustoEstadiaPaxCrianca);
        }
    }
    /// <summary>
    /// Meal costs are per passenger with no occupancy or age split, so this one sum enters every
    /// profile total below.
    /// </summary>
    public decimal CustoTotalPaxAlimentacao
    {
        get
        {
            if (this.DespesasAlimentacao == null) return 0;
            return DespesasAlimentacao.Sum(a => a.CustoPax);
        }
    }
    /// <summary>
    /// Ticket totals are split by age category; adults, children and seniors each get the matching
    /// sum in their profile totals.
    /// </summary>
    public decimal CustoTotalPaxIngressosAdulto { get
        {
            if (this.DespesasIngressos == null) return 0;
            return DespesasIngressos.Sum(i => i.CustoAdulto);
        }
    }
    public decimal CustoTotalPaxIngressosCrianca { get
        {
            if (this.DespesasIngressos == null) return 0;
            return DespesasIngressos.Sum(i => i.CustoCrianca);
        }
    }
    public decimal CustoTotalPaxIngressosMelhorIdade { get
        {
            if (this.DespesasIngressos == null) return 0;
            return DespesasIngressos.Sum(i => i.CustoMelhorIdade);
        }
    }
    public decimal CustoTotalDespesasDiversasFixas
    {
        get
        {
            if(this.DespesasDiversasFixas == null) return 0;
            return DespesasDiversasFixas.Sum(d => d.CustoTotal);
        }
    }

    /// <summary>
    /// Example: fixed expenses totalling 3000 with MinimoPagantes 30 give 100 per passenger. The
    /// zero check on MinimoPagantes avoids a DivideByZeroException.
    /// </summary>
    public decimal CustoPaxDespesasDiversasFixas
    {
        get
        {
            if (this.DespesasDiversasFixas == null || this.MinimoPagantes == 0) return 0;
            return this.CustoTotalDespesasDiversasFixas / this.MinimoPagantes;
        }
    }
    /// <summary>
    /// Same pattern as the fixed expenses: the full sum here, divided by MinimoPagantes in the
    /// property that follows.
    /// </summary>
    public decimal CustoTotalDespesasDiversasDiarias { get
        {
            if (this.DespesasDiversasDiarias == null) return 0;
            return DespesasDiversasDiarias.Sum(d => d.CustoTotal);
        }
    }
    public decimal CustoPaxDespesasDiversasDiarias
    {
        get
        {
            if (this.DespesasDiversasDiarias == null || this.MinimoPagantes == 0) return 0;
            return this.CustoTotalDespesasDiversasDiarias / this.MinimoPagantes;
        }
    }

    /// <summary>
    /// Adult total for a single room: its own hotel rate plus the shared meal cost, adult tickets
    /// and the per-passenger shares of fixed and daily expenses. The double, triple and quadruple
    /// versions differ only in which hotel sum they use.
    /// </summary>
    public decimal CustoTotalAdultoIndividual { get
        {
            return this.CustoTotalPaxHospedagensIndividual
            + this.CustoTotalPaxAlimentacao
            + this.CustoTotalPaxIngressosAdulto
            + this.CustoPaxDespesasDiversasFixas
            + this.CustoPaxDespesasDiversasDiarias;
        }
    }
    public decimal CustoTotalAdultoDuplo { get
        {
            return this.CustoTotalPaxHospedagensDuplo
            + this.CustoTotalPaxAlimentacao
            + this.CustoTotalPaxIngressosAdulto
            + this.CustoPaxDespesasDiversasFixas
            + this.CustoPaxDespesasDiversasDiarias;
        }
    }
    public decimal CustoTotalAdultoTriplo { get
        {
            return this.CustoTotalPaxHospedagensTriplo
            + this.CustoTotalPaxAlimentacao
            + this.CustoTotalPaxIngressosAdulto
            + this.CustoPaxDespesasDiversasFixas
            + this.CustoPaxDespesasDiversasDiarias;
        }
    }
    public decimal CustoTotalAdultoQuadruplo { get
        {
            return this.CustoTotalPaxHospedagensQuadruplo
            + this.CustoTotalPaxAlimentacao
            + this.CustoTotalPaxIngressosAdulto
            + this.CustoPaxDespesasDiversasFixas
            + this.CustoPaxDespesasDiversasDiarias;
        }
    }

    /// <summary>
    /// The child total uses the child hotel rate and child ticket price, with the same meal and
    /// miscellaneous shares as adults.
    /// </summary>
    public decimal CustoTotalCrianca
    {
        get
        {
            return this.CustoTotalPaxHospedagensCrianca
            + this.CustoTotalPaxAlimentacao
            + this.CustoTotalPaxIngressosCrianca
            + this.CustoPaxDespesasDiversasFixas
            + this.CustoPaxDespesasDiversasDiarias;
        }
    }


    /// <summary>
    /// Senior totals exist only for double and triple rooms; they reuse the hotel sums for those
    /// occupancies with senior ticket prices.
    /// </summary>
    public decimal CustoTotalMelhorIdadeDuplo { get
        {
            return this.CustoTotalPaxHospedagensDuplo
            + this.CustoTotalPaxAlimentacao
            + this.CustoTotalPaxIngressosMelhorIdade
            + this.CustoPaxDespesasDiversasFixas
            + this.CustoPaxDespesasDiversasDiarias;
        }
    }
    public decimal CustoTotalMelhorIdadeTriplo { get
        {
            return this.CustoTotalPaxHospedagensTriplo
            + this.CustoTotalPaxAlimentacao
            + this.CustoTotalPaxIngressosMelhorIdade
            + this.CustoPaxDespesasDiversasFixas
            + this.CustoPaxDespesasDiversasDiarias;
        }
    }

    // valores de venda
    public decimal ValorVendaAdultoIndividual { get
        {
            // Markup is a margin on the sale price: cost / (1 - Markup/100). Example: cost 800
            // with Markup 20 gives 800 / 0.8 = 1000, of which 200 is 20%. Markup 100 makes the
            // divisor zero and the getter throws DivideByZeroException; above 100 a positive cost
            // gives a negative price.
            return CustoTotalAdultoIndividual / (1 - (
                Markup / 100
                ));

        }
    }
    /// <summary>
    /// Same margin formula on the adult double total; each sale value below repeats it for its own
    /// total.
    /// </summary>
    public decimal ValorVendaAdultoDuplo { get
        {
            return CustoTotalAdultoDuplo / (1 - (
                Markup / 100
                ));
        }
    }
    public decimal ValorVendaAdultoTriplo { get
        {
            return CustoTotalAdultoTriplo / (1 - (
                Markup / 100
                ));
        }
    }

    public decimal ValorVendaAdultoQuadruplo { get
        {
            return CustoTotalAdultoQuadruplo / (1 - (
                Markup / 100
                ));
        }
    }
    public decimal ValorVendaCrianca
    {
        get
        {
            return CustoTotalCrianca / (1 - (
                Markup / 100
                ));
        }
    }

    public decimal ValorVendaMelhorIdadeDuplo { get
        {
            return CustoTotalMelhorIdadeDuplo / (1 - (
                Markup / 100
                ));
        }
    }
    public decimal ValorVendaMelhorIdadeTriplo { get
        {
            return CustoTotalMelhorIdadeTriplo / (1 - (
                Markup / 100
                ));
        }
    }

    // valores à vista
    public decimal ValorVendaVistaAdultoIndividual { get
        {
            // The cash price applies the discount to the sale price: 1000 with
            // PorcentagemDescontoAvista 5 gives 1000 × 0.95 = 950. It reads the sale value, so it
            // inherits that value's division by the markup factor.
            return this.ValorVendaAdultoIndividual * (1 - (
                PorcentagemDescontoAvista / 100
                ));

        }
    }
    public decimal ValorVendaVistaAdultoDuplo { get
        {
            return this.ValorVendaAdultoDuplo * (1 - (
                PorcentagemDescontoAvista / 100
                ));
        }
    }
    public decimal ValorVendaVistaAdultoTriplo { get
        {
            return this.ValorVendaAdultoTriplo * (1 - (
                PorcentagemDescontoAvista / 100
                ));
        }
    }

    public decimal ValorVendaVistaAdultoQuadruplo { get
        {
            return this.ValorVendaAdultoQuadruplo * (1 - (
                PorcentagemDescontoAvista / 100
                ));
        }
    }
    public decimal ValorVendaVistaCrianca
    {
        get
        {
            return this.ValorVendaCrianca * (1 - (
                PorcentagemDescontoAvista / 100
                ));
        }
    }

    public decimal ValorVendaVistaMelhorIdadeDuplo { get
        {
            return this.ValorVendaMelhorIdadeDuplo * (1 - (
                PorcentagemDescontoAvista / 100
                ));
        }
    }
    public decimal ValorVendaVistaMelhorIdadeTriplo { get
        {
            return this.ValorVendaMelhorIdadeTriplo * (1 - (
                PorcentagemDescontoAvista / 100
                ));
        }
    }

    /// <summary>
    /// Only the title and the yes/no active text are listed; none of the computed costs or prices
    /// are among these property-name:label pairs.
    /// </summary>
    public static System.Collections.Generic.List<string> Exibir = new()
    {
        "Titulo:Título",
        "AtivoString:Ativo"
    };

}
