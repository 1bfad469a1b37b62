/*
 * Builds the About dialog in code: a bold name label, then five link labels 25 pixels apart from
 * top 50 to 150. Each link hands its click to the matching FormMain.obj method.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Translator
{
    /// <summary>
    /// About box: the program's name and version, and links to the program's pages.
    /// </summary>
    public class FormAbout : Form
    {
        private Label TextAppName;
        public LinkLabel TextContact;
        public LinkLabel TextDonate;
        public LinkLabel TextLicence;
        public LinkLabel TextUpdate;
        public LinkLabel TextVideoTutorial;

        public FormAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places an auto-sized link at x = 12 and the given top, wires its handler and adds it to
        /// the form; its text stays empty here.
        /// </summary>
        private LinkLabel NewLink(string name, int top, LinkLabelLinkClickedEventHandler handler)
        {
            LinkLabel link = new LinkLabel();
            link.AutoSize = true;
            link.Location = new Point(12, top);
            link.Name = name;
            link.LinkClicked += handler;
            Controls.Add(link);
            return link;
        }

        private void InitializeComponent()
        {
            TextAppName = new Label();
            SuspendLayout();
            TextAppName.AutoSize = true;
            TextAppName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            TextAppName.Location = new Point(12, 12);
            TextAppName.Name = "TextAppName";
            TextAppName.Text = Options.Constants.FullAppName;
            Controls.Add(TextAppName);
            TextContact = NewLink("TextContact", 50, delegate { FormMain.obj.Contact(); });
            TextDonate = NewLink("TextDonate", 75, delegate { FormMain.obj.Donate(); });
            TextLicence = NewLink("TextLicence", 100, delegate { FormMain.obj.Licence(); });
            TextUpdate = NewLink("TextUpdate", 125, delegate { FormMain.obj.Update(); });
            TextVideoTutorial = NewLink("TextVideoTutorial", 150, delegate { FormMain.obj.VideoTutorial(); });
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 185);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormAbout";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Options.Constants.FullAppName;
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
