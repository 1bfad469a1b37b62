/*
 * Shows a list of strings as a property-grid drop-down and returns the entry the user picks.
 * EditValue fills the list from GetStandardValues, which subclasses override, and strips a leading
 * "i_" from each entry. After the drop-down closes, it returns Prefix plus the selected text, or
 * the original value when nothing was picked.
 */
using System;
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace  TalvaTro.Forms.Editors.PropertyEditors
{
    public class DropDownStringArrayPropertyEditor : DropDownPropertyEditorBase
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
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            // Without the editor service no drop-down can be shown, so the value comes back
            // unchanged.
            if (edSvc != null)
            {
                StringList bx = new StringList();
                // A mouse press in the list closes the drop-down, which lets the DropDownControl
                // call return.
                bx.listView1.MouseDown += new MouseEventHandler(bx_MouseDown);

                ArrayList values = GetStandardValues();
                bx.listView1.Items.Clear();

                bx.listView1.Columns.Add(new ColumnHeader("item"));

                // Only a leading "i_" is removed: "i_en" shows as "en", while "xi_en" stays as it
                // is.
                for (int i = 0; i < values.Count; i++)
                {
                    //Remove prefix i_ from item
                    bx.listView1.Items.Add(System.Text.RegularExpressions.Regex.Replace(values[i].ToString(), @"^i_", ""));
                }

                // Blocks until the drop-down is closed.
                edSvc.DropDownControl(bx);

                if (bx.listView1.SelectedItems.Count > 0)
                {
                    // With the default empty Prefix, picking "en" returns "en", so the stripped
                    // "i_" is not put back unless an override of Prefix supplies it.
                    return Prefix + bx.listView1.SelectedItems[0].Text;

                }
                else
                {
                    return value;
                }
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
            return new ArrayList();
        }

    }
}
