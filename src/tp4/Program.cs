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
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Form5 is the main window, and closing it ends the application.
            // A file path given on the command line is loaded into it at once.
            if (args.Length > 0)
                Application.Run(new Form5(args[0], false));
            else
                Application.Run(new Form5());
        }
    }
}
