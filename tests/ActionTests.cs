/*
 * Tests of the main window's actions. Each test starts FormMain with a test browser and the
 * languages pl and en, types or copies text, and checks the argument lists the browser receives.
 * The tests also check window visibility, the direction captions and the clipboard hotkeys.
 */
using System.Reflection;
using System.Windows.Forms;
using Translator;
using Xunit;

public class ActionTests
{
    /// <summary>
    /// Fixes the direction to NORMAL and sets a translate address with [FIRST LANG], [SECOND LANG]
    /// and [TEXT] placeholders, so each test can write out its expected address. HideAfterAnyAction
    /// is false unless a test asks for it, so the window stays visible.
    /// </summary>
    static FormMain StartWithBrowser(bool hideAfterAnyAction = false)
    {
        FormMain main = Gui.StartMain();
        main.options.Dynamics.HideAfterAnyAction = hideAfterAnyAction;
        main.options.Dynamics.WebBrowser = Gui.Browser;
        main.options.Dynamics.FirstLanguage = "pl";
        main.options.Dynamics.SecondLanguage = "en";
        // A [DEFAULT] caption makes the direction button show the language code, as the later
        // "pl->english" expectation bears out.
        main.options.Dynamics.FirstLanguageCaption = "[DEFAULT]";
        main.options.Dynamics.SecondLanguageCaption = "[DEFAULT]";
        main.options.Dynamics.Direction = Translate.Translator.TranslateDirection.NORMAL;
        main.options.Dynamics.Translate_Action_Adress = "http://tr.example/#[FIRST LANG]|[SECOND LANG]|[TEXT]";
        main.ShowMainWindow();
        return main;
    }

    static void Type(FormMain main, string text)
    {
        // Sets the input box text directly, without raising key events.
        Gui.Get<RichTextBox>(main, "TextInput").Text = text;
    }

    [Fact]
    public void TranslateOpensTheBrowserAtTheEscapedAddressAndHides()
    {
        if (Child.RanInChild(this)) return;
        FormMain main = StartWithBrowser(true);
        // [ADRESS] is replaced by the built address, so the expected call is "-new-tab " followed
        // by it.
        main.options.Dynamics.Browser_Arguments = "-new-tab [ADRESS]";
        Type(main, "zażółć gęślą");
        Gui.Click(main, "ButtonTranslate");

        // The text is percent-encoded as UTF-8 with spaces as +: ż is bytes C5 BC, giving %C5%BC,
        // and the space between the words becomes +.
        Assert.Equal(new[] { "-new-tab http://tr.example/#pl|en|za%C5%BC%C3%B3%C5%82%C4%87+g%C4%99%C5%9Bl%C4%85" }, Gui.BrowserCalls(1));
        Assert.False(main.Visible);
        Assert.True(main.formShower.Visible);
        // After a hiding action, the last-operation label holds the text of the button that was
        // pressed.
        Assert.Equal(Gui.Get<Button>(main, "ButtonTranslate").Text, Gui.Get<Label>(main, "TextLastOperation").Text);
    }

    [Fact]
    public void EachActionOpensItsAddressAndEnterRepeatsTheLast()
    {
        if (Child.RanInChild(this)) return;
        FormMain main = StartWithBrowser();
        DynamicSettings settings = main.options.Dynamics;
        settings.Show_Action_Adress = "http://show/[TEXT]";
        settings.Search_Action_Adress = "http://search/[TEXT]";
        settings.Video_Action_Adress = "http://video/[TEXT]";
        settings.Audio_Action_Adress = "http://audio/[TEXT]";
        Type(main, "a b");
        foreach (string button in new[] { "ButtonShow", "ButtonSearchIt", "ButtonEncyclopedia", "ButtonVideo", "ButtonTranslateAndShow", "ButtonAudio" })
        {
            Gui.Click(main, button);
        }
        // Enter in the input box repeats the last action, here Audio, which is why the eighth
        // address equals the seventh.
        Gui.Raise(Gui.Get<RichTextBox>(main, "TextInput"), "OnKeyDown", new KeyEventArgs(Keys.Return));

        // Six buttons give eight calls: TranslateAndShow opens show and then translate, and
        // Encyclopedia opens the English Wikipedia address although no setting here supplies one.
        Assert.Equal(new[] { "http://show/a+b", "http://search/a+b", "http://en.wikipedia.org/wiki/a+b", "http://video/a+b", "http://show/a+b", "http://tr.example/#pl|en|a+b", "http://audio/a+b", "http://audio/a+b" }, Gui.BrowserCalls(8));
        Assert.True(main.Visible);
    }

