using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using JalveNor;

#nullable disable

namespace JalveNor.Migrations
{
    [DbContext(typeof(Context))]
    [Migration("20250119033913_boletobb")]
    public partial class boletobb : Migration
    {
    }
}
