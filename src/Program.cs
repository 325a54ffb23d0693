using System;
using System.Windows.Forms;

namespace ImuLogger
{
    static class Program
    {
        /// <summary>
        /// The entry point: runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
