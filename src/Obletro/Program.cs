using System;
using System.Windows.Forms;

namespace Obletro
{
    static class Program
    {
        /// <summary>
        /// The program's entry point: runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
