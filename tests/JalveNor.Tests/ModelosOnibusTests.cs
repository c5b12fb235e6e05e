/*
 * Covers the bus model screens. One test builds a seat layout through nested dialogs and stores a
 * photo in file storage. Another checks that duplicate seat numbers are refused and that a model
 * needs a title and seats. A third checks that a delete the database refuses leaves the model and
 * its photo intact. Poltrona, Digitar and Arquivo answer the dialogs in the order the forms open
 * them.
 */
using System.Drawing;
using JalveNor.model;
using JalveNor.views;
using Microsoft.EntityFrameworkCore;

namespace JalveNor.Tests
{
    public class ModelosOnibusTests
    {
        private readonly Context db = TestDb.Context;

        // Fills AddPoltronaForm (Lado, Posicao and Tipo by their code) and confirms.
        private static Action<Form> Poltrona(int numero, int fileira, string lado, string posicao, string tipo) => f =>
        {
            Ui.Get<NumericUpDown>(f, "nstNumero").Value = numero;
            Ui.Get<NumericUpDown>(f, "nstFileira").Value = fileira;
            foreach (var (campo, codigo) in new[] { ("cbxLado", lado), ("cbxPosicao", posicao), ("cbxTipo", tipo) })
            {
                var cbx = Ui.Get<ComboBox>(f, campo);
                // An item matches its code followed by a space, so "E" cannot pick an entry whose
                // code merely starts with E. First throws if no entry matches.
                cbx.SelectedItem = cbx.Items.Cast<string>().First(i => i.StartsWith(codigo + " "));
            }
            Ui.Click(f, "btnConfirmar");
        };

        /// <summary>
        /// Answers the value prompt used to name the seat number to remove.
        /// </summary>
        private static Action<Form> Digitar(string valor) => f => { Ui.Get<TextBox>(f, "txtValor").Text = valor; Ui.Click(f, "btnOk"); };

        // Mono's open-file dialog: types the path in the file name box and opens it.
        private static Action<Form> Arquivo(string caminho) => f =>
        {
            var todos = new List<Control>();
            // Walks all nested controls, because the file dialog's name box and Open button are
            // not direct children of the form.
            void Juntar(Control c) { foreach (Control x in c.Controls) { todos.Add(x); Juntar(x); } }
            Juntar(f);
            todos.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = caminho;
            todos.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        };

        [Fact]
        public void ModelosDeOnibus_builds_a_seat_layout_stores_its_photo_and_soft_deletes()
        {
            var foto = Path.Combine(Path.GetTempPath(), "onibus-teste.png");
            // A small PNG written to temp, whose bytes are later compared with what storage
            // returns.
            using (var bmp = new Bitmap(8, 6)) bmp.Save(foto, System.Drawing.Imaging.ImageFormat.Png);
            var list = CadastrosTests.AbrirMenu("Pacotes", "Modelos de ônibus", () => Telas.modeloOnibusList);
            var dgv = Ui.Get<DataGridView>(list, "dgv");
            Ui.Run(() => Ui.Click(list, "btnNovo"),
                f =>
                {
                    // Five seats are added, seat 1 is removed by number, and the bathroom, stairs
                    // and fridge removals are each confirmed. Only seat 2 (SL) remains, which
                    // gives Capacidade 1.
                    foreach (var i in Enumerable.Range(0, 5)) Ui.Click(f, "btnAddPoltrona");
                    Ui.Click(f, "btnRmvPoltrona");
                    Ui.Click(f, "btnRmvBanheiros"); Ui.Click(f, "btnRmvEscadas"); Ui.Click(f, "btnRmvGeladeiras");
                    Ui.Click(f, "btnAddFoto");
                    Ui.Get<TextBox>(f, "txtTitulo").Text = "Paradiso G7";
                    Ui.Click(f, "btnSalvar");
                },
                Poltrona(1, 1, "E", "J", "CO"), Poltrona(2, 1, "E", "C", "SL"), Poltrona(3, 2, "D", "J", "WC"),
                Poltrona(4, 3, "D", "C", "ES"), Poltrona(5, 4, "E", "J", "GE"),
                Digitar("1"), Ui.Yes("banheiros"), Ui.Yes("escadas"), Ui.Yes("geladeiras"), Arquivo(foto),
                Ui.Yes("Está tudo certo?"), Ui.Ok("Salvo com sucesso!"));

            var modelo = db.ModelosOnibus.Single(m => m.Titulo == "Paradiso G7");
            Assert.Equal(1, modelo.Capacidade);
            var poltrona = Assert.Single(db.PoltronasModelo.Where(p => p.ModeloOnibus.Id == modelo.Id).ToList());
            Assert.Equal((2, 1, "E", "C", "SL"), (poltrona.Numero, poltrona.Fileira, poltrona.Lado, poltrona.Posicao, poltrona.Tipo));
            var key = Assert.Single(modelo.Fotos).Key;
            // The photo round-trips byte for byte through storage.
            Assert.Equal(File.ReadAllBytes(foto), Utils.RetrieveFileAmazon(key));

            Ui.Run(() => { Ui.SelectRow(dgv, m => ((ModeloOnibus)m).Id == modelo.Id); Ui.Click(list, "btnExcluir"); },
                Ui.Yes("Deseja realmente excluir?"));
            // Deleting only deactivates the model, but its photo record and stored file are
            // removed.
            Assert.False(modelo.Ativo);
            Assert.Empty(db.Anexos.Where(a => a.Key == key));
            Assert.Empty(Utils.RetrieveFileAmazon(key));
            Ui.Run(() => Assert.DoesNotContain(dgv.Rows.Cast<DataGridViewRow>(), r => ((ModeloOnibus)r.DataBoundItem).Id == modelo.Id));
        }

