using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace TalvaTro.Forms.Editors.PropertyEditors
{
    /// <summary>
    /// Base of the editors that show their values in a drop-down under the grid's row.
    /// </summary>
    public class DropDownPropertyEditorBase : UITypeEditor
    {
        /// <summary>
        /// Set by EditValue from the grid's services; it shows and closes the drop-down.
        /// </summary>
        protected IWindowsFormsEditorService edSvc;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }
}
