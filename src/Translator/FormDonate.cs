/*
 * Fixed-size modal dialog whose message is set just before showing. Donate forwards to
 * FormMain.obj.Donate without closing the dialog, while Close, also bound to Escape through
 * CancelButton, ends it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Translator
{
    /// <summary>
    /// Modal request for a donation, with a button that opens the donate page.
    /// </summary>
    public class FormDonate : Form
    {
        public Label TextDonate;
        private Button ButtonDonate;
        private Button ButtonClose;

        public FormDonate()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            TextDonate = new Label();
            ButtonDonate = new Button();
            ButtonClose = new Button();
            SuspendLayout();
            TextDonate.Location = new Point(12, 12);
            TextDonate.Name = "TextDonate";
            TextDonate.Size = new Size(360, 80);
            ButtonDonate.Location = new Point(216, 100);
            ButtonDonate.Name = "ButtonDonate";
            ButtonDonate.Size = new Size(75, 23);
            ButtonDonate.Text = "Donate";
            ButtonDonate.Click += new EventHandler(ButtonDonate_Click);
            ButtonClose.DialogResult = DialogResult.Cancel;
            ButtonClose.Location = new Point(297, 100);
            ButtonClose.Name = "ButtonClose";
            ButtonClose.Size = new Size(75, 23);
            ButtonClose.Text = "Close";
            CancelButton = ButtonClose;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 135);
            Controls.Add(TextDonate);
            Controls.Add(ButtonDonate);
            Controls.Add(ButtonClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormDonate";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Options.Constants.FullAppName;
            TopMost = true;
            ResumeLayout(false);
        }

        public void ShowDialog(string text)
        {
            TextDonate.Text = text;
            ShowDialog();
        }

        private void ButtonDonate_Click(object sender, EventArgs e)
        {
            FormMain.obj.Donate();
        }
    }
}
