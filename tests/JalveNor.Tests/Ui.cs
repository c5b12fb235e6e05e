using System.Reflection;
using System.Threading;

namespace JalveNor.Tests
{
    // Runs test bodies on one long-lived UI thread and answers the dialogs they open, in order.
    public static class Ui
    {
        private static Form host;

        // Started on first use (not in a static constructor: the UI thread reads this class's fields).
        private static void Iniciar()
        {
            // No lock: the assembly attribute in TestDb keeps tests from running in parallel.
            if (host != null) return;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                host = new Form { ShowInTaskbar = false, Opacity = 0 };
                // Waiting for Load means the host has a handle, which Invoke below needs.
                host.Load += (s, e) => ready.Set();
                Application.Run(host);
            }) { IsBackground = true };
            // WinForms dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
        }

        // Each handler gets the next modal window that opens while the body runs and must close it.
        public static void Run(Action body, params Action<Form>[] dialogs)
        {
            Iniciar();
            Exception erro = null;
            var pendentes = new Queue<Action<Form>>(dialogs);
            host.Invoke((Action)(() =>
            {
                // Windows open before the body starts are never handed to a handler.
                var vistos = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                var abertas = new List<Form>();
                // After 60 seconds every window this run matched is closed so a stuck body can
                // return, and the test fails.
                var limite = DateTime.Now.AddSeconds(60);
                var timer = new System.Windows.Forms.Timer { Interval = 150 };
                timer.Tick += (s, e) =>
                {
                    if (DateTime.Now > limite)
                    {
                        erro ??= new TimeoutException("Still open: " + string.Join(", ", abertas.Where(f => f.Visible).Select(f => f.Text + " " + MessageText(f))));
                        abertas.ForEach(f => f.Close());
                        return;
                    }
                    foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (vistos.Contains(f) || !f.Visible || !f.Modal) continue;
                        vistos.Add(f);
                        abertas.Add(f);
                        // A window with no handler left fails the test and is closed so the body's
                        // modal call returns.
                        if (pendentes.Count == 0) { erro ??= new Exception("Unexpected window: " + f.Text + " " + MessageText(f)); f.Close(); continue; }
                        // Run outside the tick: Mono does not tick a timer again while its handler runs.
                        var handler = pendentes.Dequeue();
                        host.BeginInvoke((Action)(() => { try { handler(f); } catch (Exception ex) { erro ??= ex; f.Close(); } }));
                    }
                };
                // An exception a window throws while painting fails this test only, instead of ending the UI thread.
                ThreadExceptionEventHandler falha = (s, e) => erro ??= e.Exception;
                Application.ThreadException += falha;
                timer.Start();
                // Paints the body leaves queued (grids read the shared context) run before the test reads the context again.
                try { body(); Application.DoEvents(); } catch (Exception ex) { erro ??= ex; }
                finally { timer.Stop(); timer.Dispose(); Application.ThreadException -= falha; }
            }));
            // Rethrown on the test thread, with the UI-thread exception kept as inner.
            if (erro != null) throw new Exception(erro.Message, erro);
            // Handlers left over mean the test expected more windows than opened.
            Assert.True(pendentes.Count == 0, pendentes.Count + " expected window(s) did not open");
        }

        // A form's control or tool strip item by its field or Name.
        public static T Get<T>(object form, string name)
        {
            // Base types are walked because GetField never returns a base class's private field.
            for (var t = form.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(form);
            }
            // Then a control by Name at any depth, then an item of a top-level tool strip, which
            // Controls.Find does not reach.
            var controles = ((Control)form).Controls.Find(name, true);
            if (controles.Length > 0) return (T)(object)controles[0];
            return (T)(object)((Control)form).Controls.OfType<ToolStrip>().SelectMany(ts => ts.Items.Cast<ToolStripItem>()).First(i => i.Name == name);
        }

        public static void Click(object form, string name)
        {
            var c = Get<object>(form, name);
            if (c is ToolStripItem t) t.PerformClick(); else ((Button)c).PerformClick();
        }

        // Mono's MessageBox is a form; its text sits in a private field.
        public static string MessageText(Form f) =>
            f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string ?? "";

        // Answers a message box, checking its text, with the button whose caption is one of the given.
        public static Action<Form> Message(string contains, params string[] button) => f =>
        {
            Assert.Contains(contains, MessageText(f));
            var botoes = f.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as Button[];
            // Captions differ by language and may carry a mnemonic ampersand; with no match the
            // box is closed instead.
            var b = (botoes ?? f.Controls.OfType<Button>().ToArray()).FirstOrDefault(x => x != null && button.Contains(x.Text));
            if (b != null) b.PerformClick(); else f.Close();
        };

        public static Action<Form> Ok(string contains) => Message(contains, "OK");
        public static Action<Form> Yes(string contains) => Message(contains, "Yes", "Sim", "&Yes", "&Sim");
        public static Action<Form> No(string contains) => Message(contains, "No", "Não", "&No", "&Não");

        public static void SelectRow(DataGridView dgv, Func<object, bool> which)
        {
            var row = dgv.Rows.Cast<DataGridViewRow>().First(r => which(r.DataBoundItem));
            // The first visible cell, since a hidden cell cannot become current.
            dgv.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }
    }
}
