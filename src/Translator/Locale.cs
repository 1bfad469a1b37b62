/*
 * Holds every interface text as a public field with an English default. Because XmlSerializer
 * first builds a Locale and only then sets the elements a file contains, a language file can list
 * just the texts it changes, and the others stay English.
 */
using System;

namespace Translator
{
    /// <summary>
    /// Interface texts, read from a .suslocale file with XmlSerializer; a new Locale holds the
    /// English ones.
    /// </summary>
    [Serializable]
    public class Locale
    {
        /// <summary>
        /// XmlSerializer matches public fields to elements of the same name. Renaming a field means
        /// existing .suslocale files no longer fill it, and it falls back to its English default.
        /// </summary>
        public string Exit = "Exit";
        public string Hide = "Hide";
        public string Options = "Options";
        public string AdvOptions = "Adv Settings";
        public string Search = "Search";
        public string Show = "Show";
        public string Encyclopedia = "Encyclopedia";
        public string Video = "Video";
        public string Audio = "Audio";
        public string About_button = "About";
        public string Translate = "Translate";
        public string TranslateAndShow = "Translate and show";
        public string EnterOperation = "Enter operation:";
        public string Donate = "Donate";
        public string DonateShort = "Donate";
        public string LoadSettings = "Load settings from a file";
        public string OptionsMenu = "Options";
        public string SetDefaultBrowserPath = "Set default browser path";
        public string SetDefaultSettings = "Set default settings";
        public string AddLanguage = "Add language";
        public string SaveSettings = "Save settings to a file";
        public string ContactInAboutForm = "Contact";
        public string DonateInAboutForm = "Donate";
        public string LicenceInAboutForm = "Licence";
        public string UpdateInAboutForm = "Check for updates";
        public string VideoTutorialInAboutForm = "Video tutorial";
        /// <summary>
        /// The number in each of these two names matches the start count its text states.
        /// </summary>
        public string DonateForm50 = "You have started Speed Up Surfing 50 times. If it saves you time, please consider a donation.";
        public string DonateForm150 = "You have started Speed Up Surfing 150 times. If it saves you time, please consider a donation.";
    }
}
