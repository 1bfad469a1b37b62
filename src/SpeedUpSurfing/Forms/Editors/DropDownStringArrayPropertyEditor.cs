using System;
using System.Windows.Forms;
using System.Collections;
using Translator.Utils;
using System.Net.NetworkInformation;
using TalvaTro.Forms.Editors.PropertyEditors;
using TalvaTro.Attributes;
using Translate.Translator;
using Translator.Forms.Editors;
using Microsoft.Win32;

namespace SpeedUpSurfing.Forms.Editors
{
    /// <summary>
    /// ListBox-based drop-down editor that returns the text of the picked item.
    /// </summary>
    public class DropDownStringArrayPropertyEditor : TalvaTro.Forms.Editors.PropertyEditors.DropDownPropertyEditorBase
    {
        /// <summary>
        /// Set prefix for element
        /// </summary>
        protected virtual string Prefix
        {
            get { return ""; }
        }

        /// <summary>
        /// EditValue
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="provider">IServiceProvider</param>
        /// <param name="value">Object</param>
        /// <returns>Object with new value</returns>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));

            if (edSvc != null)
            {
                ListBox bx = new ListBox();
                // Mouse down closes the drop-down at once, so the item under the click is what
                // gets returned.
                bx.MouseDown += new MouseEventHandler(bx_MouseDown);

                ArrayList values = GetStandardValues();
                bx.Items.Clear();
                // Every value must be a string, or the foreach cast throws InvalidCastException.
                foreach (string val in values)
                {
                    bx.Items.Add(val);
                }

                edSvc.DropDownControl(bx);

                // Nothing picked, for example when the drop-down was dismissed, keeps the old
                // value.
                return bx.SelectedIndex >= 0 ? bx.Text : value;
            }
            else
            {
                return value;
            }

        }

        /// <summary>
        /// bx_MouseDown
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs</param>
        void bx_MouseDown(object sender, EventArgs e)
        {
            //Close dropdown
            edSvc.CloseDropDown();
        }

        /// <summary>
        /// GetStandardValues
        /// </summary>
        /// <returns>ArrayList with dropdown values</returns>
        protected virtual ArrayList GetStandardValues()
        {
            // Empty by default; subclasses supply the entries.
            return new ArrayList();
        }

    }
}
