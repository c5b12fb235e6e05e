using System.Reflection;

namespace JalveNor
{
    // net48 has no generated ApplicationConfiguration: the same start-up settings by hand, with the default
    // font the forms were designed with (Segoe UI 9 pt, or its stand-in); Mono keeps it in its theme.
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var winforms = typeof(Control).Assembly;
            var tema = winforms.GetType("System.Windows.Forms.ThemeEngine")?.GetProperty("Current", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)?.GetValue(null);
            winforms.GetType("System.Windows.Forms.Theme")?.GetField("default_font", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(tema, new Font("Segoe UI", 9f));
        }
    }
}
