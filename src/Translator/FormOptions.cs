/*
 * Options window that pairs a PropertyGrid with a menu. Each handler forwards to the FormMain.obj
 * instance that owns the settings. Grid edits and settings loaded from a file are followed by
 * SettingsChanged(true, true, true, true), while setting the browser path calls it with all four
 * flags false. GetDefaultBrowserPath reads the http open command from the registry for that menu
 * item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Translator
{
    /// <summary>
    /// Options dialog: a property grid over the basic or the advanced settings, and a menu for
    /// settings files, defaults, languages, About and Donate. Every change is saved and applied
    /// through FormMain.
    /// </summary>
    public class FormOptions : Form
    {
        public PropertyGrid propertyGrid1;
        private MenuStrip menuStrip1;
        public ToolStripMenuItem ItemOptions;
        public ToolStripMenuItem ItemSaveSettings;
        public ToolStripMenuItem ItemLoadSettings;
        public ToolStripMenuItem ItemSetDefaultSettings;
        public ToolStripMenuItem ItemSetDefaultBrowser;
        public ToolStripMenuItem ItemAddLanguage;
        public ToolStripMenuItem ItemInfo;
        public ToolStripMenuItem ItemDonate;

        public FormOptions()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            propertyGrid1 = new PropertyGrid();
            menuStrip1 = new MenuStrip();
            ItemOptions = new ToolStripMenuItem();
            ItemSaveSettings = new ToolStripMenuItem();
            ItemLoadSettings = new ToolStripMenuItem();
            ItemSetDefaultSettings = new ToolStripMenuItem();
            ItemSetDefaultBrowser = new ToolStripMenuItem();
            ItemAddLanguage = new ToolStripMenuItem();
            ItemInfo = new ToolStripMenuItem();
            ItemDonate = new ToolStripMenuItem();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            propertyGrid1.Dock = DockStyle.Fill;
            propertyGrid1.Name = "propertyGrid1";
            propertyGrid1.PropertyValueChanged += new PropertyValueChangedEventHandler(propertyGrid1_PropertyValueChanged);
            menuStrip1.Items.AddRange(new ToolStripItem[] { ItemOptions, ItemInfo, ItemDonate });
            menuStrip1.Name = "menuStrip1";
            ItemOptions.DropDownItems.AddRange(new ToolStripItem[] { ItemSaveSettings, ItemLoadSettings, ItemSetDefaultSettings, ItemSetDefaultBrowser, ItemAddLanguage });
            ItemOptions.Name = "ItemOptions";
            ItemOptions.Text = "Options";
            ItemSaveSettings.Name = "ItemSaveSettings";
            ItemSaveSettings.Text = "Save settings to a file";
            ItemSaveSettings.Click += new EventHandler(ItemSaveSettings_Click);
            ItemLoadSettings.Name = "ItemLoadSettings";
            ItemLoadSettings.Text = "Load settings from a file";
            ItemLoadSettings.Click += new EventHandler(ItemLoadSettings_Click);
            ItemSetDefaultSettings.Name = "ItemSetDefaultSettings";
            ItemSetDefaultSettings.Text = "Set default settings";
            ItemSetDefaultSettings.Click += new EventHandler(ItemSetDefaultSettings_Click);
            ItemSetDefaultBrowser.Name = "ItemSetDefaultBrowser";
            ItemSetDefaultBrowser.Text = "Set default browser path";
            ItemSetDefaultBrowser.Click += new EventHandler(ItemSetDefaultBrowser_Click);
            ItemAddLanguage.Name = "ItemAddLanguage";
            ItemAddLanguage.Text = "Add language";
            ItemAddLanguage.Click += new EventHandler(ItemAddLanguage_Click);
            ItemInfo.Name = "ItemInfo";
            ItemInfo.Text = "About";
            ItemInfo.Click += new EventHandler(ItemInfo_Click);
            ItemDonate.Name = "ItemDonate";
            ItemDonate.Text = "Donate";
            ItemDonate.Click += new EventHandler(ItemDonate_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(450, 520);
            Controls.Add(propertyGrid1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "FormOptions";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Options.Constants.FullAppName;
            TopMost = true;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// The program path of the system's http handler, without quotes and arguments; "" where
        /// the registry has none.
        /// </summary>
        public static string GetDefaultBrowserPath()
        {
            // Any registry or parsing exception ends with the same "" a missing key gives.
            try
            {
                string command;
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command", false))
                {
                    // The command line is the key's default value, read by the name "". A missing
                    // key or a non-string value gives null.
                    command = key == null ? null : key.GetValue("") as string;
                }
                if (string.IsNullOrEmpty(command))
                {
                    return "";
                }
                command = command.Trim();
                if (command.StartsWith("\""))
                {
                    // A quoted path may hold spaces. For "C:\Apps\Web Browser\web.exe" -- "%1",
                    // the code drops the first quote and keeps everything up to the next one,
                    // giving C:\Apps\Web Browser\web.exe.
                    return command.Substring(1).Split('"')[0];
                }
                // An unquoted command is cut at its first space, so C:\web.exe %1 gives
                // C:\web.exe.
                return command.Split(' ')[0];
            }
            catch (Exception)
            {
                return "";
            }
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Every grid edit is passed on at once with all four flags set, the same call a file
            // load makes.
            FormMain.obj.SettingsChanged(true, true, true, true);
            // Only StartWithSystem also triggers AutostartValueChanged, after the general update.
            if (e.ChangedItem.PropertyDescriptor.Name == "StartWithSystem")
            {
                FormMain.obj.AutostartValueChanged();
            }
        }

        private void ItemSaveSettings_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Both file dialogs filter on .suso, so the files saved here are the ones the load
            // dialog lists.
            saveFileDialog.Filter = "Settings|*.suso";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                FormMain.obj.options.SaveSettingsToXml(saveFileDialog.FileName);
            }
        }

        private void ItemLoadSettings_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Settings|*.suso";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FormMain.obj.options.LoadSettingsFromXml(openFileDialog.FileName);
                // Loading replaces the options, so the full update follows it. Cancelling the
                // dialog leaves the settings untouched.
                FormMain.obj.SettingsChanged(true, true, true, true);
            }
        }

        private void ItemSetDefaultSettings_Click(object sender, EventArgs e)
        {
            FormMain.obj.SetDefaultSettings();
        }

        private void ItemSetDefaultBrowser_Click(object sender, EventArgs e)
        {
            // When no handler is found, the path is "" and is stored as is.
            FormMain.obj.options.Dynamics.WebBrowser = GetDefaultBrowserPath();
            FormMain.obj.SettingsChanged(false, false, false, false);
        }

        private void ItemAddLanguage_Click(object sender, EventArgs e)
        {
            FormMain.obj.AddLanguage();
        }

        private void ItemInfo_Click(object sender, EventArgs e)
        {
            FormMain.obj.ShowAbout();
        }

        private void ItemDonate_Click(object sender, EventArgs e)
        {
            FormMain.obj.Donate();
        }
    }
}
