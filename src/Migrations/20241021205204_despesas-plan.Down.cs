/*
 * Reverses the despesas-plan migration when it is rolled back by dropping six tables, which
 * deletes their data with them. It is the rollback half of the partial migration class, and Entity
 * Framework Core runs it.
 */
#pragma warning disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using JalveNor;

#nullable disable

namespace JalveNor.Migrations
{
    public partial class despesasplan : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "DespesasAlimentacao");

            migrationBuilder.DropTable(
                name: "DespesasDiversasDiarias");

            migrationBuilder.DropTable(
                name: "DespesasDiversasFixas");

            migrationBuilder.DropTable(
                name: "DespesasHoteis");

            migrationBuilder.DropTable(
                name: "DespesasIngressos");

            // The cost-sheet table is dropped last, after the five expense tables, so any foreign
            // keys those tables hold toward it are already gone.
            migrationBuilder.DropTable(
                name: "PlanilhasCustos");
        }
    }
}
