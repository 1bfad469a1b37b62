/*
 * Checks that the main window's About button shows the application name and five links carrying
 * the current locale's texts, and that the tray's About item opens the same dialog.
 */
using System.Linq;
using System.Windows.Forms;
using Translator;
using Xunit;

public class AboutTests
{
    [Fact]
    public void AboutShowsTheNameAndTheLinksInTheLocale()
    {
        if (Child.RanInChild(this)) return;
        FormMain main = Gui.StartMain();
        main.ShowMainWindow();
        string[] texts = null;
        bool named = false;
        Gui.OnDialog<FormAbout>(about =>
        {
            texts = new[] { about.TextContact.Text, about.TextDonate.Text, about.TextLicence.Text, about.TextUpdate.Text, about.TextVideoTutorial.Text };
            // TextAppName is private, so the name is found by looking for a control whose text
            // equals FullAppName.
            named = about.Controls.Cast<Control>().Any(control => control.Text == Options.Constants.FullAppName);
        });
        Gui.Click(main, "ButtonAbout");

        Locale locale = main.options.locale;
        Assert.Equal(new[] { locale.ContactInAboutForm, locale.DonateInAboutForm, locale.LicenceInAboutForm, locale.UpdateInAboutForm, locale.VideoTutorialInAboutForm }, texts);
        Assert.True(named);

        var tray = Gui.OnDialog<FormAbout>();
        Gui.Tray(main, "aboutToolStripMenuItem");
        // Exactly one FormAbout is seen after the tray menu item is clicked.
        Assert.Single(tray);
    }
}
