/*
 * Borderless, top-most 80x20 window kept out of the taskbar. UpdatePosition places it at ShowerX
 * and ShowerY from the settings. A click on the form, or on the label that fills it, calls
 * FormMain.obj.ShowMainWindow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Translator
{
    /// <summary>
    /// Small window that stands in for the hidden main window; a click on it shows the main
    /// window again.
    /// </summary>
    public class FormShower : Form
    {
        public Label TextDirection;

        public FormShower()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            TextDirection = new Label();
            SuspendLayout();
            TextDirection.Dock = DockStyle.Fill;
            TextDirection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            TextDirection.ForeColor = Color.FromArgb(150, 150, 150);
            TextDirection.Name = "TextDirection";
            TextDirection.Text = "-";
            TextDirection.TextAlign = ContentAlignment.MiddleCenter;
            TextDirection.Cursor = Cursors.Hand;
            TextDirection.Click += new EventHandler(FormShower_Click);
            BackColor = Color.Black;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(80, 20);
            Controls.Add(TextDirection);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormShower";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Speed Up Surfing";
            TopMost = true;
            Click += new EventHandler(FormShower_Click);
            ResumeLayout(false);
        }

        /// <summary>
        /// Moves the window to the position kept in the settings.
        /// </summary>
        public void UpdatePosition()
        {
            Location = new Point(FormMain.obj.options.Dynamics.ShowerX, FormMain.obj.options.Dynamics.ShowerY);
        }

        private void FormShower_Click(object sender, EventArgs e)
        {
            FormMain.obj.ShowMainWindow();
        }
    }
}
