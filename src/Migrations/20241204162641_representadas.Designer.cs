namespace JalveNor.Migrations
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
    using MySqlConnector;
    using JalveNor;

    /// <inheritdoc />
    public partial class representadas : Migration
    {
    }
}
