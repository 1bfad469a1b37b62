// Stand-in for WindowsLibrary.WindowsLibraryFunctions, which brings any window to the top on
// Windows. This one can only activate a form of this program.
using System;
using System.Windows.Forms;

namespace WindowsLibrary
{
    public class WindowsLibraryFunctions
    {
        /// <summary>
        /// Activates the program's own form with that handle; does nothing for any other handle.
        /// </summary>
        public static void WindowToTop(IntPtr handle)
        {
            Form form = Control.FromHandle(handle) as Form;
            if (form != null)
            {
                form.Activate();
            }
        }
    }
}
