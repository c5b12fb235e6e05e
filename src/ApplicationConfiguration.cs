namespace JalveNor
{
    // net48 has no generated ApplicationConfiguration: the same start-up settings by hand.
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
