using System;
using System.Windows.Forms;

namespace BelroVik
{
    static class Program
    {
        /// <summary>
        /// WinForms and the COM-based dialogs such as OpenFileDialog need a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
