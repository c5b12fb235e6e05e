/*
 * Keeps the state shared by the whole program: the pt-BR culture, the logged-in user and a single
 * database context created on the first call to GetContext. Settings are read from the Metadata
 * table through that context, so GetConfig depends on the database being reachable. The rest are
 * standalone helpers for message boxes, money and text formatting, number cleaning, age, MD5
 * hashing and decryption of the encrypted connection strings.
 */
using JalveNor.model;
using Microsoft.EntityFrameworkCore;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace JalveNor
{
    public static partial class Utils
    {
        /// <summary>
        /// Used for currency, month names and numbers written in words.
        /// </summary>
        public static readonly CultureInfo Brasil = new CultureInfo("pt-BR");

        /// <summary>
        /// Null until the login dialog assigns it.
        /// </summary>
        public static User UsuarioLogado { get; set; }

        private static Context context;

        // Schema and seed come with a new database.
        // One long-lived tracking context for the whole program: forms edit what the lists loaded and save through it.
        public static Context GetContext()
        {
            if (context == null)
            {
                context = new Context();
                // EnsureCreated returns true only when it has just created the database, so
                // seed.sql (in the db folder next to the executable) runs once; an existing
                // database is left untouched.
                if (context.Database.EnsureCreated())
                    context.Database.ExecuteSqlRaw(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "seed.sql")));
            }
            return context;
        }

        // Discards pending changes in place, without replacing the context.
        public static void RevertContext()
        {
            // ToList takes a snapshot first, because changing states while enumerating would alter
            // the tracker's collection.
            foreach (var entry in GetContext().ChangeTracker.Entries().ToList())
            {
                switch (entry.State)
                {
                    // Added entities never reached the database, so forgetting them is their undo.
                    case EntityState.Added:
                        entry.State = EntityState.Detached;
                        break;
                    case EntityState.Modified:
                    // Reload reads the row again and marks the entry Unchanged, which also cancels
                    // a pending delete; Unchanged entries are skipped.
                    case EntityState.Deleted:
                        entry.Reload();
                        break;
                }
            }
        }

        public static void Alert(string mensagem) =>
            MessageBox.Show(mensagem, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        public static void Erro(string mensagem) =>
            MessageBox.Show(mensagem, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

        /// <summary>
        /// Same text as the login dialog's error message.
        /// </summary>
        public static void Erro(Exception ex) => Erro("Falha ao executar operação.\r" + ex.Message);

        public static void Info(string mensagem) =>
            MessageBox.Show(mensagem, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);

        /// <summary>
        /// True only when the user clicks Yes.
        /// </summary>
        public static bool Confirm(string mensagem) =>
            MessageBox.Show(mensagem, "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

        /// <summary>
        /// E.g. 1234.5 gives "R$ 1.234,50".
        /// </summary>
        public static string FormatarMoeda(decimal valor) => valor.ToString("C", Brasil);

        public static string GetConfig(string key, bool throwExceptionOnNotFound = true)
        {
            // Looks up the Metadata row whose Meta equals the key; with throwExceptionOnNotFound
            // false, a missing setting returns null.
            var meta = GetContext().Metadata.FirstOrDefault(m => m.Meta == key);
            if (meta == null && throwExceptionOnNotFound)
                throw new KeyNotFoundException("Configuração não encontrada: " + key);
            return meta?.Data;
        }

        // Every text box of the form selects its whole text when it gets the focus.
        public static void ApplyToAllTextBoxes(Control control)
        {
            // Recursion reaches text boxes inside nested containers; each call adds another
            // handler, so calling twice selects twice.
            foreach (Control c in control.Controls)
            {
                if (c is TextBox textBox)
                    textBox.Enter += (s, e) => textBox.SelectAll();
                ApplyToAllTextBoxes(c);
            }
        }

        /// <summary>
        /// Returns null when there is no public instance property of that name; a null obj throws.
        /// </summary>
        public static object ObterValorPropriedade(object obj, string propriedade) =>
            obj.GetType().GetProperty(propriedade, BindingFlags.Public | BindingFlags.Instance)?.GetValue(obj, null);

        /// <summary>
        /// Lowercase hex of the MD5 of the UTF-8 bytes, always 32 characters.
        /// </summary>
        public static string CalcularMD5(string texto)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(texto)).Select(b => b.ToString("x2")));
        }

        // Connection strings in App.config are AES-256-CBC encrypted, base64 (README: how to make one).
        private static readonly byte[] chave = Encoding.ASCII.GetBytes("CALDEVIA-JalveNor-backoffice-key");
        /// <summary>
        /// 16 bytes, the AES block size that CBC needs for its IV; the key above is 32 bytes, as
        /// AES-256 requires.
        /// </summary>
        private static readonly byte[] vetor = Encoding.ASCII.GetBytes("JalveNor-CALDEVI");

        /// <summary>
        /// Aes.Create defaults to CBC with PKCS7 padding; text that is not base64 throws
        /// FormatException, and a wrong key or damaged data throws CryptographicException. Trim
        /// drops stray whitespace from App.config.
        /// </summary>
        public static string Decrypt(string cifrado)
        {
            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(chave, vetor))
            {
                var dados = Convert.FromBase64String(cifrado.Trim());
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(dados, 0, dados.Length));
            }
        }

        /// <summary>
        /// Null gives an empty string; "12.345-678" gives "12345678".
        /// </summary>
        public static string RemoveNonNumeric(string texto) => Regex.Replace(texto ?? "", "[^0-9]", "");

        public static long LimpaNumero(string texto)
        {
            var numeros = RemoveNonNumeric(texto);
            // No digits gives 0; more than 19 digits overflow long and long.Parse throws
            // OverflowException.
            return numeros.Length == 0 ? 0 : long.Parse(numeros);
        }

        public static int CalcularIdade(DateTime nascimento)
        {
            var hoje = DateTime.Today;
            var idade = hoje.Year - nascimento.Year;
            // One year less when this year's birthday has not come yet: born on the 20th of this
            // month 30 years ago, and today is the 10th, gives 29.
            if (nascimento.Date > hoje.AddYears(-idade))
                idade--;
            return idade;
        }

        // "a;b;c" -> [a, b, c]; an empty or missing setting gives an empty list.
        public static List<string> StringToLista(string texto, char separador = ';') =>
            (texto ?? "").Split(separador).Select(t => t.Trim()).Where(t => t.Length > 0).ToList();

        /// <summary>
        /// Months 1 to 12 give lowercase pt-BR names, e.g. 1 gives "janeiro"; values outside 1 to
        /// 13 throw.
        /// </summary>
        public static string NomeMes(int mes) => Brasil.DateTimeFormat.GetMonthName(mes);

        /// <summary>
        /// Parsed with the current culture.
        /// </summary>
        public static bool IsInteger(string texto) => int.TryParse(texto, out _);

        // First and last name when the whole name is longer than the limit, cut to it if still longer.
        public static string NomeCurto(string nome, int limite)
        {
            nome = (nome ?? "").Trim();
            if (nome.Length <= limite)
                return nome;
            var partes = nome.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // With limit 10, "Ana Maria Souza" (15 characters) becomes "Ana Souza"; with limit 5
            // it is then cut to "Ana S".
            var curto = partes.Length > 1 ? partes[0] + " " + partes[partes.Length - 1] : nome;
            return curto.Length <= limite ? curto : curto.Substring(0, limite);
        }
    }
}
