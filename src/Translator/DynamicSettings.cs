/*
 * Holds the user-editable settings in two plain property bags that a PropertyGrid can show and
 * XmlSerializer can write and read. DynamicSettings carries the browser path, the language pair
 * and translate direction, the address templates for the standard commands, the captions, the
 * clipboard hotkeys and the stored position of the shower window. DynamicAdvancedSettings carries
 * nine user-defined commands, each with an address, a caption and a hotkey. Both constructors call
 * Initialize, so every new instance starts from the defaults, including the one XmlSerializer
 * builds before filling it from a file, and it keeps them for any value the file leaves out. The
 * attributes only steer how the grid groups, names, describes, hides or edits each property.
 */
using System;
using System.Drawing.Design;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Translator.Forms.Editors;
using TalvaTro.PropertyEditors;
using Translate;

namespace Translator
{
    /// <summary>
    /// Settings shown in the main options grid; Options owns one instance in its Dynamics property
    /// and replaces the whole object when settings are loaded.
    /// </summary>
    [Serializable]
    public class DynamicSettings
    {
        /// <summary>
        /// Runs Initialize so a fresh object has no null address or caption strings; XmlSerializer
        /// also goes through this constructor before it assigns the stored values.
        /// </summary>
        public DynamicSettings()
        {
            Initialize();
        }

        /// <summary>
        /// Resets every setting to its default. The language branch is chosen by
        /// Options.IsPolishLanguage, which matches only the exact culture tag pl-PL. A pl-PL system
        /// gets a Polish interface, the pair pl and en and the INVERS direction; any other culture
        /// gets English, en and fr, and NORMAL.
        /// </summary>
        public void Initialize()
        {
          
            // The browser path is detected each time defaults are set rather than kept as a fixed
            // string, so calling Initialize replaces any path the user chose.
            WebBrowser = FormOptions.GetDefaultBrowserPath();

            if (Options.IsPolishLanguage())
            {
                InterfaceLanguage = "polski";
                FirstLanguage = "pl";
                SecondLanguage = "en";
                // Each template is stored verbatim; only the bracketed tokens named in the
                // Description attributes below, such as [TEXT], are meant as variables.
                Show_Action_Adress = @"http://www.google.pl/images?hl=pl&source=imghp&q=[TEXT]&btnG=Szukaj+obraz%C3%B3w&gbv=2&biw=1280&bih=640";
                Translate_Action_Adress = @"http://translate.google.pl/#[FIRST LANG]|[SECOND LANG]|[TEXT]";
                Search_Action_Adress = @"http://www.google.pl/#sclient=psy&hl=pl&q=[TEXT]&aq=f&aqi=&aql=&oq=&pbx=1&fp=868fc722c56b07be";
                Encyclopedia_Action_Adress = @"http://pl.wikipedia.org/wiki/[TEXT]";
                Direction = Translate.Translator.TranslateDirection.INVERS;
            }
            else
            {
                InterfaceLanguage = "english";
                FirstLanguage = "en";
                SecondLanguage = "fr";
                Show_Action_Adress = @"http://www.google.com/images?hl=en&q=[TEXT]&psj=1&um=1&ie=UTF-8&source=og&sa=N&tab=wi&biw=1280&bih=583";
                Translate_Action_Adress = @"http://translate.google.com/#[FIRST LANG]|[SECOND LANG]|[TEXT]";
                Search_Action_Adress = @"http://www.google.com/#sclient=psy&hl=en&q=[TEXT]&aq=f&aqi=&aql=&oq=&pbx=1&fp=8ce0e008a607e93d";
                Encyclopedia_Action_Adress = @"http://en.wikipedia.org/wiki/[TEXT]";
                Direction = Translate.Translator.TranslateDirection.NORMAL;
            }

            // The audio and video templates do not depend on the culture, so both branches share
            // them.
            Audio_Action_Adress = @"http://www.wrzuta.pl/szukaj/audio/[TEXT]/1";
            Video_Action_Adress = @"http://www.youtube.com/results?search_query=[TEXT]&aq=f";

            // [ADRESS] alone means the browser argument is just the built address; [DEFAULT] in
            // both captions means, per their descriptions, that the caption falls back to
            // FirstLanguage or SecondLanguage.
            Browser_Arguments = "[ADRESS]";
            FirstLanguageCaption = "[DEFAULT]";
            SecondLanguageCaption = "[DEFAULT]";

            // Autostart is off by default; Options.LoadSettingsFromXml calls
            // FormMain.obj.AutostartValueChanged after a load while the options form exists.
            StartWithSystem = false;
            HideAfterAnyAction = true;

            // Each hotkey is one Keys value that ORs a key code with the Shift and Alt modifier
            // flags, so the search default is Shift+Alt+G. All eight defaults share Shift+Alt and
            // differ only in the letter.
            SearchClipboard = Keys.G | Keys.Shift | Keys.Alt;
            ShowClipboard = Keys.S | Keys.Shift | Keys.Alt;
            TranslateClipboard = Keys.T | Keys.Shift | Keys.Alt;
            ShowVideoFromClipboard = Keys.V | Keys.Shift | Keys.Alt;
            SearchAudioFromClipboard = Keys.A | Keys.Shift | Keys.Alt;
            SearchInEncyclopediaTextFromClipboar = Keys.E | Keys.Shift | Keys.Alt;

            ShowHideProgram = Keys.P | Keys.Shift | Keys.Alt;
            InvertTranslateDirection = Keys.I | Keys.Shift | Keys.Alt;

            // ShowerX and ShowerY get no default here. ResetShowerPosition computes them from the
            // shower window's screen, but it writes into FormMain.obj.options.Dynamics and only
            // when FormMain.obj exists, so a new instance created before that keeps 0 for both.
            if (FormMain.obj!=null)
                FormMain.obj.options.ResetShowerPosition();
        }

