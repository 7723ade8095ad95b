using System;
using System.Windows.Forms;

namespace tp4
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
            // Form5 is the main window, and closing it ends the application.
            Application.Run(new Form5());
        }
    }
}
