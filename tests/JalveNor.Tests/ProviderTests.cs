/*
 * Checks the database behind the shared test context in three ways. Saved rows must read back by
 * their generated keys through a second, separate Context. Where, OrderBy, Skip, Take, StartsWith
 * and Contains must return the expected rows. A reference and a collection must load on first
 * access from a fresh context. Each read goes through a new Context because the shared one would
 * answer from the entities it already tracks rather than from the database.
 */
using JalveNor.model;

namespace JalveNor.Tests
{
    // The MySQL provider and lazy-loading stand-ins, on the rules the jobs rest on.
    public class ProviderTests
    {
        private readonly Context db = TestDb.Context;

        [Fact]
        public void Insert_reads_back_the_identity_and_queries_filter_page_and_search_on_the_server()
        {
            var novos = Enumerable.Range(1, 5).Select(i => new Agente { Nome = "Provedor " + i, Ativo = true }).ToList();
            db.Agentes.AddRange(novos);
            db.SaveChanges();
            // The new Context tracks nothing, so each Single has to find the row by the Id that
            // SaveChanges filled in on the shared context's objects.
            using (var outro = new Context())
                Assert.All(novos, a => Assert.Equal(a.Nome, outro.Agentes.Single(x => x.Id == a.Id).Nome));

            // Ordered by name, the five agents run Provedor 1 to 5; skipping one and taking two
            // leaves Provedor 2 and 3.
            var pagina = db.Agentes.Where(a => a.Nome.StartsWith("Provedor")).OrderBy(a => a.Nome).Skip(1).Take(2).ToList();
            Assert.Equal(new[] { "Provedor 2", "Provedor 3" }, pagina.Select(a => a.Nome));
            Assert.Equal("Provedor 4", db.Agentes.Where(a => a.Nome.Contains("dor 4")).Single().Nome);
            // A literal % inside Contains has to match only that character, not act as a wildcard;
            // no saved name holds one, so the result is empty.
            Assert.Empty(db.Agentes.Where(a => a.Nome.Contains("%")));
        }

        [Fact]
        public void Lazy_loading_reads_a_reference_and_a_collection_on_access()
        {
            var agencia = new Agente { Nome = "Parceira", Ativo = true };
            var modelo = new ModeloOnibus { Titulo = "LD 46", PoltronasModelo = new List<PoltronaModelo> { new PoltronaModelo { Numero = 1 }, new PoltronaModelo { Numero = 2 } } };
            db.Users.Add(new User { Nome = "Vendedor", Login = "lazy", Password = "x", Perfil = "Vendas", Ativo = true, AgenciaParceira = agencia });
            db.ModelosOnibus.Add(modelo);
            db.SaveChanges();

            using (var outro = new Context())
            {
                var user = outro.Users.Single(u => u.Login == "lazy");
                // NomeComAgencia reads AgenciaParceira, which this query never includes, so the
                // partner's name can only come from lazy loading.
                Assert.Equal("Vendedor (Parceira)", user.NomeComAgencia);
                var lido = outro.ModelosOnibus.Single(m => m.Id == modelo.Id);
                Assert.Equal(new[] { 1, 2 }, lido.PoltronasModelo.Select(p => p.Numero).OrderBy(n => n));
            }
        }
    }
}