        #region Misc
        /// <summary>
        /// Browsable(false) keeps the direction out of the grid while it is still serialized with
        /// the other public properties.
        /// </summary>
        [DisplayName("Translate direction")]
        [Category(Options.Constants.Misc)]
        [Description("Translate direction")]
        [Browsable(false)]
        public Translate.Translator.TranslateDirection Direction {get;set;}

        [Category(Options.Constants.Misc)]
        [DisplayName("Start with system")]
        public bool StartWithSystem { get; set; }

        /// <summary>
        /// LocaleEditor gives the grid a custom editor for this value; the stored string is a
        /// language name, polski or english by default, not a culture code.
        /// </summary>
        [Category("User interface")]
        [DisplayName("Language")]
        [Editor(typeof(LocaleEditor), typeof(UITypeEditor))]
        public string InterfaceLanguage { get; set; }

        /// <summary>
        /// FirstLanguage and SecondLanguage are free text; this class accepts and stores any string
        /// without checking it.
        /// </summary>
        [Category(Options.Constants.Misc)]
        [DisplayName("First language")]
        [Description("First language for example: en - for english\nExample possible values for google translator: ce es la ru cy af da... check web adress how it changes when you change source language")]
        public string FirstLanguage { get; set; }

        [Category(Options.Constants.Misc)]
        [DisplayName("Second language")]
        [Description("Second language for example: pl - for polish\nExample possible values for google translator: ce es la ru cy af da... check web adress how it changes when you change source language")]
        public string SecondLanguage { get; set; }

        /// <summary>
        /// FullFilePathEditor supplies the grid's editor for this path.
        /// </summary>
        [Category(Options.Constants.Misc)]
        [DisplayName("Web Browser")]
        [Description("Path to your favourite web browser.\nExample: C:\\Program Files\\Mozilla Firefox\\firefox.exe")]
        [Editor(typeof(FullFilePathEditor), typeof(UITypeEditor))]
        public string WebBrowser { get; set; }
 
        
        #endregion // Misc

        #region StandardCommands
        /// <summary>
        /// The categories come from Options.Constants, so the grid groups these six address
        /// templates under one heading.
        /// </summary>
        [Category(Options.Constants.StandardCommands)]
        [DisplayName("Show action adress")]
        [Description("Adress which gets your web browser, when you click \"Show\" button.\nPossible varables: [TEXT]\nExample: http://www.google.pl/images?hl=pl&source=imghp&q=[TEXT]&btnG=Szukaj+obraz%C3%B3w&gbv=2&biw=1280&bih=640")]
        public string Show_Action_Adress { get; set; }

        [Category(Options.Constants.StandardCommands)]
        [DisplayName("Translate action adress")]
        [Description("Adress which gets your web browser, when you click \"Translate\" button.\nPossible varables: [TEXT], [FIRST LANG], [SECOND LANG]\nExample: http://translate.google.pl/#[FIRST LANG]|[SECOND LANG][TEXT]")]
        public string Translate_Action_Adress { get; set; }

        [Category(Options.Constants.StandardCommands)]
        [DisplayName("Search action adress")]
        [Description("Adress which gets your web browser, when you click \"Search\" button.\nPossible varables: [TEXT]\nExample: http://www.google.pl/#sclient=psy&hl=pl&q=[TEXT]&aq=f&aqi=&aql=&oq=&pbx=1&fp=868fc722c56b07be")]
        public string Search_Action_Adress { get; set; }

        [Category(Options.Constants.StandardCommands)]
        [DisplayName("Encyclopedia action adress")]
        [Description("Analogy to Show Action Adress")]
        public string Encyclopedia_Action_Adress { get; set; }

