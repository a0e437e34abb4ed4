using System;
using System.Windows.Forms;

namespace TechEditor_Provoke
{
    /// <summary>
    /// Starts the Windows Forms message loop with MainWindow as the main form.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or the call throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
