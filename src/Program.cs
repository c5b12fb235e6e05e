using JalveNor.views;

namespace JalveNor
{
    internal static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // To customize application configuration such as set high DPI settings or default font,
            // see https://aka.ms/applicationconfiguration.
            ApplicationConfiguration.Initialize();

            try
            {              
                // Stored before Run so other code can reach the main form through Telas while it
                // is open.
                Telas.mainForm = new MainForm();

                Application.Run(Telas.mainForm);
            }
            catch (Exception ex)
            {
                // Exceptions that propagate out of the form constructor or Run are reported
                // through Utils.Erro before the application exits.
                Utils.Erro(ex);
                Application.Exit();
              
            }
        }

    }
}
