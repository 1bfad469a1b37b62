/*
 * Owns the program's settings and locale, works out where they live on disk, and saves and loads
 * them as XML. The constructor creates both settings objects with their defaults. The path methods
 * build the settings and counter file names under a per-user application data folder named after
 * the app and its version. Loading deserializes into a temporary Options and swaps in its two
 * settings objects; if the options form is open, it points the form's grid at the matching new
 * object and refreshes it. The locale is left out of the settings file and is saved and loaded on
 * its own.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Translator
{
    [Serializable]
    public class Options
    {
        /// <summary>
        /// PropertyGrid category names must be const, because attribute arguments must be
        /// compile-time constants.
        /// </summary>
        public class Constants
        {
            public Constants()
            {
            }
            
            public const string appName = "Speed Up Surfing";
            /// <summary>
            /// Relative names that are appended to GetFullUserApplicationData, which is why they
            /// start without a separator.
            /// </summary>
            public const string optionsShortFileName =  "options\\current.suso";
            public const string counterShortFileName = "data\\counter.count";

            #region Config categories
            public const string ShortCutsCategory = "Shortcuts";
            public const string Misc = "Misc";
            public const string Captions = "Captions";
            public const string StandardCommands = "Standard commands";
            public const string AdvancedUserCommands = "User commands";
            public const string Basics = "Basics";
            #endregion

            /// <summary>
            /// Version is part of FullAppName and so of the data folder name, which here is Speed
            /// Up Surfing 2.1. Changing Version makes the program read and write a different
            /// folder.
            /// </summary>
            public const string Version = "2.1";
            
            public static string FullAppName
            {
                get
                {
                    return appName + " " + Version;
                }
            }
        }

        /// <summary>
        /// XmlSerializer also uses this constructor, so both settings objects exist with defaults
        /// before the stored values replace them.
        /// </summary>
        public Options()
        {
            Dynamics = new DynamicSettings();
            DynamicsAdvanced = new DynamicAdvancedSettings();
        }

        public DynamicSettings Dynamics { get; set; }
        public DynamicAdvancedSettings DynamicsAdvanced { get; set; }

        /// <summary>
        /// XmlIgnore keeps the locale out of the settings file; SaveLocaleToXml and
        /// LoadLocaleFromXml handle it separately.
        /// </summary>
        [XmlIgnore()]
        public Locale locale = new Locale();


        /// <summary>
        /// The comparison is an exact, case-sensitive match on the IETF tag, so only pl-PL counts;
        /// any other culture returns false, even another pl tag.
        /// </summary>
        public static bool IsPolishLanguage()
        {
            return System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag.Equals("pl-PL");
        }

        #region PathDiscovering

        /// <summary>
        /// Returns the directory of the running executable with a trailing backslash.
        /// </summary>
        public string GetFullExeDirectory()
        {
            FileInfo app = new FileInfo(System.Windows.Forms.Application.ExecutablePath);
            return app.Directory.FullName + @"\";
        }

        public string GetFullLocaleDirectory()
        {
            return GetFullExeDirectory() + @"\locale\";
        }

        #region OptionsRootDirectory

        /// <summary>
        /// Ends with a backslash so the relative names in Constants can be appended directly,
        /// giving for example ...\Speed Up Surfing 2.1\options\current.suso.
        /// </summary>
        public string GetFullUserApplicationData()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + Options.Constants.FullAppName + @"\";
        }
        #endregion

        #region CurrentSettings

        public string GetFullCurrentSettingsFileName()
        {
            return GetFullUserApplicationData() + Options.Constants.optionsShortFileName;
        }
        #endregion // Current settings

        #region Counter
        public string GetFullCounterFileName()
        {
            return GetFullUserApplicationData() + Options.Constants.counterShortFileName;
        }
        #endregion

        /// <summary>
        /// Does nothing while the main form does not exist. Otherwise it stores the new coordinates
        /// in Dynamics first and only then asks the shower window to apply them.
        /// </summary>
        public void ResetShowerPosition()
        {
            if (FormMain.obj != null)
            {
                Screen currentScreen = Screen.FromPoint(new System.Drawing.Point(FormMain.obj.formShower.Left, FormMain.obj.formShower.Top));
                // Places the window 30 pixels inside the right and top edges of the screen that
                // holds its current top-left corner, for example at 0 + 1920 - 30 - 300 = 1590,
                // 0 + 30 on a 1920-wide primary screen with a 300-wide window.
                Dynamics.ShowerX = currentScreen.Bounds.X + currentScreen.Bounds.Width - 30 - FormMain.obj.formShower.Width;
                Dynamics.ShowerY = currentScreen.Bounds.Y + 30;
                FormMain.obj.formShower.UpdatePosition();
            }
        }

        #endregion // PathDiscovering

        #region SaveingAndLoading

        /// <summary>
        /// Serializes the whole Options, which means both settings objects, to the given file;
        /// StreamWriter creates or overwrites the file but needs its directory to exist.
        /// </summary>
        public void SaveSettingsToXml(string fileName)
        {
            XmlSerializer s = new XmlSerializer(typeof(Options));
            using (TextWriter w = new StreamWriter(fileName)) s.Serialize(w, this);
        }

        /// <summary>
        /// Creates the options folder first, because the overload above cannot write into a missing
        /// directory.
        /// </summary>
        public void SaveSettingsToXml()
        {
            if (!new FileInfo(GetFullCurrentSettingsFileName()).Directory.Exists)
            {
                Directory.CreateDirectory(new FileInfo(GetFullCurrentSettingsFileName()).Directory.FullName);
            }

            SaveSettingsToXml(GetFullCurrentSettingsFileName());
        }

        public void SaveLocaleToXml(string fileName)
        {
            XmlSerializer s = new XmlSerializer(typeof(Locale));
            using (TextWriter w = new StreamWriter(fileName)) s.Serialize(w, locale);
        }

        /// <summary>
        /// Deserializes into a temporary object, so a file that fails to read or parse leaves the
        /// current settings unchanged; any exception is shown in a dialog and not passed on.
        /// </summary>
        public void LoadSettingsFromXml(string fileName)
        {
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(Options));
                Options tmp;
                using (TextReader r = new StreamReader(fileName)) tmp = (Options)s.Deserialize(r);
                // The grid holds a reference to the old settings object. The code records by
                // reference which object the grid showed before the swap and points the grid at
                // the new one afterwards; otherwise the grid would keep editing the replaced
                // instance.
                bool isAdvance = false;
                if (FormMain.obj.formOptions != null && FormMain.obj.formOptions.propertyGrid1.SelectedObject == DynamicsAdvanced)
                {
                    isAdvance = true;
                }

                Dynamics = tmp.Dynamics;
                DynamicsAdvanced = tmp.DynamicsAdvanced;

                if (FormMain.obj.formOptions != null)
                {
                    if (isAdvance)
                    {
                        FormMain.obj.formOptions.propertyGrid1.SelectedObject = DynamicsAdvanced;
                    }
                    else
                    {
                        FormMain.obj.formOptions.propertyGrid1.SelectedObject = Dynamics;
                    }
                    FormMain.obj.formOptions.Refresh();
                }

                // AutostartValueChanged runs only while the options form exists, after the new
                // settings are in place.
                if (FormMain.obj.formOptions != null)
                {
                    FormMain.obj.AutostartValueChanged();
                }
            }
            catch (Exception ex)
            {
                FormInfo.ShowDialog("Cannot load settings.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Returns false without loading when the settings file is missing or empty, which leaves
        /// the constructor defaults in place; otherwise it loads through the overload above and
        /// returns true unless that call throws.
        /// </summary>
        public bool LoadSettingsFromXml()
        {
            if (!new FileInfo(GetFullCurrentSettingsFileName()).Exists)
            {
                return false;
            }
            string content = File.ReadAllText(GetFullCurrentSettingsFileName());
            if (content == "")
            {
                return false;
            }

            try
            {
                LoadSettingsFromXml(GetFullCurrentSettingsFileName());
            }
            catch(Exception ex)
            {
                FormInfo.ShowDialog(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// If the file is missing or cannot be read, a dialog reports it and the current locale
        /// object stays as it was.
        /// </summary>
        public void LoadLocaleFromXml(string fileName)
        {
            if (File.Exists(fileName))
            {
                try
                {
                    XmlSerializer s = new XmlSerializer(typeof(Locale));
                    using (TextReader r = new StreamReader(fileName)) locale = (Locale)s.Deserialize(r);
                }
                catch (Exception ex)
                {
                    FormInfo.ShowDialog("Cannot load locale.\n" + ex.Message);
                }
            }
            else
            {
                FormInfo.ShowDialog("Cannot load locale.\n" + fileName);
            }
        }

        #endregion
    }
}
