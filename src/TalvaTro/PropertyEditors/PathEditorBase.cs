/*
 * Lets a property grid pick a file through a modal open-file dialog and store it as a full path, a
 * bare name or a name without extension, depending on the flags a subclass returns from
 * GetPathType. EditValue wraps EditValue_ so that the process working directory is put back after
 * the dialog has run.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace TalvaTro.PropertyEditors
{
    public class PathEditorBase : UITypeEditor
    {
        /// <summary>
        /// Bit flags meant to be combined with |. FILE must be set for any dialog to open. For
        /// example, DIRECTORY_AND_FILE_SELECTED is 2 | 32 = 34.
        /// </summary>
        public enum PathType
        {
            GLOBAL = 2,
            NAME_ONLY = 4,
            WITHOUT_EXTENSION = 8,

            FILE = 32,

            DIRECTORY_AND_FILE_SELECTED = GLOBAL | FILE,

            NONE = 256
        }

        /// <summary>
        /// The base returns NONE, which lacks the FILE bit, so the editor hands back the value
        /// unchanged without showing a dialog.
        /// </summary>
        protected virtual PathType GetPathType() { return PathType.NONE; }

        [RefreshProperties(RefreshProperties.All)]
        public override object EditValue(ITypeDescriptorContext context,
                                           IServiceProvider provider,
                                           object value)
        {
            String current_path = Directory.GetCurrentDirectory();
            Object result = EditValue_(context, provider, value);

            Directory.SetCurrentDirectory(current_path);
            return result;
        }

        public object EditValue_(ITypeDescriptorContext context,
                                           IServiceProvider provider,
                                           object value)
        {
            PathType pathType = GetPathType();

            String result = "";

            // A cancelled dialog or a missing file falls through to return the original value. So
            // does FILE set without GLOBAL or NAME_ONLY.
            if ((pathType & PathType.FILE) != 0)
            {
                OpenFileDialog dlg = new OpenFileDialog();

                dlg.Multiselect = false;

                dlg.ShowDialog();

                result = dlg.FileName;

                if (File.Exists(result))
                {
                    FileInfo fileInfo = new FileInfo(result);

                    // GLOBAL is tested first, so the full path wins when NAME_ONLY is also set.
                    if ((pathType & PathType.GLOBAL) != 0) return result;
                    if ((pathType & PathType.NAME_ONLY) != 0)
                    {
                        String path = fileInfo.Name;

                        if ((pathType & PathType.WITHOUT_EXTENSION) != 0)
                        {
                            // Only the last extension goes, e.g. "a.txt.txt" becomes "a.txt".
                            path = Path.GetFileNameWithoutExtension(path);

                        }
                        return path;
                    }
                }
            }

            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
