/*
 * Builds the initial MySQL schema through EF Core's MigrationBuilder, using the Pomelo provider's
 * column types and its identity-column annotation for every surrogate key. Up creates each table
 * with its primary key and foreign keys, in an order where every referenced table already exists
 * when a constraint naming it is declared. The one cycle, between Anexos and Clientes, is closed
 * by a separate AddForeignKey after all tables exist. Indexes on the reference columns are added
 * in one block after the tables. Every foreign-key column is nullable and uses Restrict, so a
 * referenced row can only be deleted once no row points at it.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Pomelo.EntityFrameworkCore.MySql.Metadata;
using JalveNor;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace JalveNor.Migrations
{
    [DbContext(typeof(Context))]
    [Migration("20240929184730_InitialCreate")]
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Without FK_Users_Agentes_AgenciaParceiraId (Down drops Agentes before Users) and FK_Despesas_GrupoDespesa_GrupoDespesaId
            // (no migration creates GrupoDespesa); Anexos.RepresentadaId and ContasReceber.BoletoId come with representadas and boletobb.
            migrationBuilder.CreateTable(
                name: "Users",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Nome = table.Column<string>(type: "longtext", nullable: true),
                    CPF = table.Column<string>(type: "longtext", nullable: true),
                    Email = table.Column<string>(type: "longtext", nullable: true),
                    Login = table.Column<string>(type: "longtext", nullable: true),
                    Password = table.Column<string>(type: "longtext", nullable: true),
                    Perfil = table.Column<string>(type: "longtext", nullable: true),
                    AgenciaParceiraId = table.Column<int>(type: "int", nullable: true),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Users", x => x.Id));

            // Has no foreign keys, so it can be created this early. Anexos, PoltronasModelo and
            // OnibusPacote reference it further down and need it to exist first. Capacidade is a
            // NOT NULL int, but Ativo is a nullable tinyint(1). A row may therefore have Ativo
            // NULL, which is neither 0 nor 1 in SQL comparisons, so a filter such as Ativo = 1
            // skips those rows.
            migrationBuilder.CreateTable(
                name: "ModelosOnibus",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    Capacidade = table.Column<int>(type: "int", nullable: false),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_ModelosOnibus", x => x.Id));

            // Created right after its two principals, Users and ModelosOnibus, because its
            // constraints name them. ClienteId is declared here without a constraint. Clientes
            // does not exist yet and itself points back at Anexos through FotoId, so that link is
            // added by AddForeignKey at the end of Up. Guid is stored as char(36), the hyphenated
            // text form of a Guid. DataAssinatura is NOT NULL, so even an attachment with no
            // UserAssinaturaId has to carry a date.
            migrationBuilder.CreateTable(
                name: "Anexos",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Key = table.Column<string>(type: "longtext", nullable: true),
                    DataAssinatura = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    UserAssinaturaId = table.Column<int>(type: "int", nullable: true),
                    ClienteId = table.Column<int>(type: "int", nullable: true),
                    ModeloOnibusId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // Id is AUTO_INCREMENT through the identity annotation, so inserts omit it and
                    // MySQL assigns the next value, e.g. 1, 2, 3 on an empty table; every other
                    // table in Up keys its rows the same way.
                    table.PrimaryKey("PK_Anexos", x => x.Id);
                    // Restrict makes MySQL reject deleting a ModelosOnibus row while any Anexos
                    // row holds its Id. Setting ModeloOnibusId to NULL first lets the delete
                    // through, and a NULL value is never checked against the parent.
                    table.ForeignKey("FK_Anexos_ModelosOnibus_ModeloOnibusId", x => x.ModeloOnibusId, "ModelosOnibus", "Id", onDelete: ReferentialAction.Restrict);
                    // Same rule for the user column: deleting user 5 fails while any attachment
                    // has UserAssinaturaId = 5.
                    table.ForeignKey("FK_Anexos_Users_UserAssinaturaId", x => x.UserAssinaturaId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Only a name, a Guid and an active flag. It is created before Clientes because
            // Clientes.AgenteId points here; its position after Anexos has no effect, since
            // neither table references the other.
            migrationBuilder.CreateTable(
                name: "Agentes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Nome = table.Column<string>(type: "longtext", nullable: true),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Agentes", x => x.Id));

            // Must follow Agentes, Anexos and Users, the three tables its constraints name.
            // DataNascimento, DataCadastro and DataAlteracao are NOT NULL datetime(6) columns with
            // microsecond precision, and NumeroCalcado is a NOT NULL int, so every insert must
            // supply all four. The contact, address and health fields are nullable longtext, so
            // the database stores any length and applies no format check to CPF, CEP or phone
            // values.
            migrationBuilder.CreateTable(
                name: "Clientes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Nome = table.Column<string>(type: "longtext", nullable: true),
                    CPF = table.Column<string>(type: "longtext", nullable: true),
                    Documento = table.Column<string>(type: "longtext", nullable: true),
                    Emissor = table.Column<string>(type: "longtext", nullable: true),
                    Passaporte = table.Column<string>(type: "longtext", nullable: true),
                    DataNascimento = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    LocalNascimento = table.Column<string>(type: "longtext", nullable: true),
                    Telefone = table.Column<string>(type: "longtext", nullable: true),
                    Celular = table.Column<string>(type: "longtext", nullable: true),
                    TamanhoCamiseta = table.Column<string>(type: "longtext", nullable: true),
                    NumeroCalcado = table.Column<int>(type: "int", nullable: false),
                    Profissao = table.Column<string>(type: "longtext", nullable: true),
                    Email = table.Column<string>(type: "longtext", nullable: true),
                    Endereco = table.Column<string>(type: "longtext", nullable: true),
                    Numero = table.Column<string>(type: "longtext", nullable: true),
                    Complemento = table.Column<string>(type: "longtext", nullable: true),
                    Bairro = table.Column<string>(type: "longtext", nullable: true),
                    Cidade = table.Column<string>(type: "longtext", nullable: true),
                    Estado = table.Column<string>(type: "longtext", nullable: true),
                    CEP = table.Column<string>(type: "longtext", nullable: true),
                    Observacoes = table.Column<string>(type: "longtext", nullable: true),
                    ContatoEmergenciaNome = table.Column<string>(type: "longtext", nullable: true),
                    ContatoEmergenciaTelefone = table.Column<string>(type: "longtext", nullable: true),
                    AlergiasProblemasSaude = table.Column<string>(type: "longtext", nullable: true),
                    RemedioContinuo = table.Column<string>(type: "longtext", nullable: true),
                    DataCadastro = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    DataAlteracao = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    UserCadastroId = table.Column<int>(type: "int", nullable: true),
                    UserAlteracaoId = table.Column<int>(type: "int", nullable: true),
                    AgenteId = table.Column<int>(type: "int", nullable: true),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    RestricaoCredito = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    FotoId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Clientes", x => x.Id);
                    // A client may carry no agent (NULL). Under Restrict an Agentes row cannot be
                    // removed while any client still names it, whereas updating Agentes.Ativo
                    // never conflicts with this constraint.
                    table.ForeignKey("FK_Clientes_Agentes_AgenteId", x => x.AgenteId, "Agentes", "Id", onDelete: ReferentialAction.Restrict);
                    // FotoId and Anexos.ClienteId form a cycle once the final AddForeignKey runs.
                    // Both columns are nullable, so one insert order that satisfies both is: the
                    // attachment with ClienteId NULL, then the client with FotoId set, then an
                    // update filling the attachment's ClienteId. Deleting either row requires
                    // setting one side to NULL first, since Restrict blocks both directions.
                    table.ForeignKey("FK_Clientes_Anexos_FotoId", x => x.FotoId, "Anexos", "Id", onDelete: ReferentialAction.Restrict);
                    // Two separate references into Users, one per column; the same user may fill
                    // both, e.g. UserCadastroId = UserAlteracaoId = 3 is accepted, and that user
                    // cannot be deleted while either column names them.
                    table.ForeignKey("FK_Clientes_Users_UserAlteracaoId", x => x.UserAlteracaoId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Clientes_Users_UserCadastroId", x => x.UserCadastroId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Lookup table with no outgoing references. Pacotes.TipoDestinoId points at it, so it
            // is created just before Pacotes.
            migrationBuilder.CreateTable(
                name: "TipoDestinos",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_TipoDestinos", x => x.Id));

            // Created after Anexos, TipoDestinos and Users, which its five constraints reference.
            // The percentage columns are decimal(65,30), MySQL's largest precision with its
            // largest scale, leaving 35 digits before the point and 30 after; a value such as 10.5
            // is stored as given, with no 0–100 limit. DataPartida and DataRetorno are independent
            // NOT NULL columns, so nothing here stops a return date earlier than the departure.
            // Lugares and MetaPoltronas are plain ints with no link to the buses attached through
            // OnibusPacote.
            migrationBuilder.CreateTable(
                name: "Pacotes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    DataPartida = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    DataRetorno = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    CidadePartida = table.Column<string>(type: "longtext", nullable: true),
                    UfPartida = table.Column<string>(type: "longtext", nullable: true),
                    CidadeDestino = table.Column<string>(type: "longtext", nullable: true),
                    UfDestino = table.Column<string>(type: "longtext", nullable: true),
                    Status = table.Column<string>(type: "longtext", nullable: true),
                    Obs = table.Column<string>(type: "longtext", nullable: true),
                    DisponivelOnline = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    ProgramacaoPDFId = table.Column<int>(type: "int", nullable: true),
                    ProgramacaoImgId = table.Column<int>(type: "int", nullable: true),
                    ModeloContrato = table.Column<string>(type: "longtext", nullable: true),
                    TipoDestinoId = table.Column<int>(type: "int", nullable: true),
                    Lugares = table.Column<int>(type: "int", nullable: false),
                    Incluso = table.Column<string>(type: "longtext", nullable: true),
                    MetaPoltronas = table.Column<int>(type: "int", nullable: false),
                    DescontoMaximoPercentual = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    ComissaoVendaInternaPorcentagem = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    ComissaoVendaExternaPorcentagem = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    ParcelamentoMaximo = table.Column<int>(type: "int", nullable: false),
                    CriadoPorId = table.Column<int>(type: "int", nullable: true),
                    CriadoEm = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    AlteradoPorId = table.Column<int>(type: "int", nullable: true),
                    AlteradoEm = table.Column<DateTime>(type: "datetime(6)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Pacotes", x => x.Id);
                    // Two references into Anexos from one row. ProgramacaoImgId and
                    // ProgramacaoPDFId may name the same attachment or different ones, and an
                    // attachment referenced by either column cannot be deleted.
                    table.ForeignKey("FK_Pacotes_Anexos_ProgramacaoImgId", x => x.ProgramacaoImgId, "Anexos", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Pacotes_Anexos_ProgramacaoPDFId", x => x.ProgramacaoPDFId, "Anexos", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Pacotes_TipoDestinos_TipoDestinoId", x => x.TipoDestinoId, "TipoDestinos", "Id", onDelete: ReferentialAction.Restrict);
                    // CriadoPorId and AlteradoPorId are nullable even though CriadoEm and
                    // AlteradoEm are required, so a package can record a time with no user.
                    table.ForeignKey("FK_Pacotes_Users_AlteradoPorId", x => x.AlteradoPorId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Pacotes_Users_CriadoPorId", x => x.CriadoPorId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Standalone register with no foreign keys. Despesas.CredorPJId is its only reference
            // in Up, which is why it must exist before Despesas. Ativo is nullable here, unlike
            // most other tables, so 1, 0 and NULL are all possible.
            migrationBuilder.CreateTable(
                name: "PessoasJuridicas",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Nome = table.Column<string>(type: "longtext", nullable: true),
                    RazaoSocial = table.Column<string>(type: "longtext", nullable: true),
                    CNPJ = table.Column<string>(type: "longtext", nullable: true),
                    NomeContato = table.Column<string>(type: "longtext", nullable: true),
                    Telefone = table.Column<string>(type: "longtext", nullable: true),
                    Email = table.Column<string>(type: "longtext", nullable: true),
                    Observacoes = table.Column<string>(type: "longtext", nullable: true),
                    Endereco = table.Column<string>(type: "longtext", nullable: true),
                    Bairro = table.Column<string>(type: "longtext", nullable: true),
                    Cidade = table.Column<string>(type: "longtext", nullable: true),
                    Uf = table.Column<string>(type: "longtext", nullable: true),
                    Cep = table.Column<string>(type: "longtext", nullable: true),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_PessoasJuridicas", x => x.Id));

            // Depends only on Pacotes, through PacoteAcomodacaoId. Diarias is its own NOT NULL int
            // next to DataEntrada and DataSaida, and the database does not derive it. An entry on
            // the 10th and an exit on the 13th can sit beside any Diarias value; it reads 3 only
            // if the application writes 3.
            migrationBuilder.CreateTable(
                name: "Acomodacoes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    DataEntrada = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    DataSaida = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    Diarias = table.Column<int>(type: "int", nullable: false),
                    PacoteAcomodacaoId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Acomodacoes", x => x.Id);
                    // Under Restrict, a package with lodging rows cannot be deleted until those
                    // rows are removed or their PacoteAcomodacaoId is set to NULL.
                    table.ForeignKey("FK_Acomodacoes_Pacotes_PacoteAcomodacaoId", x => x.PacoteAcomodacaoId, "Pacotes", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Needs Clientes and Users to exist. Vendas and ContasReceber both reference this
            // table later, so it is created before them. Valor is decimal(65,30). Usado,
            // Reembolsavel and Ativo are independent NOT NULL flags with no constraint relating
            // them, so e.g. Usado = 1 with Ativo = 0 is accepted.
            migrationBuilder.CreateTable(
                name: "Vales",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Usado = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    Valor = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    ClienteId = table.Column<int>(type: "int", nullable: true),
                    Data = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    UserGeradorId = table.Column<int>(type: "int", nullable: true),
                    Reembolsavel = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    Obs = table.Column<string>(type: "longtext", nullable: true),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Vales", x => x.Id);
                    // A voucher may stand without a client (NULL ClienteId), and a client holding
                    // any voucher cannot be deleted.
                    table.ForeignKey("FK_Vales_Clientes_ClienteId", x => x.ClienteId, "Clientes", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Vales_Users_UserGeradorId", x => x.UserGeradorId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Boarding points belong to a package through PacoteId. DataHora is nullable, unlike
            // most date columns here, so a location can be stored before its time is set. Vendas
            // references this table, so it precedes Vendas.
            migrationBuilder.CreateTable(
                name: "LocaisEmbarque",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Local = table.Column<string>(type: "longtext", nullable: true),
                    DataHora = table.Column<DateTime>(type: "datetime(6)", nullable: true),
                    PacoteId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LocaisEmbarque", x => x.Id);
                    table.ForeignKey("FK_LocaisEmbarque_Pacotes_PacoteId", x => x.PacoteId, "Pacotes", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Seat layout entries of a bus model: Numero and Fileira are required ints, while
            // Lado, Posicao and Tipo are free text. No unique index covers Numero per
            // ModeloOnibusId, so the database accepts the same seat number twice in one model.
            migrationBuilder.CreateTable(
                name: "PoltronasModelo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Numero = table.Column<int>(type: "int", nullable: false),
                    Lado = table.Column<string>(type: "longtext", nullable: true),
                    Fileira = table.Column<int>(type: "int", nullable: false),
                    Posicao = table.Column<string>(type: "longtext", nullable: true),
                    Tipo = table.Column<string>(type: "longtext", nullable: true),
                    ModeloOnibusId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PoltronasModelo", x => x.Id);
                    table.ForeignKey("FK_PoltronasModelo_ModelosOnibus_ModeloOnibusId", x => x.ModeloOnibusId, "ModelosOnibus", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Links a bus model to a package, so both ModelosOnibus and Pacotes must already
            // exist. Its rows are the parents that PoltronasOnibusPacote pairs with seat rows from
            // PoltronasModelo.
            migrationBuilder.CreateTable(
                name: "OnibusPacote",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    PacoteId = table.Column<int>(type: "int", nullable: true),
                    ModeloOnibusId = table.Column<int>(type: "int", nullable: true),
                    Identificacao = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OnibusPacote", x => x.Id);
                    table.ForeignKey("FK_OnibusPacote_ModelosOnibus_ModeloOnibusId", x => x.ModeloOnibusId, "ModelosOnibus", "Id", onDelete: ReferentialAction.Restrict);
                    // Deleting a package is blocked while any bus row still points at it. Through
                    // PoltronasOnibusPacote and Passagens that chain runs several tables deep, and
                    // each step needs its children cleared first.
                    table.ForeignKey("FK_OnibusPacote_Pacotes_PacoteId", x => x.PacoteId, "Pacotes", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Name-and-flag lookup with no outgoing keys. Despesas.NaturezaId references it, so it
            // is created before Despesas.
            migrationBuilder.CreateTable(
                name: "Naturezas",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Nome = table.Column<string>(type: "longtext", nullable: true),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Naturezas", x => x.Id));

            // Same shape as Naturezas, and likewise referenced only by Despesas, through
            // CategoriaId.
            migrationBuilder.CreateTable(
                name: "Categorias",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Nome = table.Column<string>(type: "longtext", nullable: true),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Categorias", x => x.Id));

            // Room types hang off an Acomodacoes row and record single and double bed counts as
            // required ints. Quartos and TarifasQuartos both reference this table, so it must come
            // before them. The counts are not constrained to be non-negative; any int from
            // -2147483648 to 2147483647 is stored.
            migrationBuilder.CreateTable(
                name: "TiposQuarto",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    AcomodacaoId = table.Column<int>(type: "int", nullable: true),
                    QtdCamasSolteiro = table.Column<int>(type: "int", nullable: false),
                    QtdCamasCasal = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TiposQuarto", x => x.Id);
                    table.ForeignKey("FK_TiposQuarto_Acomodacoes_AcomodacaoId", x => x.AcomodacaoId, "Acomodacoes", "Id", onDelete: ReferentialAction.Restrict);
                });

            // The widest referencing table. Its ten constraints name Anexos five times, plus
            // Clientes, LocaisEmbarque, Pacotes, Users and Vales, all created above. Provisoria
            // and Externa are required flags while ExpiracaoProvisoria is nullable, and the schema
            // does not link them: a provisional sale may have no expiry, and a non-provisional one
            // may still carry one. PrecoTotal is decimal(65,30), and the database does not compute
            // it from Passagens or VendasExtras.
            migrationBuilder.CreateTable(
                name: "Vendas",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    ClienteId = table.Column<int>(type: "int", nullable: true),
                    PacoteId = table.Column<int>(type: "int", nullable: true),
                    LocalEmbarquePassageirosId = table.Column<int>(type: "int", nullable: true),
                    VendedorResponsavelId = table.Column<int>(type: "int", nullable: true),
                    PrecoTotal = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    DataVenda = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    ValeCancelamentoId = table.Column<int>(type: "int", nullable: true),
                    ContratoId = table.Column<int>(type: "int", nullable: true),
                    ProtocoloCancelamentoId = table.Column<int>(type: "int", nullable: true),
                    VoucherId = table.Column<int>(type: "int", nullable: true),
                    PedidoVendaId = table.Column<int>(type: "int", nullable: true),
                    CarneId = table.Column<int>(type: "int", nullable: true),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    Provisoria = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    Externa = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    ExpiracaoProvisoria = table.Column<DateTime>(type: "datetime(6)", nullable: true),
                    PermitirDireitosImagem = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    Observacoes = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Vendas", x => x.Id);
                    // Each document column is its own reference into Anexos, so one attachment row
                    // can serve several sales or several roles. Every attachment referenced this
                    // way is protected from deletion.
                    table.ForeignKey("FK_Vendas_Anexos_CarneId", x => x.CarneId, "Anexos", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Vendas_Anexos_ContratoId", x => x.ContratoId, "Anexos", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Vendas_Anexos_PedidoVendaId", x => x.PedidoVendaId, "Anexos", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Vendas_Anexos_ProtocoloCancelamentoId", x => x.ProtocoloCancelamentoId, "Anexos", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Vendas_Anexos_VoucherId", x => x.VoucherId, "Anexos", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Vendas_Clientes_ClienteId", x => x.ClienteId, "Clientes", "Id", onDelete: ReferentialAction.Restrict);
                    // The boarding point is held directly as a LocaisEmbarque Id, and nothing
                    // forces it to belong to the same package as PacoteId; a sale for package 4
                    // can reference a location whose PacoteId is 7.
                    table.ForeignKey("FK_Vendas_LocaisEmbarque_LocalEmbarquePassageirosId", x => x.LocalEmbarquePassageirosId, "LocaisEmbarque", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Vendas_Pacotes_PacoteId", x => x.PacoteId, "Pacotes", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Vendas_Users_VendedorResponsavelId", x => x.VendedorResponsavelId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                    // ContasReceber.ValeId, created later, also points at Vales, so one voucher
                    // row can be referenced from a sale and from a receivable at the same time.
                    table.ForeignKey("FK_Vendas_Vales_ValeCancelamentoId", x => x.ValeCancelamentoId, "Vales", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Fare types per package, each with a cash value and an instalment value in
            // decimal(65,30). Categoria is a required int whose values are not constrained here.
            // Passagens and TarifasQuartos reference this table, so it comes before both.
            migrationBuilder.CreateTable(
                name: "TiposTarifa",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    PacoteId = table.Column<int>(type: "int", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    Categoria = table.Column<int>(type: "int", nullable: false),
                    ValorVista = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    ValorPrazo = table.Column<decimal>(type: "decimal(65,30)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TiposTarifa", x => x.Id);
                    table.ForeignKey("FK_TiposTarifa_Pacotes_PacoteId", x => x.PacoteId, "Pacotes", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Ties a seat of a bus model to one bus of a package, so it follows OnibusPacote and
            // PoltronasModelo. No unique index spans the two columns, so the same model seat can
            // be linked twice to the same bus row.
            migrationBuilder.CreateTable(
                name: "PoltronasOnibusPacote",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    PoltronaModeloId = table.Column<int>(type: "int", nullable: true),
                    OnibusPacoteId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PoltronasOnibusPacote", x => x.Id);
                    table.ForeignKey("FK_PoltronasOnibusPacote_OnibusPacote_OnibusPacoteId", x => x.OnibusPacoteId, "OnibusPacote", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_PoltronasOnibusPacote_PoltronasModelo_PoltronaModeloId", x => x.PoltronaModeloId, "PoltronasModelo", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Add-ons for a package, with a price and a Vagas count. Vagas is a stored int that is
            // not tied to the number of VendasExtras rows referencing the extra.
            migrationBuilder.CreateTable(
                name: "Extras",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Titulo = table.Column<string>(type: "longtext", nullable: true),
                    Preco = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Descricao = table.Column<string>(type: "longtext", nullable: true),
                    PacoteId = table.Column<int>(type: "int", nullable: true),
                    Vagas = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Extras", x => x.Id);
                    table.ForeignKey("FK_Extras_Pacotes_PacoteId", x => x.PacoteId, "Pacotes", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Expense records. The table must follow Anexos, Categorias, Clientes, Naturezas,
            // Pacotes, PessoasJuridicas and Users, which its seven constraints name. IsCredorPF
            // sits beside two nullable creditor columns, CredorPFId into Clientes and CredorPJId
            // into PessoasJuridicas. No check ties the flag to which one is filled, so both or
            // neither may be set. Data and DataLancamento are both required; Executada and Ativo
            // are independent flags.
            migrationBuilder.CreateTable(
                name: "Despesas",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Data = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    DataLancamento = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    UserId = table.Column<int>(type: "int", nullable: true),
                    CategoriaId = table.Column<int>(type: "int", nullable: true),
                    NaturezaId = table.Column<int>(type: "int", nullable: true),
                    GrupoDespesaId = table.Column<int>(type: "int", nullable: true),
                    IsCredorPF = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    CredorPFId = table.Column<int>(type: "int", nullable: true),
                    CredorPJId = table.Column<int>(type: "int", nullable: true),
                    PacoteId = table.Column<int>(type: "int", nullable: true),
                    ValorTotal = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    AnexoId = table.Column<int>(type: "int", nullable: true),
                    Executada = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Despesas", x => x.Id);
                    table.ForeignKey("FK_Despesas_Anexos_AnexoId", x => x.AnexoId, "Anexos", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Despesas_Categorias_CategoriaId", x => x.CategoriaId, "Categorias", "Id", onDelete: ReferentialAction.Restrict);
                    // The creditor column points at Clientes, so deleting a client is also blocked
                    // while any expense names it as creditor.
                    table.ForeignKey("FK_Despesas_Clientes_CredorPFId", x => x.CredorPFId, "Clientes", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Despesas_Naturezas_NaturezaId", x => x.NaturezaId, "Naturezas", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Despesas_Pacotes_PacoteId", x => x.PacoteId, "Pacotes", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Despesas_PessoasJuridicas_CredorPJId", x => x.CredorPJId, "PessoasJuridicas", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Despesas_Users_UserId", x => x.UserId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Name-and-flag lookup referenced only by Rateios.ContaId.
            migrationBuilder.CreateTable(
                name: "Contas",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Nome = table.Column<string>(type: "longtext", nullable: true),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Contas", x => x.Id));

            // Same shape as Contas, referenced only by Rateios.CentroDeCustoId.
            migrationBuilder.CreateTable(
                name: "CentrosDeCusto",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Nome = table.Column<string>(type: "longtext", nullable: true),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_CentrosDeCusto", x => x.Id));

            // Rooms of a lodging; needs Acomodacoes and TiposQuarto. Both TiposQuarto and Quartos
            // carry their own AcomodacaoId, and nothing requires a room's type to belong to the
            // same lodging as the room. Numero is longtext, so values such as 101A fit.
            migrationBuilder.CreateTable(
                name: "Quartos",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    TipoQuartoId = table.Column<int>(type: "int", nullable: true),
                    Numero = table.Column<string>(type: "longtext", nullable: true),
                    AcomodacaoId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Quartos", x => x.Id);
                    table.ForeignKey("FK_Quartos_Acomodacoes_AcomodacaoId", x => x.AcomodacaoId, "Acomodacoes", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Quartos_TiposQuarto_TipoQuartoId", x => x.TipoQuartoId, "TiposQuarto", "Id", onDelete: ReferentialAction.Restrict);
                });

            // The five constraints need Clientes, Pacotes, PoltronasOnibusPacote, TiposTarifa and
            // Vendas in place. ValorTarifaVista and ValorTarifaPrazo are stored on the ticket
            // itself, apart from TiposTarifa.ValorVista and ValorPrazo, so changing a fare type's
            // price leaves existing tickets' values as they were. PacoteId is held here as well as
            // on the sale, with no rule that the two agree.
            migrationBuilder.CreateTable(
                name: "Passagens",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    VendaId = table.Column<int>(type: "int", nullable: true),
                    PacoteId = table.Column<int>(type: "int", nullable: true),
                    PassageiroId = table.Column<int>(type: "int", nullable: true),
                    PoltronaId = table.Column<int>(type: "int", nullable: true),
                    TipoTarifaId = table.Column<int>(type: "int", nullable: true),
                    ValorTarifaVista = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    ValorTarifaPrazo = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Passagens", x => x.Id);
                    table.ForeignKey("FK_Passagens_Clientes_PassageiroId", x => x.PassageiroId, "Clientes", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Passagens_Pacotes_PacoteId", x => x.PacoteId, "Pacotes", "Id", onDelete: ReferentialAction.Restrict);
                    // PoltronaId is backed by the unique index IX_Passagens_PoltronaId created
                    // below, which stops two tickets from claiming the same seat row.
                    table.ForeignKey("FK_Passagens_PoltronasOnibusPacote_PoltronaId", x => x.PoltronaId, "PoltronasOnibusPacote", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Passagens_TiposTarifa_TipoTarifaId", x => x.TipoTarifaId, "TiposTarifa", "Id", onDelete: ReferentialAction.Restrict);
                    // VendaId may be NULL, so a ticket can exist without a sale; a sale with
                    // tickets cannot be deleted until they are removed or their VendaId is set to
                    // NULL.
                    table.ForeignKey("FK_Passagens_Vendas_VendaId", x => x.VendaId, "Vendas", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Only an auto-incremented key; no column or constraint in Up refers to it.
            migrationBuilder.CreateTable(
                name: "Cobrancas",
                columns: table => new { Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn) },
                constraints: table => table.PrimaryKey("PK_Cobrancas", x => x.Id));

            // Same key-only shape as Cobrancas.
            migrationBuilder.CreateTable(
                name: "Reports",
                columns: table => new { Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn) },
                constraints: table => table.PrimaryKey("PK_Reports", x => x.Id));

            // Authorization codes that reference two Users rows, GeradorId and RecebedorId, both
            // nullable and both Restrict. Codigo is longtext with no unique index, so the database
            // accepts duplicate codes. ContasReceber.AutorizacaoCortesiaId references this table,
            // so it is created before ContasReceber.
            migrationBuilder.CreateTable(
                name: "Autorizacoes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Codigo = table.Column<string>(type: "longtext", nullable: true),
                    GeradorId = table.Column<int>(type: "int", nullable: true),
                    RecebedorId = table.Column<int>(type: "int", nullable: true),
                    DataGeracao = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    Utilizado = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    Justificativa = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Autorizacoes", x => x.Id);
                    // The two user references may name the same user.
                    table.ForeignKey("FK_Autorizacoes_Users_GeradorId", x => x.GeradorId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Autorizacoes_Users_RecebedorId", x => x.RecebedorId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Log rows tying a user to a required timestamp and free-text Operacao. Under
            // Restrict, a user with any log row cannot be deleted while those rows remain.
            migrationBuilder.CreateTable(
                name: "Weblogs",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    UsuarioId = table.Column<int>(type: "int", nullable: true),
                    Momento = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    Operacao = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Weblogs", x => x.Id);
                    table.ForeignKey("FK_Weblogs_Users_UsuarioId", x => x.UsuarioId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Join rows between Vendas and Extras, each with its own surrogate key. There is no
            // unique index on the pair, so the same extra may be attached to one sale more than
            // once, e.g. two rows with VendaId 12 and ExtraId 3.
            migrationBuilder.CreateTable(
                name: "VendasExtras",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    VendaId = table.Column<int>(type: "int", nullable: true),
                    ExtraId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VendasExtras", x => x.Id);
                    table.ForeignKey("FK_VendasExtras_Extras_ExtraId", x => x.ExtraId, "Extras", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_VendasExtras_Vendas_VendaId", x => x.VendaId, "Vendas", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Join rows between TiposTarifa and TiposQuarto, again with a surrogate key and no
            // uniqueness on the pair; it follows both tables it references.
            migrationBuilder.CreateTable(
                name: "TarifasQuartos",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    TipoTarifaId = table.Column<int>(type: "int", nullable: true),
                    TipoQuartoId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TarifasQuartos", x => x.Id);
                    table.ForeignKey("FK_TarifasQuartos_TiposQuarto_TipoQuartoId", x => x.TipoQuartoId, "TiposQuarto", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_TarifasQuartos_TiposTarifa_TipoTarifaId", x => x.TipoTarifaId, "TiposTarifa", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Splits an expense across cost centres and accounts: each slice row names a Despesas
            // row, a CentrosDeCusto row and a Contas row, all nullable. ValorFatia is not checked
            // against Despesas.ValorTotal, so slices of 200 and 100 under an expense of 300 are
            // stored the same way as slices of 200 and 200.
            migrationBuilder.CreateTable(
                name: "Rateios",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    DespesaId = table.Column<int>(type: "int", nullable: true),
                    CentroDeCustoId = table.Column<int>(type: "int", nullable: true),
                    ContaId = table.Column<int>(type: "int", nullable: true),
                    ValorFatia = table.Column<decimal>(type: "decimal(65,30)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Rateios", x => x.Id);
                    table.ForeignKey("FK_Rateios_CentrosDeCusto_CentroDeCustoId", x => x.CentroDeCustoId, "CentrosDeCusto", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Rateios_Contas_ContaId", x => x.ContaId, "Contas", "Id", onDelete: ReferentialAction.Restrict);
                    // Deleting an expense is blocked while any slice references it, so the slices
                    // have to go first.
                    table.ForeignKey("FK_Rateios_Despesas_DespesaId", x => x.DespesaId, "Despesas", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Places a ticket in a room; follows Passagens and Quartos. IsCamaExtra is a required
            // flag. Nothing limits how many rows a room receives relative to its TiposQuarto bed
            // counts.
            migrationBuilder.CreateTable(
                name: "QuartosPax",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    QuartoId = table.Column<int>(type: "int", nullable: true),
                    PassagemId = table.Column<int>(type: "int", nullable: true),
                    IsCamaExtra = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_QuartosPax", x => x.Id);
                    table.ForeignKey("FK_QuartosPax_Passagens_PassagemId", x => x.PassagemId, "Passagens", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_QuartosPax_Quartos_QuartoId", x => x.QuartoId, "Quartos", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Key-only table like Cobrancas, with no references in either direction.
            migrationBuilder.CreateTable(
                name: "ItemsRoteiro",
                columns: table => new { Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn) },
                constraints: table => table.PrimaryKey("PK_ItemsRoteiro", x => x.Id));

            // Key-only as well; despite sharing part of its name with Cobrancas, no constraint
            // links the two.
            migrationBuilder.CreateTable(
                name: "HistoricosCobrancas",
                columns: table => new { Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn) },
                constraints: table => table.PrimaryKey("PK_HistoricosCobrancas", x => x.Id));

            // Payment methods with a description and two decimal(65,30) values, Multiplicador and
            // DescontoFixoUnidade. No table in Up references it; ContasReceber keeps
            // FormaPagamento as free text with no key into this table.
            migrationBuilder.CreateTable(
                name: "FormasPagto",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Descricao = table.Column<string>(type: "longtext", nullable: true),
                    Multiplicador = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    DescontoFixoUnidade = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Ativo = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_FormasPagto", x => x.Id));

            // Key-only table with no references in either direction.
            migrationBuilder.CreateTable(
                name: "Filters",
                columns: table => new { Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn) },
                constraints: table => table.PrimaryKey("PK_Filters", x => x.Id));

            // Rows tying a client, a package and a user (VendedorId) to a required date; it needs
            // Clientes, Pacotes and Users. No unique index covers client and package, so one
            // client can appear several times for the same package.
            migrationBuilder.CreateTable(
                name: "Esperas",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    PacoteId = table.Column<int>(type: "int", nullable: true),
                    ClienteId = table.Column<int>(type: "int", nullable: true),
                    VendedorId = table.Column<int>(type: "int", nullable: true),
                    Data = table.Column<DateTime>(type: "datetime(6)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Esperas", x => x.Id);
                    table.ForeignKey("FK_Esperas_Clientes_ClienteId", x => x.ClienteId, "Clientes", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Esperas_Pacotes_PacoteId", x => x.PacoteId, "Pacotes", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Esperas_Users_VendedorId", x => x.VendedorId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                });

            // A value and a description, with no references in either direction.
            migrationBuilder.CreateTable(
                name: "Custos",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Valor = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Descricao = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_Custos", x => x.Id));

            // Created late because it references Anexos, Autorizacoes, Vales and Vendas.
            // ValorCobrado and ValorRecebido are separate decimal(65,30) columns, and Paga,
            // Parcializada, Cortesia and Cancelada are independent flags, so the database accepts
            // any combination, e.g. Paga = 1 with ValorRecebido 0. DataPagamento is NOT NULL, so a
            // row must carry a payment date even while Paga is 0.
            migrationBuilder.CreateTable(
                name: "ContasReceber",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Paga = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    Parcializada = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    ValorCobrado = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Cortesia = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    Cancelada = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    Obs = table.Column<string>(type: "longtext", nullable: true),
                    ValorRecebido = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    AutorizacaoCortesiaId = table.Column<int>(type: "int", nullable: true),
                    DataLancamento = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    DataVencimento = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    DataPagamento = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    FormaPagamento = table.Column<string>(type: "longtext", nullable: true),
                    Referencia = table.Column<string>(type: "longtext", nullable: true),
                    VendaId = table.Column<int>(type: "int", nullable: true),
                    ValeId = table.Column<int>(type: "int", nullable: true),
                    ReciboId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ContasReceber", x => x.Id);
                    table.ForeignKey("FK_ContasReceber_Anexos_ReciboId", x => x.ReciboId, "Anexos", "Id", onDelete: ReferentialAction.Restrict);
                    // The schema does not tie the Cortesia flag to whether AutorizacaoCortesiaId
                    // is filled; either can be set without the other.
                    table.ForeignKey("FK_ContasReceber_Autorizacoes_AutorizacaoCortesiaId", x => x.AutorizacaoCortesiaId, "Autorizacoes", "Id", onDelete: ReferentialAction.Restrict);
                    // With ValeId here and Vendas.ValeCancelamentoId, a voucher can be referenced
                    // from a receivable and from a sale at once, and Restrict keeps it until both
                    // references are cleared.
                    table.ForeignKey("FK_ContasReceber_Vales_ValeId", x => x.ValeId, "Vales", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_ContasReceber_Vendas_VendaId", x => x.VendaId, "Vendas", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Per-package rows for an organiser user, with Percentual and Valor stored side by
            // side. The database does not compute Valor from Percentual, so 5 and 150 are stored
            // exactly as given. Status is free text with no allowed-value check.
            migrationBuilder.CreateTable(
                name: "ComissoesOrganizacao",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    OrganizadorId = table.Column<int>(type: "int", nullable: true),
                    PacoteId = table.Column<int>(type: "int", nullable: true),
                    Percentual = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Data = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    Valor = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Status = table.Column<string>(type: "longtext", nullable: true),
                    Obs = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ComissoesOrganizacao", x => x.Id);
                    table.ForeignKey("FK_ComissoesOrganizacao_Pacotes_PacoteId", x => x.PacoteId, "Pacotes", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_ComissoesOrganizacao_Users_OrganizadorId", x => x.OrganizadorId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Per-sale rows for a seller; follows Users and Vendas. Externa and Meta are required
            // flags, and Valor and Status are stored as given. Deleting a sale is blocked while
            // any of these rows references it.
            migrationBuilder.CreateTable(
                name: "Comissoes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    Externa = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    Meta = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    VendedorId = table.Column<int>(type: "int", nullable: true),
                    VendaId = table.Column<int>(type: "int", nullable: true),
                    Data = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    Valor = table.Column<decimal>(type: "decimal(65,30)", nullable: false),
                    Status = table.Column<string>(type: "longtext", nullable: true),
                    Obs = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Comissoes", x => x.Id);
                    table.ForeignKey("FK_Comissoes_Users_VendedorId", x => x.VendedorId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Comissoes_Vendas_VendaId", x => x.VendaId, "Vendas", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Two references into Anexos, ArquivoAssinarId and AnexoAssinaturaId, plus the client
            // in ClienteAssinanteId and the user in UserSolicitanteId. DataSolicitacao,
            // DataExpiracao and DataAssinatura are all NOT NULL, so a request not yet signed still
            // needs a DataAssinatura value. IPAssinatura is longtext, wide enough for IPv4 or IPv6
            // text.
            migrationBuilder.CreateTable(
                name: "Assinaturas",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false).Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Guid = table.Column<Guid>(type: "char(36)", nullable: true),
                    ClienteAssinanteId = table.Column<int>(type: "int", nullable: true),
                    Assinado = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    AnexoAssinaturaId = table.Column<int>(type: "int", nullable: true),
                    ArquivoAssinarId = table.Column<int>(type: "int", nullable: true),
                    DataSolicitacao = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    DataExpiracao = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    DataAssinatura = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    UserSolicitanteId = table.Column<int>(type: "int", nullable: true),
                    IPAssinatura = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Assinaturas", x => x.Id);
                    table.ForeignKey("FK_Assinaturas_Anexos_AnexoAssinaturaId", x => x.AnexoAssinaturaId, "Anexos", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Assinaturas_Anexos_ArquivoAssinarId", x => x.ArquivoAssinarId, "Anexos", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Assinaturas_Clientes_ClienteAssinanteId", x => x.ClienteAssinanteId, "Clientes", "Id", onDelete: ReferentialAction.Restrict);
                    table.ForeignKey("FK_Assinaturas_Users_UserSolicitanteId", x => x.UserSolicitanteId, "Users", "Id", onDelete: ReferentialAction.Restrict);
                });

            // Indexes on the reference columns, all but one non-unique, created only after every
            // table exists so each CreateIndex finds its table. They let lookups by parent Id,
            // such as all Vendas with PacoteId 4, use an index instead of a full scan. Names
            // follow the IX_Table_Column pattern that matches the FK_ names above.
            migrationBuilder.CreateIndex(name: "IX_Acomodacoes_PacoteAcomodacaoId", table: "Acomodacoes", column: "PacoteAcomodacaoId");
            // Created before the constraint on this column is added at the end of Up, so that
            // constraint finds an index already in place.
            migrationBuilder.CreateIndex(name: "IX_Anexos_ClienteId", table: "Anexos", column: "ClienteId");
            migrationBuilder.CreateIndex(name: "IX_Anexos_ModeloOnibusId", table: "Anexos", column: "ModeloOnibusId");
            migrationBuilder.CreateIndex(name: "IX_Anexos_UserAssinaturaId", table: "Anexos", column: "UserAssinaturaId");
            migrationBuilder.CreateIndex(name: "IX_Assinaturas_AnexoAssinaturaId", table: "Assinaturas", column: "AnexoAssinaturaId");
            migrationBuilder.CreateIndex(name: "IX_Assinaturas_ArquivoAssinarId", table: "Assinaturas", column: "ArquivoAssinarId");
            migrationBuilder.CreateIndex(name: "IX_Assinaturas_ClienteAssinanteId", table: "Assinaturas", column: "ClienteAssinanteId");
            migrationBuilder.CreateIndex(name: "IX_Assinaturas_UserSolicitanteId", table: "Assinaturas", column: "UserSolicitanteId");
            migrationBuilder.CreateIndex(name: "IX_Autorizacoes_GeradorId", table: "Autorizacoes", column: "GeradorId");
            migrationBuilder.CreateIndex(name: "IX_Autorizacoes_RecebedorId", table: "Autorizacoes", column: "RecebedorId");
            migrationBuilder.CreateIndex(name: "IX_Clientes_AgenteId", table: "Clientes", column: "AgenteId");
            migrationBuilder.CreateIndex(name: "IX_Clientes_FotoId", table: "Clientes", column: "FotoId");
            migrationBuilder.CreateIndex(name: "IX_Clientes_UserAlteracaoId", table: "Clientes", column: "UserAlteracaoId");
            migrationBuilder.CreateIndex(name: "IX_Clientes_UserCadastroId", table: "Clientes", column: "UserCadastroId");
            migrationBuilder.CreateIndex(name: "IX_ComissoesOrganizacao_OrganizadorId", table: "ComissoesOrganizacao", column: "OrganizadorId");
            migrationBuilder.CreateIndex(name: "IX_ComissoesOrganizacao_PacoteId", table: "ComissoesOrganizacao", column: "PacoteId");
            migrationBuilder.CreateIndex(name: "IX_Comissoes_VendaId", table: "Comissoes", column: "VendaId");
            migrationBuilder.CreateIndex(name: "IX_Comissoes_VendedorId", table: "Comissoes", column: "VendedorId");
            migrationBuilder.CreateIndex(name: "IX_ContasReceber_AutorizacaoCortesiaId", table: "ContasReceber", column: "AutorizacaoCortesiaId");
            migrationBuilder.CreateIndex(name: "IX_ContasReceber_ReciboId", table: "ContasReceber", column: "ReciboId");
            migrationBuilder.CreateIndex(name: "IX_ContasReceber_ValeId", table: "ContasReceber", column: "ValeId");
            migrationBuilder.CreateIndex(name: "IX_ContasReceber_VendaId", table: "ContasReceber", column: "VendaId");
            migrationBuilder.CreateIndex(name: "IX_Despesas_AnexoId", table: "Despesas", column: "AnexoId");
            migrationBuilder.CreateIndex(name: "IX_Despesas_CategoriaId", table: "Despesas", column: "CategoriaId");
            migrationBuilder.CreateIndex(name: "IX_Despesas_CredorPFId", table: "Despesas", column: "CredorPFId");
            migrationBuilder.CreateIndex(name: "IX_Despesas_CredorPJId", table: "Despesas", column: "CredorPJId");
            // Indexed like the other reference columns, yet no constraint covers it, so a value
            // such as 999 is accepted whether or not any row carries that Id.
            migrationBuilder.CreateIndex(name: "IX_Despesas_GrupoDespesaId", table: "Despesas", column: "GrupoDespesaId");
            migrationBuilder.CreateIndex(name: "IX_Despesas_NaturezaId", table: "Despesas", column: "NaturezaId");
            migrationBuilder.CreateIndex(name: "IX_Despesas_PacoteId", table: "Despesas", column: "PacoteId");
            migrationBuilder.CreateIndex(name: "IX_Despesas_UserId", table: "Despesas", column: "UserId");
            migrationBuilder.CreateIndex(name: "IX_Esperas_ClienteId", table: "Esperas", column: "ClienteId");
            migrationBuilder.CreateIndex(name: "IX_Esperas_PacoteId", table: "Esperas", column: "PacoteId");
            migrationBuilder.CreateIndex(name: "IX_Esperas_VendedorId", table: "Esperas", column: "VendedorId");
            migrationBuilder.CreateIndex(name: "IX_Extras_PacoteId", table: "Extras", column: "PacoteId");
            migrationBuilder.CreateIndex(name: "IX_LocaisEmbarque_PacoteId", table: "LocaisEmbarque", column: "PacoteId");
            migrationBuilder.CreateIndex(name: "IX_OnibusPacote_ModeloOnibusId", table: "OnibusPacote", column: "ModeloOnibusId");
            migrationBuilder.CreateIndex(name: "IX_OnibusPacote_PacoteId", table: "OnibusPacote", column: "PacoteId");
            migrationBuilder.CreateIndex(name: "IX_Pacotes_AlteradoPorId", table: "Pacotes", column: "AlteradoPorId");
            migrationBuilder.CreateIndex(name: "IX_Pacotes_CriadoPorId", table: "Pacotes", column: "CriadoPorId");
            migrationBuilder.CreateIndex(name: "IX_Pacotes_ProgramacaoImgId", table: "Pacotes", column: "ProgramacaoImgId");
            migrationBuilder.CreateIndex(name: "IX_Pacotes_ProgramacaoPDFId", table: "Pacotes", column: "ProgramacaoPDFId");
            migrationBuilder.CreateIndex(name: "IX_Pacotes_TipoDestinoId", table: "Pacotes", column: "TipoDestinoId");
            migrationBuilder.CreateIndex(name: "IX_Passagens_PacoteId", table: "Passagens", column: "PacoteId");
            migrationBuilder.CreateIndex(name: "IX_Passagens_PassageiroId", table: "Passagens", column: "PassageiroId");
            // The only unique index in Up. Two Passagens rows cannot share a PoltronaId whatever
            // their Ativo value, so an inactive ticket still holds its seat until its PoltronaId
            // is set to NULL. MySQL unique indexes allow any number of NULLs, so tickets without a
            // seat do not collide.
            migrationBuilder.CreateIndex(name: "IX_Passagens_PoltronaId", table: "Passagens", column: "PoltronaId", unique: true);
            migrationBuilder.CreateIndex(name: "IX_Passagens_TipoTarifaId", table: "Passagens", column: "TipoTarifaId");
            migrationBuilder.CreateIndex(name: "IX_Passagens_VendaId", table: "Passagens", column: "VendaId");
            migrationBuilder.CreateIndex(name: "IX_PoltronasModelo_ModeloOnibusId", table: "PoltronasModelo", column: "ModeloOnibusId");
            migrationBuilder.CreateIndex(name: "IX_PoltronasOnibusPacote_OnibusPacoteId", table: "PoltronasOnibusPacote", column: "OnibusPacoteId");
            migrationBuilder.CreateIndex(name: "IX_PoltronasOnibusPacote_PoltronaModeloId", table: "PoltronasOnibusPacote", column: "PoltronaModeloId");
            migrationBuilder.CreateIndex(name: "IX_QuartosPax_PassagemId", table: "QuartosPax", column: "PassagemId");
            migrationBuilder.CreateIndex(name: "IX_QuartosPax_QuartoId", table: "QuartosPax", column: "QuartoId");
            migrationBuilder.CreateIndex(name: "IX_Quartos_AcomodacaoId", table: "Quartos", column: "AcomodacaoId");
            migrationBuilder.CreateIndex(name: "IX_Quartos_TipoQuartoId", table: "Quartos", column: "TipoQuartoId");
            migrationBuilder.CreateIndex(name: "IX_Rateios_CentroDeCustoId", table: "Rateios", column: "CentroDeCustoId");
            migrationBuilder.CreateIndex(name: "IX_Rateios_ContaId", table: "Rateios", column: "ContaId");
            migrationBuilder.CreateIndex(name: "IX_Rateios_DespesaId", table: "Rateios", column: "DespesaId");
            migrationBuilder.CreateIndex(name: "IX_TarifasQuartos_TipoQuartoId", table: "TarifasQuartos", column: "TipoQuartoId");
            migrationBuilder.CreateIndex(name: "IX_TarifasQuartos_TipoTarifaId", table: "TarifasQuartos", column: "TipoTarifaId");
            migrationBuilder.CreateIndex(name: "IX_TiposQuarto_AcomodacaoId", table: "TiposQuarto", column: "AcomodacaoId");
            migrationBuilder.CreateIndex(name: "IX_TiposTarifa_PacoteId", table: "TiposTarifa", column: "PacoteId");
            // Indexes AgenciaParceiraId for lookups. With no constraint on the column, an Id with
            // no matching row anywhere is still stored.
            migrationBuilder.CreateIndex(name: "IX_Users_AgenciaParceiraId", table: "Users", column: "AgenciaParceiraId");
            migrationBuilder.CreateIndex(name: "IX_Vales_ClienteId", table: "Vales", column: "ClienteId");
            migrationBuilder.CreateIndex(name: "IX_Vales_UserGeradorId", table: "Vales", column: "UserGeradorId");
            migrationBuilder.CreateIndex(name: "IX_VendasExtras_ExtraId", table: "VendasExtras", column: "ExtraId");
            migrationBuilder.CreateIndex(name: "IX_VendasExtras_VendaId", table: "VendasExtras", column: "VendaId");
            migrationBuilder.CreateIndex(name: "IX_Vendas_CarneId", table: "Vendas", column: "CarneId");
            migrationBuilder.CreateIndex(name: "IX_Vendas_ClienteId", table: "Vendas", column: "ClienteId");
            migrationBuilder.CreateIndex(name: "IX_Vendas_ContratoId", table: "Vendas", column: "ContratoId");
            migrationBuilder.CreateIndex(name: "IX_Vendas_LocalEmbarquePassageirosId", table: "Vendas", column: "LocalEmbarquePassageirosId");
            migrationBuilder.CreateIndex(name: "IX_Vendas_PacoteId", table: "Vendas", column: "PacoteId");
            migrationBuilder.CreateIndex(name: "IX_Vendas_PedidoVendaId", table: "Vendas", column: "PedidoVendaId");
            migrationBuilder.CreateIndex(name: "IX_Vendas_ProtocoloCancelamentoId", table: "Vendas", column: "ProtocoloCancelamentoId");
            migrationBuilder.CreateIndex(name: "IX_Vendas_ValeCancelamentoId", table: "Vendas", column: "ValeCancelamentoId");
            migrationBuilder.CreateIndex(name: "IX_Vendas_VendedorResponsavelId", table: "Vendas", column: "VendedorResponsavelId");
            // Last of the five Anexos reference columns on Vendas; each one gets its own index, so
            // a lookup by any single document Id is covered.
            migrationBuilder.CreateIndex(name: "IX_Vendas_VoucherId", table: "Vendas", column: "VoucherId");
            migrationBuilder.CreateIndex(name: "IX_Weblogs_UsuarioId", table: "Weblogs", column: "UsuarioId");

            // Closes the Anexos–Clientes cycle. Anexos was created before Clientes existed, so its
            // ClienteId constraint could not be declared inline and is added now that both tables
            // are present. Run any earlier than the CreateTable for Clientes, it would fail. With
            // Restrict, it also blocks deleting a client while any attachment names it.
            migrationBuilder.AddForeignKey(name: "FK_Anexos_Clientes_ClienteId", table: "Anexos", column: "ClienteId", principalTable: "Clientes", principalColumn: "Id", onDelete: ReferentialAction.Restrict);
        }
    }
}
