/*
 * These tests check what happens when the program starts. One runs the real entry point with a
 * tray present: it watches for the splash and the small shower window, then exits and checks the
 * saved direction. The others start the main window with a given earlier-start count in the
 * counter file and check the welcome and donation dialogs and the new count. The last test feeds
 * in unreadable settings, an unreadable counter and a missing locale, and expects an error dialog
 * for each.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Translate.Translator;
using Translator;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartShowsTheSplashAndTheShowerAndExitSavesTheSettings()
    {
        // With a tray, the visible tray icon must not keep the process from ending.
        if (Child.RanInChild(this, withTray: true)) return;
        // A count of five earlier starts is neither a first start nor a donation start, so no
        // dialog gets in the way.
        Gui.WriteCounter("5");
        bool splash = false, hidden = false;
        Point shower = Point.Empty, expected = Point.Empty;
        // A Windows Forms timer, so its ticks run on the UI thread inside the program's own
        // message loop started below.
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            // Recorded on every tick, because the splash may already be gone by the time the
            // shower shows.
            splash |= Application.OpenForms.OfType<FormLogo>().Any();
            FormMain main = FormMain.obj;
            // Waits until the shower is visible and the splash has closed. At that point the main
            // window should still be hidden.
            if (!main.formShower.Visible || Application.OpenForms.OfType<FormLogo>().Any()) return;
            timer.Stop();
            hidden = !main.Visible;
            shower = main.formShower.Location;
            // Expected position is 30 pixels in from the right and top edges of the primary
            // screen. For example, a 1920-wide screen and a 200-wide shower give (1690, 30).
            expected = new Point(Screen.PrimaryScreen.Bounds.Right - 30 - main.formShower.Width, 30);
            main.ShowMainWindow();
            // The direction is toggled once, so the settings saved on exit must hold INVERS.
            Gui.Click(main, "ButtonDirection");
            // No DoEvents after it: that would take the quit message from Run.
            Gui.Get<Button>(main, "ButtonExit").PerformClick();
        };
        timer.Start();

        // Runs the program's Main on this thread and returns only once the exit click ends its
        // message loop.
        typeof(FormMain).Assembly.EntryPoint.Invoke(null, null);

        Assert.True(splash);
        Assert.True(hidden);
        Assert.Equal(expected, shower);
        // FormMain.obj still refers to the closed window, so its options give the path of the file
        // written on exit.
        using (StreamReader saved = new StreamReader(FormMain.obj.options.GetFullCurrentSettingsFileName()))
        {
            Options options = (Options)new XmlSerializer(typeof(Options)).Deserialize(saved);
            Assert.Equal(TranslateDirection.INVERS, options.Dynamics.Direction);
        }
    }

    [Fact]
    public void FirstStartWelcomesAndCountsItself()
    {
        if (Child.RanInChild(this)) return;
        var welcome = Gui.OnDialog<FormFirstRun>();
        // With no counter file written, this is a first start: the welcome shows and the counter
        // becomes 1.
        FormMain main = Gui.StartMain(null);
        Assert.Single(welcome);
        Assert.Equal("1", File.ReadAllText(main.options.GetFullCounterFileName()));

        // An empty counter file also counts as a first start.
        Gui.WriteCounter("");
        welcome = Gui.OnDialog<FormFirstRun>();
        Gui.StartMain(null);
        Assert.Single(welcome);
    }

    [Fact]
    public void FiftiethAndHundredFiftiethStartsAskForADonation()
    {
        if (Child.RanInChild(this)) return;
        // Each start adds one to the count, so 49 and 149 earlier starts make the 50th and 150th
        // starts. Each shows its own donation text.
        foreach (string before in new[] { "49", "149" })
        {
            string text = null;
            var donate = Gui.OnDialog<FormDonate>(form => text = form.TextDonate.Text);
            FormMain main = Gui.StartMain(before);
            Assert.Single(donate);
            Assert.Equal(before == "49" ? main.options.locale.DonateForm50 : main.options.locale.DonateForm150, text);
            Assert.Equal((int.Parse(before) + 1).ToString(), File.ReadAllText(main.options.GetFullCounterFileName()));
        }
        // A count of 50 makes the 51st start, which asks for nothing.
        var none = Gui.OnDialog<FormDonate>();
        Gui.StartMain("50");
        Application.DoEvents();
        Assert.Empty(none);
    }

    [Fact]
    public void UnreadableSettingsCounterOrLocaleShowAnError()
    {
        if (Child.RanInChild(this)) return;
        string settings = new Options().GetFullCurrentSettingsFileName();
        Directory.CreateDirectory(new FileInfo(settings).Directory.FullName);
        File.WriteAllText(settings, "not xml");
        string text = null;
        Gui.OnDialog<FormInfo>(form => text = form.TextInfo.Text);
        Gui.StartMain();
        Assert.StartsWith("Cannot load settings.", text);

        // Removed so the next starts load default settings and only the counter is bad.
        File.Delete(settings);
        text = null;
        Gui.OnDialog<FormInfo>(form => text = form.TextInfo.Text);
        // A counter that is not a number shows an error too.
        Gui.StartMain("five");
        Assert.NotNull(text);

        text = null;
        FormMain main = Gui.StartMain();
        // No locale file has this name, so reloading the locale shows the locale error.
        main.options.Dynamics.InterfaceLanguage = "missing";
        Gui.OnDialog<FormInfo>(form => text = form.TextInfo.Text);
        main.UpdateLocale();
        Assert.StartsWith("Cannot load locale.", text);
    }
}