        [Category(Options.Constants.StandardCommands)]
        [DisplayName("Video action adress")]
        [Description("Analogy to Show Action Adress")]
        public string Video_Action_Adress { get; set; }

        [Category(Options.Constants.StandardCommands)]
        [DisplayName("Audio action adress")]
        [Description("Analogy to Show Action Adress")]
        public string Audio_Action_Adress { get; set; }
        #endregion

        #region Misc
        /// <summary>
        /// This is a second Misc region. The grid groups properties by the category string, so
        /// these properties join the earlier Misc ones.
        /// </summary>
        [Category(Options.Constants.Misc)]
        [DisplayName("Browser arguments")]
        [Description("Argument which gets your web browser, Possible variables: [ADRESS]\nExample: -new-tab [ADRESS]")]
        public string Browser_Arguments { get; set; }

        [Category(Options.Constants.Misc)]
        [DisplayName("Hide after any action")]
        public bool HideAfterAnyAction { get; set; }
        #endregion // Misc

        #region Captions
        /// <summary>
        /// These two captions use the literal category User interface instead of a constant; the
        /// grid shows them together with InterfaceLanguage because the strings match.
        /// </summary>
        [Category("User interface")]
        [DisplayName("First Language Caption")]
        [Description("Text that will be used on \"Change translate direction\" button (en->pl).\nPossible variables: [DEFAULT] - means the same as FirstLanguage. Examples: engl, eng, en, polish, pl, [DEFAULT] ...")]
        public string FirstLanguageCaption { get; set; }

        [Category("User interface")]
        [DisplayName("Second Language Caption")]
        [Description("Text that will be used on \"Change translate direction\" button (en->pl).\nPossible variables: [DEFAULT] - means the same as SecondLanguage. Examples: engl, eng, en, polish, pl, [DEFAULT] ...")]
        public string SecondLanguageCaption { get; set; }
        #endregion

