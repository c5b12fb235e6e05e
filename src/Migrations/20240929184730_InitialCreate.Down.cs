/*
 * Tears down the database schema when the InitialCreate migration is rolled back. Down first
 * removes the one foreign key named here, the link from Anexos to Clientes, and then drops 43
 * tables one by one. The order matters wherever tables are linked by foreign keys, because the
 * database rejects dropping a table that another remaining table still references. All rows in
 * these tables are lost on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace JalveNor.Migrations
{
    /// <inheritdoc />
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Anexos is dropped near the end, after Clientes, so this constraint must go first;
            // otherwise dropping Clientes would fail while Anexos still points at it.
            migrationBuilder.DropForeignKey(
                name: "FK_Anexos_Clientes_ClienteId",
                table: "Anexos");

            // Tables are dropped in sequence from here on. Moving a referenced table above a table
            // that points to it makes the database reject that drop and stops the rollback there.
            migrationBuilder.DropTable(
                name: "Assinaturas");

            migrationBuilder.DropTable(
                name: "Comissoes");

            migrationBuilder.DropTable(
                name: "ComissoesOrganizacao");

            migrationBuilder.DropTable(
                name: "ContasReceber");

            migrationBuilder.DropTable(
                name: "Custos");

            migrationBuilder.DropTable(
                name: "Esperas");

            migrationBuilder.DropTable(
                name: "Filters");

            migrationBuilder.DropTable(
                name: "FormasPagto");

            migrationBuilder.DropTable(
                name: "HistoricosCobrancas");

            migrationBuilder.DropTable(
                name: "ItemsRoteiro");

            migrationBuilder.DropTable(
                name: "QuartosPax");

            migrationBuilder.DropTable(
                name: "Rateios");

            migrationBuilder.DropTable(
                name: "TarifasQuartos");

            migrationBuilder.DropTable(
                name: "VendasExtras");

            migrationBuilder.DropTable(
                name: "Weblogs");

            migrationBuilder.DropTable(
                name: "Autorizacoes");

            migrationBuilder.DropTable(
                name: "Reports");

            migrationBuilder.DropTable(
                name: "Cobrancas");

            migrationBuilder.DropTable(
                name: "Passagens");

            migrationBuilder.DropTable(
                name: "Quartos");

            migrationBuilder.DropTable(
                name: "CentrosDeCusto");

            migrationBuilder.DropTable(
                name: "Contas");

            migrationBuilder.DropTable(
                name: "Despesas");

            migrationBuilder.DropTable(
                name: "Extras");

            migrationBuilder.DropTable(
                name: "PoltronasOnibusPacote");

            migrationBuilder.DropTable(
                name: "TiposTarifa");

            // A table added later that refers to Vendas must be dropped above this line.
            migrationBuilder.DropTable(
                name: "Vendas");

            migrationBuilder.DropTable(
                name: "TiposQuarto");

            migrationBuilder.DropTable(
                name: "Categorias");

            migrationBuilder.DropTable(
                name: "Naturezas");

            migrationBuilder.DropTable(
                name: "OnibusPacote");

            migrationBuilder.DropTable(
                name: "PoltronasModelo");

            migrationBuilder.DropTable(
                name: "LocaisEmbarque");

            migrationBuilder.DropTable(
                name: "Vales");

            migrationBuilder.DropTable(
                name: "Acomodacoes");

            migrationBuilder.DropTable(
                name: "PessoasJuridicas");

            migrationBuilder.DropTable(
                name: "Pacotes");

            migrationBuilder.DropTable(
                name: "TipoDestinos");

            // Clientes can be dropped before Anexos only because the Anexos-to-Clientes foreign
            // key was removed at the start of Down.
            migrationBuilder.DropTable(
                name: "Clientes");

            migrationBuilder.DropTable(
                name: "Agentes");

            migrationBuilder.DropTable(
                name: "Anexos");

            migrationBuilder.DropTable(
                name: "ModelosOnibus");

            // Users is the final drop, so any table that references Users has to appear earlier in
            // this list.
            migrationBuilder.DropTable(
                name: "Users");
        }
    }
}
