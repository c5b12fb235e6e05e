/*
 * Adds the schema for representadas on MySQL through Pomelo. It creates an Operadoras table, a
 * Representadas table that links a cliente, an operadora and two users, and a
 * ComissoesRepresentadas table that links a user to a representada. It also adds nullable
 * RepresentadaId links from Users and Anexos back to Representadas. Up adds those foreign keys
 * last because Representadas must exist before anything can point at it. Down undoes the steps in
 * reverse dependency order so no drop runs into a constraint that is still in place.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Pomelo.EntityFrameworkCore.MySql.Metadata;

#nullable disable

namespace JalveNor.Migrations
{
    public partial class representadas : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The new columns are nullable, so existing Users and Anexos rows stay valid with no
            // representada. No foreign key is added here because Representadas does not exist yet.
            migrationBuilder.AddColumn<int>(name: "RepresentadaId", table: "Anexos", type: "int", nullable: true);
            migrationBuilder.AddColumn<int>(name: "RepresentadaId", table: "Users", type: "int", nullable: true);
            // These indexes are created ahead of the foreign keys added at the end of Up, so MySQL
            // can use them for those constraints instead of building its own.
            migrationBuilder.CreateIndex(name: "IX_Anexos_RepresentadaId", table: "Anexos", column: "RepresentadaId");
            migrationBuilder.CreateIndex(name: "IX_Users_RepresentadaId", table: "Users", column: "RepresentadaId");

            // IdentityColumn makes Id an AUTO_INCREMENT key. decimal(65,30) keeps 30 digits after
            // the point and at most 35 before it, and Guid values are stored as 36-character text.
            migrationBuilder.CreateTable(
                name: "Operadoras",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Nome = table.Column<string>(type: "longtext", nullable: true),
                    ComissaoVendedorInterno = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    ComissaoVendedorExterno = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Operadoras", x => x.Id));

            // Every link column here is nullable, so a representada can be saved without a
            // cliente, an operadora or either vendedor. The three date columns and the money
            // columns are required.
            migrationBuilder.CreateTable(
                name: "Representadas",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    Identificador = table.Column<string>(type: "longtext", nullable: true),
                    ClienteId = table.Column<int>(type: "int", nullable: true),
                    DataVenda = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    DataViagem = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    DataFimViagem = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    Valor = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Rav = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    RavPaga = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    Over = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Observacao = table.Column<string>(type: "longtext", nullable: true),
                    OperadoraId = table.Column<int>(type: "int", nullable: true),
                    VendedorExternoId = table.Column<int>(type: "int", nullable: true),
                    VendedorResponsavelId = table.Column<int>(type: "int", nullable: true),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Representadas", x => x.Id);
                    // Restrict makes MySQL refuse to delete a Clientes, Operadoras or Users row
                    // while a representada still points at it. The same rule holds for every
                    // foreign key in this migration.
                    table.ForeignKey("FK_Representadas_Clientes_ClienteId", x => x.ClienteId, "Clientes", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Representadas_Operadoras_OperadoraId", x => x.OperadoraId, "Operadoras", "Id", onDelete: ReferentialAction.Restrict);
                    // Both vendedor columns reference Users, so the same user can be both the
                    // external and the responsible vendedor of one row.
                    table.ForeignKey("FK_Representadas_Users_VendedorExternoId", x => x.VendedorExternoId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Representadas_Users_VendedorResponsavelId", x => x.VendedorResponsavelId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Created after Representadas because its VendaRepresentadaId foreign key needs that
            // table to exist.
            migrationBuilder.CreateTable(
                name: "ComissoesRepresentadas",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Externa = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    VendedorId = table.Column<int>(type: "int", nullable: true),
                    VendaRepresentadaId = table.Column<int>(type: "int", nullable: true),
                    Data = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    Valor = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Status = table.Column<string>(type: "longtext", nullable: true),
                    Obs = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ComissoesRepresentadas", x => x.Id);
                    table.ForeignKey("FK_ComissoesRepresentadas_Representadas_VendaRepresentadaId", x => x.VendaRepresentadaId, "Representadas", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_ComissoesRepresentadas_Users_VendedorId", x => x.VendedorId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                });

            // One index per foreign key column of the two new tables, so lookups and the Restrict
            // checks on these columns use an index.
            migrationBuilder.CreateIndex(name: "IX_ComissoesRepresentadas_VendaRepresentadaId", table: "ComissoesRepresentadas", column: "VendaRepresentadaId");
            migrationBuilder.CreateIndex(name: "IX_ComissoesRepresentadas_VendedorId", table: "ComissoesRepresentadas", column: "VendedorId");
            migrationBuilder.CreateIndex(name: "IX_Representadas_ClienteId", table: "Representadas", column: "ClienteId");
            migrationBuilder.CreateIndex(name: "IX_Representadas_OperadoraId", table: "Representadas", column: "OperadoraId");
            migrationBuilder.CreateIndex(name: "IX_Representadas_VendedorExternoId", table: "Representadas", column: "VendedorExternoId");
            migrationBuilder.CreateIndex(name: "IX_Representadas_VendedorResponsavelId", table: "Representadas", column: "VendedorResponsavelId");

            // Users and Representadas reference each other, so this back link can only be added
            // once Representadas exists, which is why it comes last in Up.
            migrationBuilder.AddForeignKey(name: "FK_Users_Representadas_RepresentadaId", table: "Users", column: "RepresentadaId", principalTable: "Representadas", principalColumn: "Id", onDelete: ReferentialAction.Restrict);
            migrationBuilder.AddForeignKey(name: "FK_Anexos_Representadas_RepresentadaId", table: "Anexos", column: "RepresentadaId", principalTable: "Representadas", principalColumn: "Id", onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Both back links are dropped first, because MySQL refuses to drop Representadas while
            // they still exist.
            migrationBuilder.DropForeignKey(
                name: "FK_Anexos_Representadas_RepresentadaId",
                table: "Anexos");

            migrationBuilder.DropForeignKey(
                name: "FK_Users_Representadas_RepresentadaId",
                table: "Users");

            // ComissoesRepresentadas is dropped before Representadas, and Representadas before
            // Operadoras, because each of these tables holds a foreign key into the next.
            migrationBuilder.DropTable(
                name: "ComissoesRepresentadas");

            migrationBuilder.DropTable(
                name: "Representadas");

            migrationBuilder.DropTable(
                name: "Operadoras");

            // The indexes are dropped only after their foreign keys are gone, since MySQL will not
            // drop an index that a constraint still needs.
            migrationBuilder.DropIndex(
                name: "IX_Users_RepresentadaId",
                table: "Users");

            migrationBuilder.DropIndex(
                name: "IX_Anexos_RepresentadaId",
                table: "Anexos");

            // Removing the columns last returns Users and Anexos to their shape before Up. Any
            // representada links stored in them are lost.
            migrationBuilder.DropColumn(
                name: "RepresentadaId",
                table: "Users");

            migrationBuilder.DropColumn(
                name: "RepresentadaId",
                table: "Anexos");
        }
    }
}
