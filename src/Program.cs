/*
 * Starts the application and runs the main form's message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace ImportExportXML
{
    static class Program
    {
        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must be called before any window is created, so it comes before frmMain is
            // constructed.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
