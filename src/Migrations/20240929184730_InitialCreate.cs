using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Pomelo.EntityFrameworkCore.MySql.Metadata;
using JalveNor;

#nullable disable

namespace JalveNor.Migrations
{
    public partial class InitialCreate : Migration
    {
    }
}
