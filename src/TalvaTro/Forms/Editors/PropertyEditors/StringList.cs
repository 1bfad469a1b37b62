using System.Windows.Forms;

namespace TalvaTro.Forms.Editors.PropertyEditors
{
    /// <summary>
    /// The list that the drop-down editors show: one column of items, one of them selectable.
    /// </summary>
    public class StringList : UserControl
    {
        public ListView listView1;

        public StringList()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            listView1 = new ListView();
            SuspendLayout();
            listView1.Dock = DockStyle.Fill;
            listView1.View = View.Details;
            listView1.HeaderStyle = ColumnHeaderStyle.None;
            listView1.FullRowSelect = true;
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            Controls.Add(listView1);
            Name = "StringList";
            ResumeLayout(false);
        }
    }
}