        [Fact]
        public void A_seat_number_in_use_is_refused_until_removed_and_a_model_needs_a_title_and_seats()
        {
            var list = CadastrosTests.AbrirMenu("Pacotes", "Modelos de ônibus", () => Telas.modeloOnibusList);
            Ui.Run(() => Ui.Click(list, "btnNovo"),
                f =>
                {
                    // Add, add, remove, add. The second seat 7 is refused as a duplicate and its
                    // dialog closed. Removing seat 7 then frees the number for the WC entry that
                    // is left.
                    foreach (var botao in new[] { "btnAddPoltrona", "btnAddPoltrona", "btnRmvPoltrona", "btnAddPoltrona" }) Ui.Click(f, botao);
                    var wc = Assert.Single(((ModeloOnibusForm)f).entidade.PoltronasModelo);
                    Assert.Equal((7, "WC"), (wc.Numero, wc.Tipo));
                    // With no title the save is refused. With a title the second save is still
                    // refused with "Adicione poltronas." even though the WC entry exists, so
                    // nothing is stored.
                    Ui.Click(f, "btnSalvar");
                    Ui.Get<TextBox>(f, "txtTitulo").Text = "Sem poltronas";
                    Ui.Click(f, "btnSalvar");
                    f.Close();
                },
                Poltrona(7, 1, "E", "J", "CO"), f => { Poltrona(7, 2, "D", "J", "WC")(f); f.Close(); },
                Ui.Ok("Já existe uma poltrona com este número."), Digitar("7"), Poltrona(7, 2, "D", "J", "WC"),
                Ui.Yes("Está tudo certo?"), Ui.Ok("Preencha o título."),
                Ui.Yes("Está tudo certo?"), Ui.Ok("Adicione poltronas."));
            Assert.Empty(db.ModelosOnibus.Where(m => m.Titulo == "Sem poltronas"));
        }

        [Fact]
        public void A_model_whose_delete_the_database_refuses_keeps_its_photo_and_stays_active()
        {
            // A unique key keeps this file apart from other runs.
            var key = "testes/" + Guid.NewGuid().ToString("N") + "-onibus.png";
            Utils.SaveFileAmazon(new Anexo { Key = key, Dados = new byte[] { 1, 2, 3 } });
            var modelo = new ModeloOnibus { Titulo = "Foto em uso", Capacidade = 1, Ativo = true, PoltronasModelo = new List<PoltronaModelo>(), Fotos = new List<Anexo> { new Anexo { Key = key } } };
            var cliente = new Cliente { Nome = "Usa a foto do ônibus" };
            db.AddRange(modelo, cliente);
            db.SaveChanges();
            // Another record comes to point at the photo (outside this context): the database refuses to delete it.
            db.Database.ExecuteSqlRaw("UPDATE Clientes SET FotoId = {0} WHERE Id = {1}", modelo.Fotos[0].Id, cliente.Id);
            var list = CadastrosTests.AbrirMenu("Pacotes", "Modelos de ônibus", () => Telas.modeloOnibusList);
            Ui.Run(() => { list.Refresh(); Ui.SelectRow(list.dgv, m => ((ModeloOnibus)m).Id == modelo.Id); Ui.Click(list, "btnExcluir"); },
                Ui.Yes("Deseja realmente excluir?"), Ui.Ok("há outros registros associados"));
            // Clears the reference so the rows can be handled afterwards.
            db.Database.ExecuteSqlRaw("UPDATE Clientes SET FotoId = NULL WHERE Id = {0}", cliente.Id);
            Assert.Equal(new byte[] { 1, 2, 3 }, Utils.RetrieveFileAmazon(key));
            // Any pending changes of db are saved first; the AsNoTracking reads then check the
            // database rows themselves. The refused delete must leave the model active and its
            // photo record in place.
            db.SaveChanges();
            Assert.True(db.ModelosOnibus.AsNoTracking().Single(m => m.Id == modelo.Id).Ativo);
            Assert.Single(db.Anexos.AsNoTracking().Where(a => a.Key == key));
        }
    }
}
