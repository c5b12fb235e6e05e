using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using JalveNor;

#nullable disable

namespace JalveNor.Migrations
{
    [DbContext(typeof(Context))]
    [Migration("20241021205204_despesas-plan")]
    public partial class despesasplan : Migration
    {
    }
}
