/*
 * Creates the Boleto table for MySQL through the Pomelo provider and links rows of the
 * ContasReceber table to it with a nullable BoletoId column, an index and a foreign key. Up builds
 * the table first, then adds the column, index and key to ContasReceber. The key can only point at
 * a table that already exists. Down undoes these steps in an order that keeps every remaining
 * constraint valid at each step.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using JalveNor;
using Pomelo.EntityFrameworkCore.MySql.Metadata;

#nullable disable

namespace JalveNor.Migrations
{
    [DbContext(typeof(Context))]
    [Migration("20250119033913_boletobb")]
    public partial class boletobb : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is an auto-increment identity column and serves as the primary key. Guid is
            // stored as char(36) text and may be null. Every string column is nullable longtext.
            // Value columns such as the flags, amounts and ints are NOT NULL, so inserts must
            // supply them. DataLiquidacao is the only nullable date. The amounts use
            // decimal(65,30), meaning 65 digits in total with 30 after the point.
            migrationBuilder.CreateTable(
                name: "Boleto",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    NomeSacado = table.Column<string>(type: "longtext", nullable: true),
                    CpfSacado = table.Column<string>(type: "longtext", nullable: true),
                    EnderecoSacado = table.Column<string>(type: "longtext", nullable: true),
                    BairroSacado = table.Column<string>(type: "longtext", nullable: true),
                    CidadeSacado = table.Column<string>(type: "longtext", nullable: true),
                    UfSacado = table.Column<string>(type: "longtext", nullable: true),
                    CepSacado = table.Column<string>(type: "longtext", nullable: true),
                    Mensagem = table.Column<string>(type: "longtext", nullable: true),
                    Pago = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    DataEmissao = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    DataVencimento = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    NumeroControle = table.Column<string>(type: "longtext", nullable: true),
                    PixPayloadUrl = table.Column<string>(type: "longtext", nullable: true),
                    PixTxId = table.Column<string>(type: "longtext", nullable: true),
                    PixEmv = table.Column<string>(type: "longtext", nullable: true),
                    IdBoletoBB = table.Column<string>(type: "longtext", nullable: true),
                    LinhaDigitavel = table.Column<string>(type: "longtext", nullable: true),
                    CodigoBarrasNumerico = table.Column<string>(type: "longtext", nullable: true),
                    ObsRegistro = table.Column<string>(type: "longtext", nullable: true),
                    HtmlBoleto = table.Column<string>(type: "longtext", nullable: true),
                    DataRegistro = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    ValorCobrado = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    ValorPago = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    NumeroConvenio = table.Column<int>(type: "int", nullable: false),
                    NumeroOperacao = table.Column<int>(type: "int", nullable: false),
                    CarteiraConvenio = table.Column<int>(type: "int", nullable: false),
                    VariacaoCarteiraConvenio = table.Column<int>(type: "int", nullable: false),
                    CodigoEstadoBaixaOperacional = table.Column<int>(type: "int", nullable: false),
                    DataLiquidacao = table.Column<DateTime>(type: "datetime(6)", nullable: true),
                    InstituicaoLiquidacao = table.Column<int>(type: "int", nullable: false),
                    CanalLiquidacao = table.Column<int>(type: "int", nullable: false),
                    CodigoModalidadeBoleto = table.Column<int>(type: "int", nullable: false),
                    TipoPessoaPortador = table.Column<int>(type: "int", nullable: false),
                    IdentidadePortador = table.Column<string>(type: "longtext", nullable: true),
                    FormaPagamento = table.Column<int>(type: "int", nullable: false),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Boleto", x => x.Id));

            // The column is nullable so that rows already in ContasReceber receive NULL. That lets
            // the foreign key below be added without every existing row needing a matching Boleto.
            migrationBuilder.AddColumn<int>(name: "BoletoId", table: "ContasReceber", type: "int", nullable: true);
            // This index covers the column that the foreign key below uses. In MySQL it becomes
            // the index that the key relies on.
            migrationBuilder.CreateIndex(name: "IX_ContasReceber_BoletoId", table: "ContasReceber", column: "BoletoId");
            // With Restrict, deleting a Boleto row fails while any ContasReceber row still points
            // at it. To delete it, clear or change BoletoId on those rows first.
            migrationBuilder.AddForeignKey(name: "FK_ContasReceber_Boleto_BoletoId", table: "ContasReceber", column: "BoletoId", principalTable: "Boleto", principalColumn: "Id", onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key must go before the Boleto table. It references that table, and MySQL rejects
            // dropping a table that a foreign key still points to.
            migrationBuilder.DropForeignKey(
                name: "FK_ContasReceber_Boleto_BoletoId",
                table: "ContasReceber");

            // Any data stored in Boleto is lost here. Rolling back and then reapplying the
            // migration recreates the table empty.
            migrationBuilder.DropTable(
                name: "Boleto");

            // This drop comes after the foreign key is removed. MySQL refuses to drop an index
            // that a foreign key constraint still needs.
            migrationBuilder.DropIndex(
                name: "IX_ContasReceber_BoletoId",
                table: "ContasReceber");

            // Dropping the column last removes every ContasReceber link to a boleto. After this,
            // the table is back to its shape before Up ran.
            migrationBuilder.DropColumn(
                name: "BoletoId",
                table: "ContasReceber");
        }
    }
}
