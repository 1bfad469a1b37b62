/*
 * Fills the inherited string drop-down with locales taken from the configured locale directory.
 * Each locale is the name, without its extension, of a file ending in ".suslocale".
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Translate.Translator;
using Translator.Utils;
using TalvaTro.Attributes;
using TalvaTro.Forms.Editors.PropertyEditors;
using Translator.Forms;

namespace Translator.Forms.Editors
{
    public class LocaleEditor : DropDownStringArrayPropertyEditor
    {
        protected override ArrayList GetStandardValues()
        {
            ArrayList standardValues = new ArrayList();

            DirectoryInfo directory = new DirectoryInfo(FormMain.obj.options.GetFullLocaleDirectory());

            // A missing directory gives an empty list instead of an exception.
            if (directory.Exists)
            {
                FileInfo[] fis = directory.GetFiles();
                foreach (FileInfo fi in fis)
                {
                    // The comparison is case-sensitive, so "de.SUSLOCALE" is skipped.
                    if (fi.Extension == ".suslocale")
                    {
                        //Add locale
                        standardValues.Add(fi.Name.Replace(fi.Extension, ""));
                    }
                }
            }

            return standardValues;
        }
    }
}
