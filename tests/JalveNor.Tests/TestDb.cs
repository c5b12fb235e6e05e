using JalveNor.model;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalveNor.Tests
{
    // The tests' database (App.config) starts empty once per run; the program's shared context then creates and seeds it.
    public static class TestDb
    {
        static TestDb()
        {
            using (var c = new Context())
                c.Database.EnsureDeleted();
            // Runs after the deletion, on the recreated and seeded database; every test acts as
            // admin.
            Utils.UsuarioLogado = Utils.GetContext().Users.First(u => u.Login == "admin");
        }

        public static Context Context => Utils.GetContext();
    }
}