    [Fact]
    public void UserCommandsShowWithTheAdvancedViewAndOpenTheirAddresses()
    {
        if (Child.RanInChild(this)) return;
        FormMain main = StartWithBrowser();
        Button user1 = Gui.Get<Button>(main, "ButtonUser1");
        // User buttons stay hidden until ShowAdvancedCommands is set and SettingsChanged applies
        // it.
        Assert.False(user1.Visible);

        DynamicAdvancedSettings advanced = main.options.DynamicsAdvanced;
        advanced.ShowAdvancedCommands = true;
        advanced.User1Caption = "Dict";
        advanced.User1_Action_Adress = "http://dict/[TEXT]";
        // Settings changed in code reach the buttons only through this call.
        main.SettingsChanged(true, true, true, true);
        Type(main, "kot");
        Gui.Click(main, "ButtonUser1");

        Assert.True(user1.Visible);
        Assert.Equal("Dict", user1.Text);
        Assert.Equal(new[] { "http://dict/kot" }, Gui.BrowserCalls(1));
    }

    [Fact]
    public void DirectionButtonSwapsTheLanguagesAndTheCaptions()
    {
        if (Child.RanInChild(this)) return;
        FormMain main = StartWithBrowser();
        main.options.Dynamics.SecondLanguageCaption = "english";
        main.UpdateCaptions();
        Button direction = Gui.Get<Button>(main, "ButtonDirection");
        Assert.Equal("pl->english", direction.Text);

        // One click swaps both the languages and the captions, so the translate address then
        // starts with en.
        Gui.Click(main, "ButtonDirection");
        Type(main, "cat");
        Gui.Click(main, "ButtonTranslate");

        Assert.Equal("english->pl", direction.Text);
        // The shower's label repeats the direction text of the main window's button.
        Assert.Equal("english->pl", main.formShower.TextDirection.Text);
        Assert.Equal(new[] { "http://tr.example/#en|pl|cat" }, Gui.BrowserCalls(1));
    }

    [Fact]
    public void HotkeysActOnTheClipboard()
    {
        if (Child.RanInChild(this)) return;
        FormMain main = StartWithBrowser();
        main.options.DynamicsAdvanced.User2ClipboardKey = Keys.F6;
        main.options.DynamicsAdvanced.User2_Action_Adress = "http://user2/[TEXT]";
        Clipboard.SetText("pies");

        // shift+alt+i opens no address but reverses the direction, so the second shift+alt+t gives
        // en|pl. F6 runs User2 on the clipboard text, which gives three calls for four hotkeys.
        Gui.Press(main, "shift+alt+t shift+alt+i shift+alt+t F6 x");
        Assert.Equal(new[] { "http://tr.example/#pl|en|pies", "http://tr.example/#en|pl|pies", "http://user2/pies" }, Gui.BrowserCalls(3));
        // The hotkeys put nothing in the input box; only the plain x reaches it.
        Assert.Equal("x", Gui.Get<RichTextBox>(main, "TextInput").Text);

        Gui.Press(main, "shift+alt+p");
        Assert.False(main.Visible);
    }

    [Fact]
    public void MainWindowHidesToTheShowerAndComesBack()
    {
        if (Child.RanInChild(this)) return;
        FormMain main = Gui.StartMain();
        Assert.False(main.Visible);
        // Raises the click on the shower's label, the path a user's click takes.
        Gui.Raise(main.formShower.TextDirection, "OnClick", System.EventArgs.Empty);
        Assert.True(main.Visible);
        Assert.False(main.formShower.Visible);

        Gui.Click(main, "ButtonHide");
        Assert.False(main.Visible);
        Assert.True(main.formShower.Visible);

        Gui.Tray(main, "showToolStripMenuItem");
        Assert.True(main.Visible);
        Gui.Tray(main, "hideToolStripMenuItem");
        Assert.False(main.Visible);

        // The tray icon's handler is private, so it is called by reflection. A right press leaves
        // the window hidden, and a left press shows it.
        MethodInfo trayMouseDown = typeof(FormMain).GetMethod("notifyIcon1_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
        trayMouseDown.Invoke(main, new object[] { null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) });
        Assert.False(main.Visible);
        trayMouseDown.Invoke(main, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        Assert.True(main.Visible);

        // Closing hides the main window without disposing it, so it can be shown again.
        main.Close();
        Application.DoEvents();
        Assert.False(main.Visible);
        Assert.False(main.IsDisposed);

        main.ShowMainWindow();
        // Minimizing hides the window to the shower, as the Hide button does.
        main.WindowState = FormWindowState.Minimized;
        Application.DoEvents();
        Assert.False(main.Visible);
        Assert.True(main.formShower.Visible);
    }
}
