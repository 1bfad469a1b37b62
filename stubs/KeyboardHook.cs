// Stand-in for MouseKeyboardLibrary.KeyboardHook, which hooks Windows' keyboard system-wide.
// This one sees only the key-down messages of the program's own windows.
using System.Windows.Forms;

namespace MouseKeyboardLibrary
{
    public class KeyboardHook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        public event KeyEventHandler KeyDown;

        public void Start()
        {
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Raises KeyDown for a key-down message and swallows it when the handler sets Handled.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if ((m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) || KeyDown == null)
            {
                return false;
            }
            KeyEventArgs e = new KeyEventArgs((Keys)(int)m.WParam | Control.ModifierKeys);
            KeyDown(this, e);
            return e.Handled;
        }
    }
}
