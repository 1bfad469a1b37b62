/*
 * Shows a borderless, topmost splash image centred on screen that fades in and closes itself after
 * a fixed time or on a click. A timer recomputes the opacity field op from elapsed ticks.
 * UpdateFormDisplay then pushes the background image to the window with that constant alpha
 * through UpdateLayeredWindow, and Load and OnPaint draw the same way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Translator
{
    public class FormLogo : Form
    {
        private IContainer components;

        private Timer timer1;

        /// <summary>
        /// Opacity in percent, from 0 to 100. UpdateFormDisplay scales it to 0–255, so 40 gives
        /// 102.
        /// </summary>
        private float op;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormLogo));
            timer1 = new Timer(components);
            SuspendLayout();
            timer1.Interval = 10;
            timer1.Tick += new EventHandler(timer1_Tick);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            ClientSize = new Size(543, 381);
            Cursor = Cursors.Hand;
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FormLogo";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Logo";
            TopMost = true;
            Load += new EventHandler(Form1_Load);
            Click += new EventHandler(FormLogo_Click);
            ResumeLayout(false);

        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cParams = base.CreateParams;
                cParams.ExStyle |= 0x00080000;
                return cParams;
            }
        }

        /// <summary>
        /// Copies the image into a GDI bitmap selected into a memory DC and draws it at the form's
        /// current screen position. It then restores the old bitmap and frees the DC and bitmap
        /// handles. Any exception is caught and ignored.
        /// </summary>
        public void UpdateFormDisplay(Image backgroundImage)
        {
            IntPtr hBitmap = IntPtr.Zero;
            IntPtr hOldBitmap = IntPtr.Zero;
            try
            {
                IntPtr screenDc = API.GetDC(IntPtr.Zero);
                IntPtr memDc = API.CreateCompatibleDC(screenDc);

                Bitmap bm = new Bitmap(backgroundImage);
                hBitmap = bm.GetHbitmap(Color.FromArgb(0));
                hOldBitmap = API.SelectObject(memDc, hBitmap);
                Size newSize = bm.Size;
                Point sourceLocation = new Point(0, 0);
                Point newLocation = new Point(Left, Top);
                API.BLENDFUNCTION blendingFunction;
                blendingFunction = default(API.BLENDFUNCTION);
                blendingFunction.BlendOp = 0;
                blendingFunction.BlendFlags = 0;
                blendingFunction.SourceConstantAlpha = (byte)(255f * op / 100f);
                blendingFunction.AlphaFormat = 1;
                API.UpdateLayeredWindow(Handle, screenDc, ref newLocation, ref newSize, memDc, ref sourceLocation, 0, ref blendingFunction, 2);
                bm.Dispose();
                API.ReleaseDC(IntPtr.Zero, screenDc);
                if (hBitmap != IntPtr.Zero)
                {
                    API.SelectObject(memDc, hOldBitmap);
                    API.DeleteObject(hBitmap);
                }
                API.DeleteDC(memDc);
            }
            catch (Exception) { }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            UpdateFormDisplay(BackgroundImage);
            timer1.Interval = 10;
            timer1.Start();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            UpdateFormDisplay(BackgroundImage);
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the fade timing counts from when
        /// the form is created, not from Load.
        /// </summary>
        private long startMs = DateTime.Now.Ticks;

        public FormLogo()
        {
            InitializeComponent();
            ShowInTaskbar = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            var elapsed = DateTime.Now.Ticks - startMs;
            var duration = 1.5e+7f;

            // Ticks are 100 ns, so the duration is 1.5 s. At 0.6 s, progress is 0.4, and the 2.5
            // factor lifts op to 100. The image is therefore fully opaque from 0.6 s until the
            // form closes at 1.5 s.
            var progress = elapsed / duration;

            if (progress >= 1)
            {
                Close();
                Opacity = 100;
                return;
            }
            op = 100f * progress;
            op *= 2.5f;
            if (op >= 100f)
            {
                op = 100;
            }

            UpdateFormDisplay(BackgroundImage);
        }

        private void FormLogo_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
