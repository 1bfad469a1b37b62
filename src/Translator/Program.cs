using System;
using System.Windows.Forms;

namespace Translator
{
    static class Program
    {
        /// <summary>
        /// Shows the splash, which closes itself, and runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            new FormLogo().Show();
            Application.Run(new FormMain());
        }
    }
}
