using System.Windows.Forms;
using Microsoft.Win32;

namespace Translator
{
    public class AutostartManager
    {
        /// <summary>
        /// RunStartup
        /// </summary>
        /// <param name="RunOnStartup">Run this project on startup, when windows load</param>
        /// <param name="applicationName">Name of application for catalog in registry</param>
        public void RunStartup(bool RunOnStartup, string applicationName)
        {
            // Uses the current user's Run key, so autostart applies only to this Windows user and
            // needs no administrator rights.
            using (RegistryKey startupKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
            {
                if (RunOnStartup) //autostart on
                {
                    // Stores the running executable's full path under applicationName, overwriting any
                    // earlier entry with the same name.
                    startupKey.SetValue(applicationName, Application.ExecutablePath);
                }
                else //autostart off
                {
                    // Passing false means turning autostart off when no entry exists does not throw.
                    startupKey.DeleteValue(applicationName, false);
                }
            }
        }
    }
}
