using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace JalveNor.Migrations
{
    public partial class representadas : Migration
    {

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Anexos_Representadas_RepresentadaId",
                table: "Anexos");

            migrationBuilder.DropForeignKey(
                name: "FK_Users_Representadas_RepresentadaId",
                table: "Users");

            migrationBuilder.DropTable(
                name: "ComissoesRepresentadas");

            migrationBuilder.DropTable(
                name: "Representadas");

            migrationBuilder.DropTable(
                name: "Operadoras");

            migrationBuilder.DropIndex(
                name: "IX_Users_RepresentadaId",
                table: "Users");

            migrationBuilder.DropIndex(
                name: "IX_Anexos_RepresentadaId",
                table: "Anexos");

            migrationBuilder.DropColumn(
                name: "RepresentadaId",
                table: "Users");

            migrationBuilder.DropColumn(
                name: "RepresentadaId",
                table: "Anexos");
        }
    }
}
