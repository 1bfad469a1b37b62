/*
 * Message dialog with OK as its accept button. The static ShowDialog builds a fresh instance for
 * every message, so callers need no form of their own.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Translator
{
    /// <summary>
    /// Modal box that shows a message, such as an error, with an OK button.
    /// </summary>
    public class FormInfo : Form
    {
        public Label TextInfo;
        private Button ButtonOK;

        public FormInfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            TextInfo = new Label();
            ButtonOK = new Button();
            SuspendLayout();
            TextInfo.Location = new Point(12, 12);
            TextInfo.Name = "TextInfo";
            TextInfo.Size = new Size(360, 80);
            ButtonOK.DialogResult = DialogResult.OK;
            ButtonOK.Location = new Point(297, 100);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new Size(75, 23);
            ButtonOK.Text = "OK";
            AcceptButton = ButtonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 135);
            Controls.Add(TextInfo);
            Controls.Add(ButtonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormInfo";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Options.Constants.FullAppName;
            TopMost = true;
            ResumeLayout(false);
        }

        public static void ShowDialog(string text)
        {
            FormInfo formInfo = new FormInfo();
            formInfo.TextInfo.Text = text;
            formInfo.ShowDialog();
        }
    }
}