        #region Shortcuts
        /// <summary>
        /// These eight hotkeys share ShortCutsCategory with the nine user keys of
        /// DynamicAdvancedSettings. The grid shows one class at a time, because
        /// Options.LoadSettingsFromXml sets SelectedObject to either Dynamics or DynamicsAdvanced.
        /// </summary>
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("Search clipboard")]
        public Keys SearchClipboard { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("Show clipboard")]
        public Keys ShowClipboard { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("Translate clipboard")]
        public Keys TranslateClipboard { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("Show video from clipboard")]
        public Keys ShowVideoFromClipboard { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("Search audio from clipboard")]
        public Keys SearchAudioFromClipboard { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("Search in encyclopedia text from clipboard")]
        public Keys SearchInEncyclopediaTextFromClipboar { get; set; }

        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("Show \\ hide program")]
        public Keys ShowHideProgram { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("Invert translate direction")]
        public Keys InvertTranslateDirection { get; set; }
        #endregion

        #region Others
        /// <summary>
        /// Hidden from the grid but still serialized, so the shower window's position is saved with
        /// the other settings; Options.ResetShowerPosition fills both values from the screen
        /// bounds.
        /// </summary>
        [Browsable(false)]
        public int ShowerX{get;set;}
        [Browsable(false)]
        public int ShowerY { get; set; }
        #endregion
    }

    /// <summary>
    /// Holds the nine user commands; Options keeps an instance in DynamicsAdvanced, and the options
    /// grid shows it in place of DynamicSettings.
    /// </summary>
    [Serializable]
    public class DynamicAdvancedSettings
    {
        public DynamicAdvancedSettings()
        {
            Initialize();
        }

        /// <summary>
        /// Only the fifth command gets a preset address and caption. The other eight start with an
        /// empty address, a caption made of User plus their number, and Keys.None, the zero value
        /// that means no key. ShowAdvancedCommands is not set here, so a new instance has it false,
        /// and a call on an existing instance leaves it unchanged.
        /// </summary>
        public void Initialize()
        {
            User1_Action_Adress = "";
            User2_Action_Adress = "";
            User3_Action_Adress = "";
            User4_Action_Adress = "";
            User5_Action_Adress = @"http://shop.ebay.com/i.html?_nkw=[TEXT]&_sacat=0&_odkw=shop&_osacat=550&_trksid=p3286.c0.m270.l1313";
            User6_Action_Adress = "";
            User7_Action_Adress = "";
            User8_Action_Adress = "";
            User9_Action_Adress = "";

            User1Caption = "User1";
            User2Caption = "User2";
            User3Caption = "User3";
            User4Caption = "User4";
            User5Caption = "eBay";
            User6Caption = "User6";
            User7Caption = "User7";
            User8Caption = "User8";
            User9Caption = "User9";

            User1ClipboardKey = Keys.None;
            User2ClipboardKey = Keys.None;
            User3ClipboardKey = Keys.None;
            User4ClipboardKey = Keys.None;
            User5ClipboardKey = Keys.None;
            User6ClipboardKey = Keys.None;
            User7ClipboardKey = Keys.None;
            User8ClipboardKey = Keys.None;
            User9ClipboardKey = Keys.None;
        }
         
        #region AdvancedUserCommands
        /// <summary>
        /// The Basics category keeps this switch apart from the command groups in the grid.
        /// </summary>
        [Category(Options.Constants.Basics)]
        [DisplayName("Show advanced commands")]
        public bool ShowAdvancedCommands { get; set; }

        /// <summary>
        /// Going by the description, each address takes the same placeholders as
        /// Show_Action_Adress; an empty string is the default for an unused slot.
        /// </summary>
        [Category(Options.Constants.AdvancedUserCommands)]
        [DisplayName("User1 Command")]
        [Description("Analogy to Show Action Adress")]
        public string User1_Action_Adress { get; set; }

        [Category(Options.Constants.AdvancedUserCommands)]
        [DisplayName("User2 Command")]
        [Description("Analogy to Show Action Adress")]
        public string User2_Action_Adress { get; set; }

        [Category(Options.Constants.AdvancedUserCommands)]
        [DisplayName("User3 Command")]
        [Description("Analogy to Show Action Adress")]
        public string User3_Action_Adress { get; set; }

        [Category(Options.Constants.AdvancedUserCommands)]
        [DisplayName("User4 Command")]
        [Description("Analogy to Show Action Adress")]
        public string User4_Action_Adress { get; set; }

        [Category(Options.Constants.AdvancedUserCommands)]
        [DisplayName("User5 Command")]
        [Description("Analogy to Show Action Adress")]
        public string User5_Action_Adress { get; set; }

        [Category(Options.Constants.AdvancedUserCommands)]
        [DisplayName("User6 Command")]
        [Description("Analogy to Show Action Adress")]
        public string User6_Action_Adress { get; set; }

        [Category(Options.Constants.AdvancedUserCommands)]
        [DisplayName("User7 Command")]
        [Description("Analogy to Show Action Adress")]
        public string User7_Action_Adress { get; set; }

        [Category(Options.Constants.AdvancedUserCommands)]
        [DisplayName("User8 Command")]
        [Description("Analogy to Show Action Adress")]
        public string User8_Action_Adress { get; set; }

        [Category(Options.Constants.AdvancedUserCommands)]
        [DisplayName("User9 Command")]
        [Description("Analogy to Show Action Adress")]
        public string User9_Action_Adress { get; set; }

        /// <summary>
        /// Each user key is a single Keys value that holds both the key code and the modifier
        /// flags, like the standard hotkeys.
        /// </summary>
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("User1 Key")]
        public Keys User1ClipboardKey { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("User2 Key")]
        public Keys User2ClipboardKey { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("User3 Key")]
        public Keys User3ClipboardKey { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("User4 Key")]
        public Keys User4ClipboardKey { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("User5 Key")]
        public Keys User5ClipboardKey { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("User6 Key")]
        public Keys User6ClipboardKey { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("User7 Key")]
        public Keys User7ClipboardKey { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("User8 Key")]
        public Keys User8ClipboardKey { get; set; }
        [Category(Options.Constants.ShortCutsCategory)]
        [DisplayName("User9 Key")]
        public Keys User9ClipboardKey { get; set; }

        [Category(Options.Constants.Captions)]
        [DisplayName("User1 Caption")]
        public string User1Caption { get; set; }

        [Category(Options.Constants.Captions)]
        [DisplayName("User2 Caption")]
        public string User2Caption { get; set; }

        [Category(Options.Constants.Captions)]
        [DisplayName("User3 Caption")]
        public string User3Caption {get;set;}

        [Category(Options.Constants.Captions)]
        [DisplayName("User4 Caption")]
        public string User4Caption {get;set;}

        [Category(Options.Constants.Captions)]
        [DisplayName("User5 Caption")]
        public string User5Caption { get; set; }

        [Category(Options.Constants.Captions)]
        [DisplayName("User6 Caption")]
        public string User6Caption { get; set; }

        [Category(Options.Constants.Captions)]
        [DisplayName("User7 Caption")]
        public string User7Caption {get;set;}

        [Category(Options.Constants.Captions)]
        [DisplayName("User8 Caption")]
        public string User8Caption {get;set;}

        [Category(Options.Constants.Captions)]
        [DisplayName("User9 Caption")]
        public string User9Caption { get; set; }
        #endregion
    }
}
