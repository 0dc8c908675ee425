using System;
using System.Windows.Forms;

namespace RennoZa
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // MivoRix is the main window; the application exits when that form closes.
            Application.Run(new MivoRix());
        }
    }
}
