/*
 * EF Core context for the MySQL database, with one DbSet per table. Built without options,
 * OnConfiguring supplies everything: the encrypted "default" connection string from App.config,
 * decrypted by Utils.Decrypt, and lazy-loading proxies. With those proxies, virtual navigations
 * such as Passagem.Venda load on first access while the context is alive. OnModelCreating adds
 * only the Passagem-to-seat mapping on top of EF's conventions.
 */
using Microsoft.EntityFrameworkCore.Diagnostics;
using JalveNor.model;
using Microsoft.EntityFrameworkCore;
using System.Configuration;

namespace JalveNor
{
    // The program's data: one DbSet per table of the migrations (the set's name is the table's).
    public class Context : DbContext
    {
        public DbSet<User> Users { get; set; }
        public DbSet<Agente> Agentes { get; set; }
        public DbSet<TipoDestino> TipoDestinos { get; set; }
        public DbSet<Operadora> Operadoras { get; set; }
        public DbSet<Cliente> Clientes { get; set; }
        public DbSet<Anexo> Anexos { get; set; }
        public DbSet<ModeloOnibus> ModelosOnibus { get; set; }
        public DbSet<PoltronaModelo> PoltronasModelo { get; set; }
        public DbSet<Pacote> Pacotes { get; set; }
        public DbSet<OnibusPacote> OnibusPacote { get; set; }
        public DbSet<PoltronaOnibusPacote> PoltronasOnibusPacote { get; set; }
        public DbSet<LocalEmbarque> LocaisEmbarque { get; set; }
        public DbSet<Acomodacao> Acomodacoes { get; set; }
        public DbSet<TipoQuarto> TiposQuarto { get; set; }
        public DbSet<Quarto> Quartos { get; set; }
        public DbSet<QuartoPax> QuartosPax { get; set; }
        public DbSet<TipoTarifa> TiposTarifa { get; set; }
        public DbSet<TarifaQuarto> TarifasQuartos { get; set; }
        public DbSet<Extra> Extras { get; set; }
        public DbSet<Espera> Esperas { get; set; }
        public DbSet<Venda> Vendas { get; set; }
        public DbSet<VendaExtra> VendasExtras { get; set; }
        public DbSet<Passagem> Passagens { get; set; }
        public DbSet<ContaReceber> ContasReceber { get; set; }
        public DbSet<FormaPagto> FormasPagto { get; set; }
        public DbSet<Comissao> Comissoes { get; set; }
        public DbSet<ComissaoOrganizacao> ComissoesOrganizacao { get; set; }
        public DbSet<Representada> Representadas { get; set; }
        public DbSet<ComissaoRepresentada> ComissoesRepresentadas { get; set; }
        public DbSet<Vale> Vales { get; set; }
        public DbSet<Autorizacao> Autorizacoes { get; set; }
        public DbSet<Assinatura> Assinaturas { get; set; }
        public DbSet<Weblog> Weblogs { get; set; }
        public DbSet<PessoaJuridica> PessoasJuridicas { get; set; }
        public DbSet<Despesa> Despesas { get; set; }
        public DbSet<Categoria> Categorias { get; set; }
        public DbSet<Natureza> Naturezas { get; set; }
        public DbSet<CentroDeCusto> CentrosDeCusto { get; set; }
        public DbSet<Conta> Contas { get; set; }
        public DbSet<Custo> Custos { get; set; }
        public DbSet<Rateio> Rateios { get; set; }
        public DbSet<PlanilhaCusto> PlanilhasCustos { get; set; }
        public DbSet<DespesaAlimentacao> DespesasAlimentacao { get; set; }
        public DbSet<DespesaDiversaDiaria> DespesasDiversasDiarias { get; set; }
        public DbSet<DespesaDiversaFixa> DespesasDiversasFixas { get; set; }
        public DbSet<DespesaHotel> DespesasHoteis { get; set; }
        public DbSet<DespesaIngresso> DespesasIngressos { get; set; }
        public DbSet<Metadata> Metadata { get; set; }

        /// <summary>
        /// Used when code creates a context directly; the connection then comes from OnConfiguring.
        /// </summary>
        public Context() { }

        /// <summary>
        /// Options built elsewhere are used as given: IsConfigured is then true and OnConfiguring
        /// adds nothing.
        /// </summary>
        public Context(DbContextOptions<Context> options) : base(options) { }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // If App.config has no "default" entry, the indexer gives null and reading
            // ConnectionString throws NullReferenceException. Lazy-loading proxies work only for
            // navigations declared virtual.
            if (!optionsBuilder.IsConfigured)
                optionsBuilder.UseLazyLoadingProxies()
                    .UseMySql(Utils.Decrypt(ConfigurationManager.ConnectionStrings["default"].ConnectionString))
                    // a grid may paint a row once more after its entity was deleted: its navigations then read as they are
                    .ConfigureWarnings(w => w.Ignore(CoreEventId.DetachedLazyLoadingWarning));
        }

        /// <summary>
        /// EF cannot tell which side of a one-to-one link is dependent and refuses to build the
        /// model until one is named. Here Passagem is the dependent and holds the key in a shadow
        /// column PoltronaId, so a seat row carries no ticket key.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Passagem>().HasOne(p => p.Poltrona).WithOne(p => p.Passagem)
                .HasForeignKey<Passagem>("PoltronaId");
        }
    }
}
