namespace JalveNor.Migrations
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
    using MySqlConnector;
    using JalveNor;

    /// <inheritdoc />
    [DbContext(typeof(Context))]
    [Migration("20241204162641_representadas")]
    public partial class representadas : Migration
    {
    }
}
