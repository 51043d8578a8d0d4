using System;
using System.Windows.Forms;

namespace IconExtractor
{
    /// <summary>
    /// Application entry point that starts the main window.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // These two calls must run before any form or control is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmIconExtractor());
        }
    }
}
