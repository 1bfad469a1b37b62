/*
 * Fixed welcome dialog that OK or Enter closes through AcceptButton with DialogResult.OK. The
 * home-page link asks FormMain.obj to open the web page and leaves the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Translator
{
    /// <summary>
    /// Welcome shown on the first start, with a link to the home page.
    /// </summary>
    public class FormFirstRun : Form
    {
        private Label TextWelcome;
        private LinkLabel TextHomePage;
        private Button ButtonOK;

        public FormFirstRun()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            TextWelcome = new Label();
            TextHomePage = new LinkLabel();
            ButtonOK = new Button();
            SuspendLayout();
            TextWelcome.Location = new Point(12, 12);
            TextWelcome.Name = "TextWelcome";
            TextWelcome.Size = new Size(360, 60);
            TextWelcome.Text = "Welcome to " + Options.Constants.FullAppName + ". It waits in the tray: mark a text, copy it and press Shift+Alt+T to translate it.";
            TextHomePage.AutoSize = true;
            TextHomePage.Location = new Point(12, 80);
            TextHomePage.Name = "TextHomePage";
            TextHomePage.Text = "Home page";
            TextHomePage.LinkClicked += new LinkLabelLinkClickedEventHandler(TextHomePage_LinkClicked);
            ButtonOK.DialogResult = DialogResult.OK;
            ButtonOK.Location = new Point(297, 100);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new Size(75, 23);
            ButtonOK.Text = "OK";
            AcceptButton = ButtonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 135);
            Controls.Add(TextWelcome);
            Controls.Add(TextHomePage);
            Controls.Add(ButtonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormFirstRun";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Options.Constants.FullAppName;
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }

        private void TextHomePage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormMain.obj.GoToWebPage();
        }
    }
}
