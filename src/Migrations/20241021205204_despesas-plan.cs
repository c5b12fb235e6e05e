/*
 * Applies an Entity Framework Core migration that adds one parent table, PlanilhasCustos, and five
 * Despesas tables that each point at it through a nullable PlanilhaCustoId. Up runs its steps in
 * dependency order. It first creates the parent, whose own foreign keys target the existing Users
 * table, then the children whose keys target the parent, and then indexes on every foreign-key
 * column. Every foreign key uses Restrict, so a referenced row cannot be deleted while another row
 * still points at it. Column types are MySQL-specific, mapped through the Pomelo provider.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using JalveNor;
using Pomelo.EntityFrameworkCore.MySql.Metadata;

#nullable disable

namespace JalveNor.Migrations
{
    [DbContext(typeof(Context))]
    [Migration("20241021205204_despesas-plan")]
    public partial class despesasplan : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // PlanilhasCustos must exist before any Despesas table, because each of them declares
            // a foreign key to its Id. The identity annotation makes Id an AUTO_INCREMENT column,
            // so MySQL assigns it on insert. Guid is char(36), room for the hyphenated text form
            // of 32 hex digits plus 4 hyphens. decimal(65,30), used for every amount in this
            // migration, keeps 30 fractional digits and leaves 35 for the integer part, 65 being
            // MySQL's maximum precision.
            migrationBuilder.CreateTable(
                name: "PlanilhasCustos",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    MinimoPagantes = table.Column<int>(type: "int", nullable: false),
                    Markup = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    PorcentagemDescontoAvista = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    CriadoPorId = table.Column<int>(type: "int", nullable: true),
                    AlteradoPorId = table.Column<int>(type: "int", nullable: true),
                    CriadoEm = table.Column<DateTime>(type: "datetime(6)", nullable: true),
                    AlteradoEm = table.Column<DateTime>(type: "datetime(6)", nullable: true)
                },
                constraints: table =>
                {
                    // Only Id is the key; Guid is nullable and has no unique constraint, so the
                    // database does not use it to identify rows.
                    table.PrimaryKey("PK_PlanilhasCustos", x => x.Id);
                    // Users must already exist when this migration runs. Restrict makes deleting a
                    // user fail while any row here holds that user's Id in AlteradoPorId, and a
                    // null AlteradoPorId is not checked.
                    table.ForeignKey("FK_PlanilhasCustos_Users_AlteradoPorId", x => x.AlteradoPorId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                    // The same rule applies to CriadoPorId; the two keys are separate constraints,
                    // so one user may appear in both columns of the same row.
                    table.ForeignKey("FK_PlanilhasCustos_Users_CriadoPorId", x => x.CriadoPorId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                });

            // The five Despesas tables share Id, Guid, TelefoneContato, Titulo and a nullable
            // PlanilhaCustoId; only their cost columns differ. The three costs here are
            // non-nullable, so every insert must supply each one, and a C# decimal left unset is
            // stored as 0.
            migrationBuilder.CreateTable(
                name: "DespesasIngressos",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    TelefoneContato = table.Column<string>(type: "longtext", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    CustoAdulto = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    CustoCrianca = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    CustoMelhorIdade = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    PlanilhaCustoId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DespesasIngressos", x => x.Id);
                    // Because PlanilhaCustoId is nullable, a row may exist without a parent. When
                    // it is set, it must match an existing PlanilhasCustos.Id, and Restrict blocks
                    // deleting that parent until this row is removed or its PlanilhaCustoId is
                    // changed or cleared.
                    table.ForeignKey("FK_DespesasIngressos_PlanilhasCustos_PlanilhaCustoId", x => x.PlanilhaCustoId, "PlanilhasCustos", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Each per-occupancy cost is its own non-nullable column, and QuantidadeDiarias is an
            // int. PecentualIss is used as spelled; renaming it needs a further migration that
            // renames the column, or the model and table will disagree.
            migrationBuilder.CreateTable(
                name: "DespesasHoteis",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    TelefoneContato = table.Column<string>(type: "longtext", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    QuantidadeDiarias = table.Column<int>(type: "int", nullable: false),
                    PecentualIss = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    CustoDiariaPaxIndividual = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    CustoDiariaPaxDuplo = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    CustoDiariaPaxTriplo = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    CustoDiariaPaxQuadruplo = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    CustoDiariaPaxCrianca = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    PlanilhaCustoId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DespesasHoteis", x => x.Id);
                    // This is the same nullable, Restrict link to PlanilhasCustos that every other
                    // Despesas table has.
                    table.ForeignKey("FK_DespesasHoteis_PlanilhasCustos_PlanilhaCustoId", x => x.PlanilhaCustoId, "PlanilhasCustos", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Each row holds one CustoTotal amount, unlike DespesasDiversasDiarias below, which
            // stores Quantidade and CustoUnitario separately.
            migrationBuilder.CreateTable(
                name: "DespesasDiversasFixas",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    TelefoneContato = table.Column<string>(type: "longtext", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    CustoTotal = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    PlanilhaCustoId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DespesasDiversasFixas", x => x.Id);
                    table.ForeignKey("FK_DespesasDiversasFixas_PlanilhasCustos_PlanilhaCustoId", x => x.PlanilhaCustoId, "PlanilhasCustos", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Quantidade is an int and CustoUnitario a decimal(65,30). No product of the two is
            // stored, so any total for a row is computed outside this table.
            migrationBuilder.CreateTable(
                name: "DespesasDiversasDiarias",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    TelefoneContato = table.Column<string>(type: "longtext", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    Quantidade = table.Column<int>(type: "int", nullable: false),
                    CustoUnitario = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    PlanilhaCustoId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DespesasDiversasDiarias", x => x.Id);
                    table.ForeignKey("FK_DespesasDiversasDiarias_PlanilhasCustos_PlanilhaCustoId", x => x.PlanilhaCustoId, "PlanilhasCustos", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Besides CustoPax, this table has an optional longtext Obs column that no other
            // Despesas table has.
            migrationBuilder.CreateTable(
                name: "DespesasAlimentacao",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    TelefoneContato = table.Column<string>(type: "longtext", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    CustoPax = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Obs = table.Column<string>(type: "longtext", nullable: true),
                    PlanilhaCustoId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DespesasAlimentacao", x => x.Id);
                    table.ForeignKey("FK_DespesasAlimentacao_PlanilhasCustos_PlanilhaCustoId", x => x.PlanilhaCustoId, "PlanilhasCustos", "Id", onDelete: ReferentialAction.Restrict);
                });

            // The indexes come after all the tables because each one names a table and column
            // created above. One index per foreign-key column lets lookups of child rows by
            // PlanilhaCustoId avoid full scans, as does the Restrict check made when a parent is
            // deleted. InnoDB needs an index on each foreign-key column, and these supply it under
            // EF's IX_ naming.
            migrationBuilder.CreateIndex(name: "IX_DespesasAlimentacao_PlanilhaCustoId", table: "DespesasAlimentacao", column: "PlanilhaCustoId");
            migrationBuilder.CreateIndex(name: "IX_DespesasDiversasDiarias_PlanilhaCustoId", table: "DespesasDiversasDiarias", column: "PlanilhaCustoId");
            migrationBuilder.CreateIndex(name: "IX_DespesasDiversasFixas_PlanilhaCustoId", table: "DespesasDiversasFixas", column: "PlanilhaCustoId");
            migrationBuilder.CreateIndex(name: "IX_DespesasHoteis_PlanilhaCustoId", table: "DespesasHoteis", column: "PlanilhaCustoId");
            migrationBuilder.CreateIndex(name: "IX_DespesasIngressos_PlanilhaCustoId", table: "DespesasIngressos", column: "PlanilhaCustoId");
            // Both Users-referencing columns on PlanilhasCustos get their own index, so searches
            // by either user column, and the Restrict check on deleting a user, can use an index.
            migrationBuilder.CreateIndex(name: "IX_PlanilhasCustos_AlteradoPorId", table: "PlanilhasCustos", column: "AlteradoPorId");
            migrationBuilder.CreateIndex(name: "IX_PlanilhasCustos_CriadoPorId", table: "PlanilhasCustos", column: "CriadoPorId");
        }
    }
}
