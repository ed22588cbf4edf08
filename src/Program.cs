using System;
using System.Windows.Forms;

namespace NORVOLOR.Extender.Testharness
{
    /// <summary>
    /// Starts the test harness.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
