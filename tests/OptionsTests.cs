/*
 * These tests each run in a fresh child process and drive the options dialog as a user would. They
 * open it from the main window's buttons and from the tray menu, type values into its property
 * grid, and use its menu items. They then check the settings object that was edited, the main
 * window's relabelled buttons, the registry and the settings reloaded from disk. The file dialogs
 * and drop-downs the grid opens are answered in place of a user: file dialogs through
 * Gui.ChooseFile, and drop-downs through the nested DropDown service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.Win32;
using Translator;
using Xunit;

public class OptionsTests
{
    const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

    /// <summary>
    /// The grid's drop-down service: picks the item with that text in the list it is shown (a
    /// ListBox it only shows, as when the drop-down is dismissed).
    /// </summary>
    class DropDown : IWindowsFormsEditorService, IServiceProvider
    {
        public string Pick;
        public List<string> Listed = new List<string>();

        public object GetService(Type serviceType)
        {
            // Returns itself for any requested service type, so an editor asking the provider for
            // its editor service gets this object.
            return this;
        }

        public void DropDownControl(Control control)
        {
            // The control is hosted in a form of its own and shown before its items are read, so
            // it is created as it would be under the grid; the form is hidden again afterwards.
            Form dropDown = new Form();
            dropDown.Controls.Add(control);
            dropDown.Show();
            // Only the listView1 of that string-list control is walked. For a ListBox, an empty
            // ListView stands in, so nothing is listed or picked and the editor's value comes back
            // unchanged.
            ListView list = control is ListBox ? new ListView() : ((TalvaTro.Forms.Editors.PropertyEditors.StringList)control).listView1;
            foreach (ListViewItem item in list.Items)
            {
                Listed.Add(item.Text);
                item.Selected = item.Text == Pick;
            }
            dropDown.Hide();
        }

        public void CloseDropDown() { }

        public DialogResult ShowDialog(Form dialog)
        {
            // Answers any modal editor dialog with None.
            return DialogResult.None;
        }
    }

    /// <summary>
    /// Reads the settings the program saved into a new Options object and asserts that loading
    /// succeeded. It shows what a later start of the program would see.
    /// </summary>
    static Options Reloaded()
    {
        Options options = new Options();
        Assert.True(options.LoadSettingsFromXml());
        return options;
    }

    [Fact]
    public void OptionsOpenTheBasicSettingsWhereAChangeIsSavedAndApplied()
    {
        // In the test runner this starts the test in a child process and returns; only the child
        // goes on to run the body.
        if (Child.RanInChild(this)) return;
        FormMain main = Gui.StartMain();
        main.ShowMainWindow();
        object shown = null;
        // The watcher is set up before the click, so its timer is already running while the
        // options dialog is up. It closes the dialog after the action has run.
        Gui.OnDialog<FormOptions>(dialog =>
        {
            shown = dialog.propertyGrid1.SelectedObject;
            Gui.Enter(dialog.propertyGrid1, "Second Language Caption", "ENG");
        });
        Gui.Click(main, "ButtonOptions");

        // Same rather than Equal: the grid edits the very Dynamics object the main window uses,
        // not a copy.
        Assert.Same(main.options.Dynamics, shown);
        Assert.EndsWith("->ENG", Gui.Get<Button>(main, "ButtonDirection").Text);
        Assert.Equal("ENG", Reloaded().Dynamics.SecondLanguageCaption);

        // Opening the dialog from the tray menu must show it exactly once and with the same
        // settings object.
        var tray = Gui.OnDialog<FormOptions>(dialog => shown = dialog.propertyGrid1.SelectedObject);
        Gui.Tray(main, "settingsToolStripMenuItem");
        Assert.Single(tray);
        Assert.Same(main.options.Dynamics, shown);
    }

    [Fact]
    public void AdvOpensTheUserCommandsWhereACaptionRelabelsItsButton()
    {
        if (Child.RanInChild(this)) return;
        FormMain main = Gui.StartMain();
        main.ShowMainWindow();
        object shown = null;
        Gui.OnDialog<FormOptions>(dialog =>
        {
            shown = dialog.propertyGrid1.SelectedObject;
            Gui.Enter(dialog.propertyGrid1, "User1 Caption", "Dict");
            Gui.Enter(dialog.propertyGrid1, "Show advanced commands", true);
        });
        // This button opens the advanced settings, which hold the user command captions and their
        // visibility.
        Gui.Click(main, "button10");

        Assert.Same(main.options.DynamicsAdvanced, shown);
        Assert.Equal("Dict", Gui.Get<Button>(main, "ButtonUser1").Text);
        Assert.True(Gui.Get<Button>(main, "ButtonUser1").Visible);
        Assert.Equal("Dict", Reloaded().DynamicsAdvanced.User1Caption);

        var tray = Gui.OnDialog<FormOptions>(dialog => shown = dialog.propertyGrid1.SelectedObject);
        Gui.Tray(main, "advSettingsToolStripMenuItem");
        Assert.Single(tray);
        Assert.Same(main.options.DynamicsAdvanced, shown);
    }

    [Fact]
    public void StartWithSystemWritesAndRemovesTheRunEntry()
    {
        if (Child.RanInChild(this)) return;
        // The child's registry starts empty, so the Run key is made first and the reads below open
        // an existing key.
        Registry.CurrentUser.CreateSubKey(RunKey).Close();
        FormMain main = Gui.StartMain();
        main.ShowMainWindow();
        string on = null, off = "not read";
        Gui.OnDialog<FormOptions>(dialog =>
        {
            Gui.Enter(dialog.propertyGrid1, "Start with system", true);
            // Read while the dialog is still open, right after the edit, so the entry must be
            // written as soon as the value changes and not on close.
            on = (string)Registry.CurrentUser.OpenSubKey(RunKey).GetValue(Options.Constants.FullAppName);
            Gui.Enter(dialog.propertyGrid1, "Start with system", false);
            off = (string)Registry.CurrentUser.OpenSubKey(RunKey).GetValue(Options.Constants.FullAppName);
        });
        Gui.Click(main, "ButtonOptions");

        Assert.Equal(Application.ExecutablePath, on);
        Assert.Null(off);
    }

    [Fact]
    public void MenuSavesLoadsAndRestoresTheSettings()
    {
        if (Child.RanInChild(this)) return;
        // HOME is the child's own temporary folder, so the saved file stays within this test.
        string file = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "saved.suso");
        Registry.CurrentUser.CreateSubKey(RunKey).Close();
        RegistryKey http = Registry.ClassesRoot.CreateSubKey(@"http\shell\open\command");
        http.SetValue("", "\"/opt/web browser/run\" -osint -url \"%1\"");
        http.Close();
        FormMain main = Gui.StartMain();
        main.ShowMainWindow();
        DynamicSettings loaded = null;
        string loadedLanguage = null;
        Gui.OnDialog<FormOptions>(dialog =>
        {
            Gui.Enter(dialog.propertyGrid1, "First language", "de");
            // The file-dialog answer is armed before each menu click that opens a file dialog;
            // each watcher handles one dialog.
            Gui.ChooseFile(file);
            dialog.ItemSaveSettings.PerformClick();
            // The language is changed after saving, so finding "de" after loading proves the load
            // came from the file and not from memory.
            Gui.Enter(dialog.propertyGrid1, "First language", "it");
            Gui.ChooseFile(file);
            dialog.ItemLoadSettings.PerformClick();
            // Loading replaces the settings object; the assertion below shows the grid and the
            // main window both switch to the loaded one.
            loaded = (DynamicSettings)dialog.propertyGrid1.SelectedObject;
            loadedLanguage = loaded.FirstLanguage;

            // A caption set just before the defaults are restored; after the reset, the button
            // shows the default caption again.
            main.options.DynamicsAdvanced.User5Caption = "Shop";
            dialog.ItemSetDefaultSettings.PerformClick();
            // This takes the program path out of the http open command written above, without the
            // quotes and arguments, and saves it.
            dialog.ItemSetDefaultBrowser.PerformClick();
        });
        Gui.Click(main, "ButtonOptions");

        Assert.Equal("de", loadedLanguage);
        Assert.Same(main.options.Dynamics, loaded);
        Assert.Equal("eBay", Gui.Get<Button>(main, "ButtonUser5").Text);
        Assert.Equal(new DynamicSettings().FirstLanguage, main.options.Dynamics.FirstLanguage);
        Assert.Equal("/opt/web browser/run", Reloaded().Dynamics.WebBrowser);
    }

    [Fact]
    public void WebBrowserFileEditorGivesTheFullPath()
    {
        if (Child.RanInChild(this)) return;
        FormMain main = Gui.StartMain();
        main.ShowMainWindow();
        object picked = null;
        Gui.OnDialog<FormOptions>(dialog =>
        {
            GridItem row = Gui.Row(dialog.propertyGrid1, "Web Browser");
            UITypeEditor editor = (UITypeEditor)row.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
            Gui.ChooseFile(Gui.Browser);
            // With no context and no provider, the editor still opens its file dialog and returns
            // the path chosen there.
            picked = editor.EditValue(null, null, "old");
        });
        Gui.Click(main, "ButtonOptions");

        Assert.Equal(Gui.Browser, picked);
    }

    [Fact]
    public void LanguageDropDownListsTheLocalesAndPolskiRelabelsEverything()
    {
        if (Child.RanInChild(this)) return;
        // The current locale is written out under a new name in HOME, to be added to the program
        // as a third language.
        string added = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "klingon.suslocale");
        new Options().SaveLocaleToXml(added);
        FormMain main = Gui.StartMain();
        main.ShowMainWindow();
        DropDown polski = new DropDown { Pick = "polski" }, afterAdding = new DropDown();
        string menu = null;
        Gui.OnDialog<FormOptions>(dialog =>
        {
            GridItem row = Gui.Row(dialog.propertyGrid1, "Language");
            UITypeEditor editor = (UITypeEditor)row.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
            // The value the drop-down returns, "polski", is entered as the grid would enter it, so
            // the interface is relabelled at once.
            Gui.Enter(dialog.propertyGrid1, "Language", editor.EditValue(null, polski, row.Value));
            menu = dialog.ItemOptions.Text;

            Gui.ChooseFile(added);
            // Adding a language copies the file into the program's locale folder beside the exe,
            // which all children share.
            dialog.ItemAddLanguage.PerformClick();
            editor.EditValue(null, afterAdding, row.Value);
        });
        try
        {
            Gui.Click(main, "ButtonOptions");
        }
        finally
        {
            // Removed in a finally block so the added locale cannot leak into later tests, even
            // when the dialog step throws.
            File.Delete(main.options.GetFullLocaleDirectory() + "klingon.suslocale");
        }

        // Before the new file is added, only these two locales are offered, in this order.
        Assert.Equal(new[] { "english", "polski" }, polski.Listed.ToArray());
        Assert.Contains("klingon", afterAdding.Listed);
        Assert.Equal("polski", main.options.Dynamics.InterfaceLanguage);
        Assert.Equal("Tłumacz", Gui.Get<Button>(main, "ButtonTranslate").Text);
        Assert.Equal("Opcje", menu);
        Gui.Tray(main, "hideToolStripMenuItem");
        Assert.Equal("Zakończ", Gui.Get<ToolStripMenuItem>(main, "exitToolStripMenuItem").Text);
        // A different drop-down editor, given a service that picks nothing, returns the value it
        // was given.
        Assert.Equal("polski", new SpeedUpSurfing.Forms.Editors.DropDownStringArrayPropertyEditor().EditValue(null, new DropDown(), "polski"));
    }
}
