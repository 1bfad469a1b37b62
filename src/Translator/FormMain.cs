/*
 * Runs a tray-resident window that turns text from its input box or from the clipboard into web
 * addresses and opens them in a configured browser. Each action fills a template from the options
 * with the text and routes the result through StartBrowserWithURL. The templates cover search,
 * translation, encyclopedia, video, audio and nine user slots. Actions are reached in three ways:
 * by buttons, by pressing Enter to repeat the last button, and by global key combinations that
 * ShortCut maps by name, through reflection, to public methods. The form starts invisible and
 * hides itself as soon as it is first shown; from then on it trades places with formShower, so
 * showing one hides the other. Settings, locale strings and a start counter are read in
 * FormMain_Load, and settings are saved on exit, on system shutdown and on every SettingsChanged
 * call.
 */
namespace Translator
{
    using global::Translator.Utils;
    using Microsoft.Win32;
    using MouseKeyboardLibrary;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using WindowsLibrary;

    /// <summary>
    /// The single instance registers itself in obj and holds the keyboard hook, the tray icon, the
    /// options object and the shower window.
    /// </summary>
    public class FormMain : Form
    {
        // Nested Types
        public enum PositionType
        {
            MOUSE,
            RIGHT,
            TOP,
            BOTTOM
        }

        // Fields
        private IContainer components;
        /// <summary>
        /// The small window shown whenever the main form is hidden; its position comes from the
        /// options at load, and its direction label always gets the same text as ButtonDirection.
        /// </summary>
        public FormShower formShower = new FormShower();
        /// <summary>
        /// Filled with the form's bounds in FormMain_Shown, just before the first hide.
        /// </summary>
        private Rectangle startRectangle = new Rectangle();
        
        /// <summary>
        /// Maps a key combination to a bound method; ShortCut clears and refills it on every key
        /// press, so changed shortcut options take effect without a restart.
        /// </summary>
        private SortedList methods = new SortedList();
        public AutostartManager autostartManager = new AutostartManager();
        /// <summary>
        /// Holds the persisted settings, split into Dynamics and DynamicsAdvanced, plus the current
        /// locale strings that every caption update reads.
        /// </summary>
        public Options options = new Options();
        
        private Button button1;
        
        #region UIFields
        private RichTextBox TextInput;
        
        private Button ButtonTranslate;
        private Button ButtonShow;
        private Button ButtonTranslateAndShow;
        
        private NotifyIcon notifyIcon1;
        private Button ButtonExit;

        private Button ButtonDirection;
        private Button ButtonHide;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem showToolStripMenuItem;
        private ToolStripMenuItem hideToolStripMenuItem;
        private Button ButtonSearchIt;
        private Button ButtonOptions;
        private Button button11;
        private Button ButtonEncyclopedia;
        private Button ButtonVideo;
        private Button ButtonAudio;
        private Button ButtonUser1;
        private Button ButtonUser2;
        private Button ButtonUser3;
        private Button ButtonUser4;
        private Button ButtonUser5;
        private Button ButtonUser9;
        private Button ButtonUser8;
        private Button ButtonUser7;
        private Button ButtonUser6;
        private Label TextEnterOperation;
        private Label TextLastOperation;
        private Button button10;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        
        private ToolStripMenuItem advSettingsToolStripMenuItem;
        private ToolStripMenuItem donateToolStripMenuItem;
        private Timer timer1;
        private Button ButtonAbout;
        #endregion

        private FormAbout formAbout;
        private FormFirstRun formFirstRun;
        /// <summary>
        /// Non-null only while ShowOptions has its modal dialog open; SettingsChanged and
        /// UpdateLocaleForOptions check it before touching the dialog.
        /// </summary>
        public FormOptions formOptions = null;
       
        /// <summary>
        /// The button that Enter in the text box repeats; ActionButtonClicked sets it, and it
        /// starts as ButtonTranslate, so it is never null after construction.
        /// </summary>
        private Button lastClickedButton;
        /// <summary>
        /// Set first thing in the constructor; ShortCut reads its type for reflection and
        /// SettingsChanged calls refresh methods through it.
        /// </summary>
        public static FormMain obj;
        // Methods
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handler names don't follow button names: ButtonTranslate goes to button2_Click_1,
        /// ButtonShow to button3_Click, ButtonUser6 to button15_Click and ButtonUser9 to
        /// button12_Click, so check the Click wiring here before editing a handler. The Opacity of
        /// 0 set here keeps the form unseen until ShowMainWindow raises it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.button1 = new System.Windows.Forms.Button();
            this.TextInput = new System.Windows.Forms.RichTextBox();
            this.ButtonTranslate = new System.Windows.Forms.Button();
            this.ButtonShow = new System.Windows.Forms.Button();
            this.ButtonTranslateAndShow = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.donateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ButtonExit = new System.Windows.Forms.Button();
            this.ButtonDirection = new System.Windows.Forms.Button();
            this.ButtonHide = new System.Windows.Forms.Button();
            this.ButtonSearchIt = new System.Windows.Forms.Button();
            this.ButtonOptions = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.ButtonEncyclopedia = new System.Windows.Forms.Button();
            this.ButtonVideo = new System.Windows.Forms.Button();
            this.ButtonAudio = new System.Windows.Forms.Button();
            this.ButtonUser1 = new System.Windows.Forms.Button();
            this.ButtonUser2 = new System.Windows.Forms.Button();
            this.ButtonUser3 = new System.Windows.Forms.Button();
            this.ButtonUser4 = new System.Windows.Forms.Button();
            this.ButtonUser5 = new System.Windows.Forms.Button();
            this.ButtonUser9 = new System.Windows.Forms.Button();
            this.ButtonUser8 = new System.Windows.Forms.Button();
            this.ButtonUser7 = new System.Windows.Forms.Button();
            this.ButtonUser6 = new System.Windows.Forms.Button();
            this.TextEnterOperation = new System.Windows.Forms.Label();
            this.TextLastOperation = new System.Windows.Forms.Label();
            this.button10 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ButtonAbout = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.DimGray;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(-467, -55);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "exit";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // TextInput
            // 
            this.TextInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.TextInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextInput.Location = new System.Drawing.Point(107, 77);
            this.TextInput.Name = "TextInput";
            this.TextInput.Size = new System.Drawing.Size(281, 81);
            this.TextInput.TabIndex = 16;
            this.TextInput.Text = "";
            this.TextInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyDown);
            // 
            // ButtonTranslate
            // 
            this.ButtonTranslate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonTranslate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonTranslate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonTranslate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonTranslate.ForeColor = System.Drawing.Color.Black;
            this.ButtonTranslate.Location = new System.Drawing.Point(10, 77);
            this.ButtonTranslate.Name = "ButtonTranslate";
            this.ButtonTranslate.Size = new System.Drawing.Size(92, 23);
            this.ButtonTranslate.TabIndex = 19;
            this.ButtonTranslate.Text = "Translate";
            this.ButtonTranslate.UseVisualStyleBackColor = false;
            this.ButtonTranslate.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // ButtonShow
            // 
            this.ButtonShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonShow.ForeColor = System.Drawing.Color.Black;
            this.ButtonShow.Location = new System.Drawing.Point(39, 106);
            this.ButtonShow.Name = "ButtonShow";
            this.ButtonShow.Size = new System.Drawing.Size(63, 23);
            this.ButtonShow.TabIndex = 20;
            this.ButtonShow.Text = "Show";
            this.ButtonShow.UseVisualStyleBackColor = false;
            this.ButtonShow.Click += new System.EventHandler(this.button3_Click);
            // 
            // ButtonTranslateAndShow
            // 
            this.ButtonTranslateAndShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonTranslateAndShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonTranslateAndShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonTranslateAndShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonTranslateAndShow.ForeColor = System.Drawing.Color.Black;
            this.ButtonTranslateAndShow.Location = new System.Drawing.Point(10, 163);
            this.ButtonTranslateAndShow.Name = "ButtonTranslateAndShow";
            this.ButtonTranslateAndShow.Size = new System.Drawing.Size(193, 23);
            this.ButtonTranslateAndShow.TabIndex = 21;
            this.ButtonTranslateAndShow.Text = "Translate and show";
            this.ButtonTranslateAndShow.UseVisualStyleBackColor = false;
            this.ButtonTranslateAndShow.Click += new System.EventHandler(this.button4_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Speed Up Surfing";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.hideToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.advSettingsToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.donateToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.ShowItemToolTips = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(122, 158);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.showToolStripMenuItem.Text = "Show";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // advSettingsToolStripMenuItem
            // 
            this.advSettingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.advSettingsToolStripMenuItem.Name = "advSettingsToolStripMenuItem";
            this.advSettingsToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.advSettingsToolStripMenuItem.Text = "Adv Settings";
            this.advSettingsToolStripMenuItem.Click += new System.EventHandler(this.advSettingsToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // donateToolStripMenuItem
            // 
            this.donateToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.donateToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.donateToolStripMenuItem.Name = "donateToolStripMenuItem";
            this.donateToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.donateToolStripMenuItem.Text = "Donate";
            this.donateToolStripMenuItem.Click += new System.EventHandler(this.donateToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // ButtonExit
            // 
            this.ButtonExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ButtonExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonExit.ForeColor = System.Drawing.Color.Black;
            this.ButtonExit.Location = new System.Drawing.Point(10, 12);
            this.ButtonExit.Name = "ButtonExit";
            this.ButtonExit.Size = new System.Drawing.Size(56, 30);
            this.ButtonExit.TabIndex = 23;
            this.ButtonExit.Text = "Exit";
            this.ButtonExit.UseVisualStyleBackColor = false;
            this.ButtonExit.Click += new System.EventHandler(this.button6_Click);
            // 
            // ButtonDirection
            // 
            this.ButtonDirection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonDirection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonDirection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonDirection.ForeColor = System.Drawing.Color.Black;
            this.ButtonDirection.Location = new System.Drawing.Point(329, 48);
            this.ButtonDirection.Name = "ButtonDirection";
            this.ButtonDirection.Size = new System.Drawing.Size(60, 23);
            this.ButtonDirection.TabIndex = 24;
            this.ButtonDirection.Text = "pl->en";
            this.ButtonDirection.UseVisualStyleBackColor = false;
            this.ButtonDirection.Click += new System.EventHandler(this.ButtonDirection_Click);
            // 
            // ButtonHide
            // 
            this.ButtonHide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ButtonHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonHide.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonHide.ForeColor = System.Drawing.Color.Black;
            this.ButtonHide.Location = new System.Drawing.Point(329, 12);
            this.ButtonHide.Name = "ButtonHide";
            this.ButtonHide.Size = new System.Drawing.Size(59, 30);
            this.ButtonHide.TabIndex = 25;
            this.ButtonHide.Text = "Hide >";
            this.ButtonHide.UseVisualStyleBackColor = false;
            this.ButtonHide.Click += new System.EventHandler(this.ButtonHide_Click);
            // 
            // ButtonSearchIt
            // 
            this.ButtonSearchIt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonSearchIt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonSearchIt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSearchIt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonSearchIt.ForeColor = System.Drawing.Color.Black;
            this.ButtonSearchIt.Location = new System.Drawing.Point(22, 135);
            this.ButtonSearchIt.Name = "ButtonSearchIt";
            this.ButtonSearchIt.Size = new System.Drawing.Size(80, 23);
            this.ButtonSearchIt.TabIndex = 27;
            this.ButtonSearchIt.Text = "Search";
            this.ButtonSearchIt.UseVisualStyleBackColor = false;
            this.ButtonSearchIt.Click += new System.EventHandler(this.button8_Click);
            // 
            // ButtonOptions
            // 
            this.ButtonOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ButtonOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonOptions.ForeColor = System.Drawing.Color.Black;
            this.ButtonOptions.Location = new System.Drawing.Point(56, 48);
            this.ButtonOptions.Name = "ButtonOptions";
            this.ButtonOptions.Size = new System.Drawing.Size(70, 23);
            this.ButtonOptions.TabIndex = 30;
            this.ButtonOptions.Text = "Options";
            this.ButtonOptions.UseVisualStyleBackColor = false;
            this.ButtonOptions.Click += new System.EventHandler(this.button10_Click);
            // 
            // button11
            // 
            this.button11.BackColor = System.Drawing.Color.Maroon;
            this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button11.Location = new System.Drawing.Point(314, 261);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(75, 23);
            this.button11.TabIndex = 31;
            this.button11.Text = "exp";
            this.button11.UseVisualStyleBackColor = false;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // ButtonEncyclopedia
            // 
            this.ButtonEncyclopedia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonEncyclopedia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonEncyclopedia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonEncyclopedia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonEncyclopedia.ForeColor = System.Drawing.Color.Black;
            this.ButtonEncyclopedia.Location = new System.Drawing.Point(132, 48);
            this.ButtonEncyclopedia.Name = "ButtonEncyclopedia";
            this.ButtonEncyclopedia.Size = new System.Drawing.Size(111, 23);
            this.ButtonEncyclopedia.TabIndex = 32;
            this.ButtonEncyclopedia.Text = "Encyclopedia";
            this.ButtonEncyclopedia.UseVisualStyleBackColor = false;
            this.ButtonEncyclopedia.Click += new System.EventHandler(this.button2_Click_2);
            // 
            // ButtonVideo
            // 
            this.ButtonVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonVideo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonVideo.ForeColor = System.Drawing.Color.Black;
            this.ButtonVideo.Location = new System.Drawing.Point(249, 48);
            this.ButtonVideo.Name = "ButtonVideo";
            this.ButtonVideo.Size = new System.Drawing.Size(74, 23);
            this.ButtonVideo.TabIndex = 33;
            this.ButtonVideo.Text = "Video";
            this.ButtonVideo.UseVisualStyleBackColor = false;
            this.ButtonVideo.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // ButtonAudio
            // 
            this.ButtonAudio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonAudio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonAudio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonAudio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonAudio.ForeColor = System.Drawing.Color.Black;
            this.ButtonAudio.Location = new System.Drawing.Point(209, 163);
            this.ButtonAudio.Name = "ButtonAudio";
            this.ButtonAudio.Size = new System.Drawing.Size(78, 23);
            this.ButtonAudio.TabIndex = 34;
            this.ButtonAudio.Text = "Audio";
            this.ButtonAudio.UseVisualStyleBackColor = false;
            this.ButtonAudio.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // ButtonUser1
            // 
            this.ButtonUser1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonUser1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonUser1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonUser1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonUser1.ForeColor = System.Drawing.Color.Black;
            this.ButtonUser1.Location = new System.Drawing.Point(10, 192);
            this.ButtonUser1.Name = "ButtonUser1";
            this.ButtonUser1.Size = new System.Drawing.Size(96, 23);
            this.ButtonUser1.TabIndex = 35;
            this.ButtonUser1.Text = "User1";
            this.ButtonUser1.UseVisualStyleBackColor = false;
            this.ButtonUser1.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // ButtonUser2
            // 
            this.ButtonUser2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonUser2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonUser2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonUser2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonUser2.ForeColor = System.Drawing.Color.Black;
            this.ButtonUser2.Location = new System.Drawing.Point(112, 193);
            this.ButtonUser2.Name = "ButtonUser2";
            this.ButtonUser2.Size = new System.Drawing.Size(62, 23);
            this.ButtonUser2.TabIndex = 36;
            this.ButtonUser2.Text = "User2";
            this.ButtonUser2.UseVisualStyleBackColor = false;
            this.ButtonUser2.Click += new System.EventHandler(this.button6_Click_1);
            // 
            // ButtonUser3
            // 
            this.ButtonUser3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonUser3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonUser3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonUser3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonUser3.ForeColor = System.Drawing.Color.Black;
            this.ButtonUser3.Location = new System.Drawing.Point(180, 192);
            this.ButtonUser3.Name = "ButtonUser3";
            this.ButtonUser3.Size = new System.Drawing.Size(63, 23);
            this.ButtonUser3.TabIndex = 37;
            this.ButtonUser3.Text = "User3";
            this.ButtonUser3.UseVisualStyleBackColor = false;
            this.ButtonUser3.Click += new System.EventHandler(this.button7_Click);
            // 
            // ButtonUser4
            // 
            this.ButtonUser4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonUser4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonUser4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonUser4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonUser4.ForeColor = System.Drawing.Color.Black;
            this.ButtonUser4.Location = new System.Drawing.Point(249, 192);
            this.ButtonUser4.Name = "ButtonUser4";
            this.ButtonUser4.Size = new System.Drawing.Size(56, 23);
            this.ButtonUser4.TabIndex = 38;
            this.ButtonUser4.Text = "User4";
            this.ButtonUser4.UseVisualStyleBackColor = false;
            this.ButtonUser4.Click += new System.EventHandler(this.button8_Click_1);
            // 
            // ButtonUser5
            // 
            this.ButtonUser5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonUser5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonUser5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonUser5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonUser5.ForeColor = System.Drawing.Color.Black;
            this.ButtonUser5.Location = new System.Drawing.Point(311, 192);
            this.ButtonUser5.Name = "ButtonUser5";
            this.ButtonUser5.Size = new System.Drawing.Size(57, 23);
            this.ButtonUser5.TabIndex = 39;
            this.ButtonUser5.Text = "User5";
            this.ButtonUser5.UseVisualStyleBackColor = false;
            this.ButtonUser5.Click += new System.EventHandler(this.button9_Click_1);
            // 
            // ButtonUser9
            // 
            this.ButtonUser9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonUser9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonUser9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonUser9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonUser9.ForeColor = System.Drawing.Color.Black;
            this.ButtonUser9.Location = new System.Drawing.Point(276, 221);
            this.ButtonUser9.Name = "ButtonUser9";
            this.ButtonUser9.Size = new System.Drawing.Size(110, 23);
            this.ButtonUser9.TabIndex = 43;
            this.ButtonUser9.Text = "User9";
            this.ButtonUser9.UseVisualStyleBackColor = false;
            this.ButtonUser9.Click += new System.EventHandler(this.button12_Click);
            // 
            // ButtonUser8
            // 
            this.ButtonUser8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonUser8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonUser8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonUser8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonUser8.ForeColor = System.Drawing.Color.Black;
            this.ButtonUser8.Location = new System.Drawing.Point(195, 221);
            this.ButtonUser8.Name = "ButtonUser8";
            this.ButtonUser8.Size = new System.Drawing.Size(75, 23);
            this.ButtonUser8.TabIndex = 42;
            this.ButtonUser8.Text = "User8";
            this.ButtonUser8.UseVisualStyleBackColor = false;
            this.ButtonUser8.Click += new System.EventHandler(this.button13_Click);
            // 
            // ButtonUser7
            // 
            this.ButtonUser7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonUser7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonUser7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonUser7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonUser7.ForeColor = System.Drawing.Color.Black;
            this.ButtonUser7.Location = new System.Drawing.Point(86, 221);
            this.ButtonUser7.Name = "ButtonUser7";
            this.ButtonUser7.Size = new System.Drawing.Size(103, 23);
            this.ButtonUser7.TabIndex = 41;
            this.ButtonUser7.Text = "User7";
            this.ButtonUser7.UseVisualStyleBackColor = false;
            this.ButtonUser7.Click += new System.EventHandler(this.button14_Click);
            // 
            // ButtonUser6
            // 
            this.ButtonUser6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.ButtonUser6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonUser6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonUser6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonUser6.ForeColor = System.Drawing.Color.Black;
            this.ButtonUser6.Location = new System.Drawing.Point(10, 221);
            this.ButtonUser6.Name = "ButtonUser6";
            this.ButtonUser6.Size = new System.Drawing.Size(70, 23);
            this.ButtonUser6.TabIndex = 40;
            this.ButtonUser6.Text = "User6";
            this.ButtonUser6.UseVisualStyleBackColor = false;
            this.ButtonUser6.Click += new System.EventHandler(this.button15_Click);
            // 
            // TextEnterOperation
            // 
            this.TextEnterOperation.AutoSize = true;
            this.TextEnterOperation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.TextEnterOperation.Location = new System.Drawing.Point(128, 21);
            this.TextEnterOperation.Name = "TextEnterOperation";
            this.TextEnterOperation.Size = new System.Drawing.Size(82, 13);
            this.TextEnterOperation.TabIndex = 44;
            this.TextEnterOperation.Text = "Enter operation:";
            // 
            // TextLastOperation
            // 
            this.TextLastOperation.AutoSize = true;
            this.TextLastOperation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TextLastOperation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.TextLastOperation.Location = new System.Drawing.Point(211, 21);
            this.TextLastOperation.Name = "TextLastOperation";
            this.TextLastOperation.Size = new System.Drawing.Size(11, 13);
            this.TextLastOperation.TabIndex = 45;
            this.TextLastOperation.Text = "-";
            // 
            // button10
            // 
            this.button10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.button10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button10.ForeColor = System.Drawing.Color.Black;
            this.button10.Location = new System.Drawing.Point(10, 48);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(40, 23);
            this.button10.TabIndex = 46;
            this.button10.Text = "Adv";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.Click += new System.EventHandler(this.button10_Click_1);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            // 
            // ButtonAbout
            // 
            this.ButtonAbout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ButtonAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButtonAbout.ForeColor = System.Drawing.Color.Black;
            this.ButtonAbout.Location = new System.Drawing.Point(293, 163);
            this.ButtonAbout.Name = "ButtonAbout";
            this.ButtonAbout.Size = new System.Drawing.Size(96, 23);
            this.ButtonAbout.TabIndex = 47;
            this.ButtonAbout.Text = "About";
            this.ButtonAbout.UseVisualStyleBackColor = false;
            this.ButtonAbout.Click += new System.EventHandler(this.ButtonAbout_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(400, 253);
            this.Controls.Add(this.ButtonAbout);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.ButtonUser9);
            this.Controls.Add(this.ButtonUser8);
            this.Controls.Add(this.TextLastOperation);
            this.Controls.Add(this.ButtonUser7);
            this.Controls.Add(this.TextEnterOperation);
            this.Controls.Add(this.ButtonUser6);
            this.Controls.Add(this.ButtonUser5);
            this.Controls.Add(this.ButtonUser4);
            this.Controls.Add(this.ButtonUser3);
            this.Controls.Add(this.ButtonUser2);
            this.Controls.Add(this.ButtonUser1);
            this.Controls.Add(this.ButtonVideo);
            this.Controls.Add(this.ButtonEncyclopedia);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ButtonOptions);
            this.Controls.Add(this.ButtonAudio);
            this.Controls.Add(this.ButtonExit);
            this.Controls.Add(this.ButtonHide);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.ButtonTranslateAndShow);
            this.Controls.Add(this.ButtonSearchIt);
            this.Controls.Add(this.TextInput);
            this.Controls.Add(this.ButtonTranslate);
            this.Controls.Add(this.ButtonShow);
            this.Controls.Add(this.ButtonDirection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Speed Up Surfing_";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.Click += new System.EventHandler(this.FormMain_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {

                // If the settings file can't be loaded, the shower position is reset, so the
                // shower has its default position before UpdatePosition applies it.
                bool fileLoaded = options.LoadSettingsFromXml();

                if (!fileLoaded)
                {
                    options.ResetShowerPosition();
                }

                formShower.UpdatePosition();

                UpdateAdvancedView();
                UpdateLocale();
                UpdateCaptions();

                // The counter file records how many times the program has started. A missing or
                // empty file counts as a first run: it is written as "1" and the first-run dialog
                // is shown modally. Otherwise the count is incremented, checked and written back.
                if (!File.Exists(options.GetFullCounterFileName()))
                {
                    FileInfo info = new FileInfo(options.GetFullCounterFileName());
                    // On a first run the counter's folder may not exist yet, so it is created
                    // before the file.
                    Directory.CreateDirectory(info.Directory.FullName);
                    File.Create(options.GetFullCounterFileName()).Close();
                    File.WriteAllText(options.GetFullCounterFileName(), "1");

                    if (formFirstRun != null)
                    {
                        formFirstRun.Close();
                    }
                    formFirstRun = new FormFirstRun();
                    formFirstRun.ShowDialog();
                    formFirstRun = null;
                }
                else
                {
                    string file = File.ReadAllText(options.GetFullCounterFileName());
                    if (file == "")
                    {
                        File.WriteAllText(options.GetFullCounterFileName(), "1");

                        if (formFirstRun != null)
                        {
                            formFirstRun.Close();
                        }
                        formFirstRun = new FormFirstRun();
                        formFirstRun.ShowDialog();
                        formFirstRun = null;
                    }
                    else
                    {
                        // int.Parse throws on non-numeric contents; the catch below then shows the
                        // message and the counter is not rewritten. Example: "49" becomes 50,
                        // which brings up the donation dialog before "50" is saved.
                        int startCount = int.Parse(file);
                        startCount++;
                        CheckNumberOfRunning(startCount);
                        File.WriteAllText(options.GetFullCounterFileName(), startCount.ToString());
                    }
                }  
                    
            }
            catch (Exception exc)
            {
                // A failure in any load step, whether settings, locale or counter, lands here and
                // skips every step after it.
                FormInfo.ShowDialog(exc.Message);
            }
        }

        public FormMain()
        {
            // This has to come before InitializeComponent and the hook start, because ShortCut and
            // SettingsChanged reach the form through this static field.
            FormMain.obj = this;
            // The application culture and the input language are set to pl-PL whatever the system
            // setting is.
            Application.CurrentCulture = new CultureInfo("pl-PL");

            
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(new CultureInfo("pl-PL"));
            
            InitializeComponent();

            // The hook starts only after InitializeComponent, because its handler can invoke
            // methods that read controls such as TextInput.
            keyboardHook = new KeyboardHook();
            keyboardHook.KeyDown += new KeyEventHandler(this.keyboardHook_KeyDown);
            keyboardHook.Start();
            this.Text = "Speed Up Surfing";
            // Gives Enter in the text box a default action before any button has been clicked.
            lastClickedButton = ButtonTranslate;
            UpdateLastButtonCaption();
        }

        private void UpdateLastButtonCaption()
        {
            if (lastClickedButton != null)
            {
                TextLastOperation.Text = lastClickedButton.Text;
            }
        }


        /// <summary>
        /// Passes the current StartWithSystem option and the application name to the autostart
        /// manager; call it after that option changes.
        /// </summary>
        public void AutostartValueChanged()
        {
            autostartManager.RunStartup(options.Dynamics.StartWithSystem, Options.Constants.FullAppName);
        }

        /// <summary>
        /// Records the clicked button so Enter repeats it, shows its caption as the last operation
        /// and, when HideAfterAnyAction is on, hides the window.
        /// </summary>
        private void ActionButtonClicked(Button button)
        {
            lastClickedButton = button;
            UpdateLastButtonCaption();
            if (options.Dynamics.HideAfterAnyAction)
            {
                HideMainWindow();
            }
        }

        /// <summary>
        /// Each language caption may contain "[DEFAULT]", which is replaced by the language code.
        /// Example: captions "[DEFAULT]" with languages "pl" and "en" give "pl-&gt;en" when the
        /// direction is NORMAL and "en-&gt;pl" for any other direction. The same text is written to
        /// the shower.
        /// </summary>
        public void UpdateDirectionCaption()
        {
            string caption = "";
            if (options.Dynamics.Direction == Translate.Translator.TranslateDirection.NORMAL)
            {
                caption = options.Dynamics.FirstLanguageCaption.Replace("[DEFAULT]", options.Dynamics.FirstLanguage) 
                    + "->" + options.Dynamics.SecondLanguageCaption.Replace("[DEFAULT]", options.Dynamics.SecondLanguage);
            }
            else
            {
                caption = options.Dynamics.SecondLanguageCaption.Replace("[DEFAULT]", options.Dynamics.SecondLanguage)
                    + "->" + options.Dynamics.FirstLanguageCaption.Replace("[DEFAULT]", options.Dynamics.FirstLanguage);
            }
            
            ButtonDirection.Text = caption;
            formShower.TextDirection.Text = caption;
        }

        /// <summary>
        /// Takes the nine user captions from DynamicsAdvanced and then refreshes the direction
        /// caption.
        /// </summary>
        public void UpdateCaptions()
        {
            ButtonUser1.Text = options.DynamicsAdvanced.User1Caption;
            ButtonUser2.Text = options.DynamicsAdvanced.User2Caption;
            ButtonUser3.Text = options.DynamicsAdvanced.User3Caption;
            ButtonUser4.Text = options.DynamicsAdvanced.User4Caption;
            ButtonUser5.Text = options.DynamicsAdvanced.User5Caption;
            ButtonUser6.Text = options.DynamicsAdvanced.User6Caption;
            ButtonUser7.Text = options.DynamicsAdvanced.User7Caption;
            ButtonUser8.Text = options.DynamicsAdvanced.User8Caption;
            ButtonUser9.Text = options.DynamicsAdvanced.User9Caption;
            UpdateDirectionCaption();
        }

        public void UpdateLocale()
        {
            // The path is the locale directory + InterfaceLanguage + ".suslocale", so "en" gives
            // "<locale dir>en.suslocale". GetFullLocaleDirectory must therefore end with a path
            // separator.
            string fullpath = options.GetFullLocaleDirectory()+ options.Dynamics.InterfaceLanguage + ".suslocale";
            options.LoadLocaleFromXml(fullpath);

            ButtonExit.Text = options.locale.Exit;
            // The localized Hide text keeps the " >" suffix from the designer caption.
            ButtonHide.Text = options.locale.Hide + " >";
            ButtonOptions.Text = options.locale.Options;
            ButtonSearchIt.Text = options.locale.Search;
            ButtonShow.Text = options.locale.Show;
            ButtonEncyclopedia.Text = options.locale.Encyclopedia;
            ButtonVideo.Text = options.locale.Video;
            ButtonAudio.Text = options.locale.Audio;
            ButtonAbout.Text = options.locale.About_button;

            ButtonTranslate.Text = options.locale.Translate;
            ButtonTranslateAndShow.Text = options.locale.TranslateAndShow;
            TextEnterOperation.Text = options.locale.EnterOperation;
            UpdateLocaleForOptions();       
        }

        /// <summary>
        /// Acts only while the options dialog is open; ShowOptions calls it right after creating
        /// the dialog.
        /// </summary>
        private void UpdateLocaleForOptions()
        {
            if (formOptions != null)
            {
                formOptions.ItemDonate.Text = options.locale.Donate;
                formOptions.ItemInfo.Text = options.locale.About_button;
                formOptions.ItemLoadSettings.Text = options.locale.LoadSettings;
                formOptions.ItemOptions.Text = options.locale.OptionsMenu;
                formOptions.ItemSetDefaultBrowser.Text = options.locale.SetDefaultBrowserPath;
                formOptions.ItemSetDefaultSettings.Text = options.locale.SetDefaultSettings;
                formOptions.ItemAddLanguage.Text = options.locale.AddLanguage;
                formOptions.ItemSaveSettings.Text = options.locale.SaveSettings;
            }

        }

        /// <summary>
        /// Acts only while an About dialog exists; ShowAbout calls it before showing the dialog.
        /// </summary>
        private void UpdateLocaleForInfo()
        {
            if (formAbout  != null)
            {
                formAbout.TextContact.Text = options.locale.ContactInAboutForm;
                formAbout.TextDonate.Text = options.locale.DonateInAboutForm;
                formAbout.TextLicence.Text = options.locale.LicenceInAboutForm;
                formAbout.TextUpdate.Text = options.locale.UpdateInAboutForm;
                formAbout.TextVideoTutorial.Text = options.locale.VideoTutorialInAboutForm;
            }

        }

        private KeyboardHook keyboardHook;

        /// <summary>
        /// Each entry binds an option's key value to a public method of this class, found by name.
        /// Keys values combine the key and its modifiers, so Ctrl+T is looked up as Keys.T |
        /// Keys.Control. If two options hold the same combination, the later assignment replaces
        /// the earlier one, so the user slots win over the standard actions. Returns true only when
        /// an entry is found and invoked.
        /// </summary>
        private bool ShortCut(Keys key, Keys modiffers)
        {
            
            methods.Clear();

            Type _type = obj.GetType();

            methods[options.Dynamics.SearchClipboard] = new Method(_type.GetMethod("SearchClipboardInGoogle"), this);
            methods[options.Dynamics.ShowClipboard] = new Method(_type.GetMethod("ShowClipboardInBrowser"), this);
            methods[options.Dynamics.TranslateClipboard] = new Method(_type.GetMethod("TranslateClipboardByBrwser"), this);
            methods[options.Dynamics.SearchInEncyclopediaTextFromClipboar] = new Method(_type.GetMethod("ShowClipboardInEncyclopedia"), this);
            methods[options.Dynamics.ShowVideoFromClipboard] = new Method(_type.GetMethod("SearchVideoClipboardInBrowser"), this);
            methods[options.Dynamics.SearchAudioFromClipboard] = new Method(_type.GetMethod("SearchClipboardAudioInBrowser"), this);
            methods[options.Dynamics.ShowHideProgram] = new Method(_type.GetMethod("InvertVisible"), this);
            methods[options.Dynamics.InvertTranslateDirection] = new Method(_type.GetMethod("InvertTranslationDirectiory"), this);
            methods[options.DynamicsAdvanced.User1ClipboardKey] = new Method(_type.GetMethod("User1Clip"), this);
            methods[options.DynamicsAdvanced.User2ClipboardKey] = new Method(_type.GetMethod("User2Clip"), this);
            methods[options.DynamicsAdvanced.User3ClipboardKey] = new Method(_type.GetMethod("User3Clip"), this);
            methods[options.DynamicsAdvanced.User4ClipboardKey] = new Method(_type.GetMethod("User4Clip"), this);
            methods[options.DynamicsAdvanced.User5ClipboardKey] = new Method(_type.GetMethod("User5Clip"), this);
            methods[options.DynamicsAdvanced.User6ClipboardKey] = new Method(_type.GetMethod("User6Clip"), this);
            methods[options.DynamicsAdvanced.User7ClipboardKey] = new Method(_type.GetMethod("User7Clip"), this);
            methods[options.DynamicsAdvanced.User8ClipboardKey] = new Method(_type.GetMethod("User8Clip"), this);
            methods[options.DynamicsAdvanced.User9ClipboardKey] = new Method(_type.GetMethod("User9Clip"), this);

            // For a combination with no entry, the SortedList indexer returns null, which is the
            // "no shortcut" case.
            Method _method = (Method)methods[key | modiffers];
            if ( _method != null )
            {
                _method.Invoke();
                return true;
            }

            return false;
        }

        /// <summary>
        /// e.Handled is set only for matched combinations; this handler leaves every other key as
        /// it is.
        /// </summary>
        private void keyboardHook_KeyDown(object sender, KeyEventArgs e)
        {
            if (ShortCut(e.KeyCode, Control.ModifierKeys))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// The steps run in this order: an optional hide, then WebUtils.WebArgs2Url on the address,
        /// then replacing "[ADRESS]" in Browser_Arguments with the result, then starting the
        /// configured browser executable with those arguments and bringing its main window to the
        /// front.
        /// </summary>
        private void StartBrowserWithURL(string URL)
        {
            if (options.Dynamics.HideAfterAnyAction)
            {
                HideMainWindow();
            }

            URL = WebUtils.WebArgs2Url(URL);
            string arguments = options.Dynamics.Browser_Arguments.Replace("[ADRESS]", URL);
            Process process = Process.Start(options.Dynamics.WebBrowser, arguments);
            WindowsLibraryFunctions.WindowToTop(process.MainWindowHandle);
        }

        public void ShowInBrowser()
        {
            ShowTextInBrowser(TextInput.Text);
        }

        public void ShowClipboardInBrowser()
        {
            ShowTextInBrowser(GetClipboardText());
        }

        /// <summary>
        /// string.Replace fills every "[TEXT]" in the template with the raw text before
        /// StartBrowserWithURL processes the address.
        /// </summary>
        public void ShowTextInBrowser(string text)
        {
            string URL = options.Dynamics.Show_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }

        /// <summary>
        /// The language tokens are filled after the text. The two conditions below are
        /// complementary, so exactly one replacement runs. Example: a template holding "[FIRST
        /// LANG]|[SECOND LANG]" with languages pl and en yields "pl|en" for any direction other
        /// than INVERS and "en|pl" for INVERS.
        /// </summary>
        public void TranslateByBrwser(string text)
        {
            string URL = options.Dynamics.Translate_Action_Adress.Replace("[TEXT]", text);

            if (options.Dynamics.Direction != Translate.Translator.TranslateDirection.INVERS)
            {
                URL = URL.Replace("[FIRST LANG]", options.Dynamics.FirstLanguage).Replace("[SECOND LANG]", options.Dynamics.SecondLanguage);
            }

            if (options.Dynamics.Direction == Translate.Translator.TranslateDirection.INVERS)
            {
                URL = URL.Replace("[FIRST LANG]", options.Dynamics.SecondLanguage).Replace("[SECOND LANG]", options.Dynamics.FirstLanguage);
            }
            StartBrowserWithURL(URL);
        }

        public void TranslateByBrwser()
        {
            TranslateByBrwser(TextInput.Text);
        }

           public void TranslateClipboardByBrwser()
        {
            TranslateByBrwser(GetClipboardText());
        }

        public void SearchTextInBrowser(string text)
        {
            string URL = options.Dynamics.Search_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }

        public void SearchAudioInBrowser(string text)
        {
            string URL = options.Dynamics.Audio_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }

        public void SearchClipboardAudioInBrowser()
        {
            SearchAudioInBrowser(GetClipboardText());
        }
      

        public void ShowInEncyclopedia(string text)
        {
            string URL = options.Dynamics.Encyclopedia_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }

        public void ShowClipboardInEncyclopedia()
        {
            ShowInEncyclopedia(GetClipboardText());
        }

        public void SearchVideoInBrowser(string text)
        {
            string URL = options.Dynamics.Video_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }

        public void SearchVideoClipboardInBrowser()
        {
            SearchVideoInBrowser(GetClipboardText());
        }

        /// <summary>
        /// User1ForText to User9ForText each use their own DynamicsAdvanced template; unlike
        /// translation, they fill only "[TEXT]".
        /// </summary>
        public void User1ForText(string text)
        {
            string URL = options.DynamicsAdvanced.User1_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }

        public void User2ForText(string text)
        {
            string URL = options.DynamicsAdvanced.User2_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }

        public void User3ForText(string text)
        {
            string URL = options.DynamicsAdvanced.User3_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }

        public void User4ForText(string text)
        {
            string URL = options.DynamicsAdvanced.User4_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }

        public void User5ForText(string text)
        {
            string URL = options.DynamicsAdvanced.User5_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }

        public void User6ForText(string text)
        {
            string URL = options.DynamicsAdvanced.User6_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }

        public void User7ForText(string text)
        {
            string URL = options.DynamicsAdvanced.User7_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }

        public void User8ForText(string text)
        {
            string URL = options.DynamicsAdvanced.User8_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }

        public void User9ForText(string text)
        {
            string URL = options.DynamicsAdvanced.User9_Action_Adress.Replace("[TEXT]", text);
            StartBrowserWithURL(URL);
        }


        /// <summary>
        /// When the clipboard holds no text (it is empty or holds other data), the literal "empty
        /// clipboard" is returned and sent on as the query text.
        /// </summary>
        private string GetClipboardText()
        {
            if (Clipboard.ContainsText())
            {
                return Clipboard.GetText();
            }
            else
            {
                return "empty clipboard";
            }
        }

        /// <summary>
        /// User1 to User9 read the input box; the Clip versions below read the clipboard, and those
        /// are the ones ShortCut binds to keys.
        /// </summary>
        public void User1()
        {
            User1ForText(TextInput.Text);
        }

        public void User2()
        {
            User2ForText(TextInput.Text);
        }

        public void User3()
        {
            User3ForText(TextInput.Text);
        }

        public void User4()
        {
            User4ForText(TextInput.Text);
        }

        public void User5()
        {
            User5ForText(TextInput.Text);
        }

        public void User6()
        {
            User6ForText(TextInput.Text);
        }

        public void User7()
        {
            User7ForText(TextInput.Text);
        }

        public void User8()
        {
            User8ForText(TextInput.Text);
        }

        public void User9()
        {
            User9ForText(TextInput.Text);
        }

        public void User1Clip()
        {
            User1ForText(GetClipboardText());
        }

        public void User2Clip()
        {
            User2ForText(GetClipboardText());
        }

        public void User3Clip()
        {
            User3ForText(GetClipboardText());
        }

        public void User4Clip()
        {
            User4ForText(GetClipboardText());
        }

        public void User5Clip()
        {
            User5ForText(GetClipboardText());
        }

        public void User6Clip()
        {
            User6ForText(GetClipboardText());
        }

        public void User7Clip()
        {
            User7ForText(GetClipboardText());
        }

        public void User8Clip()
        {
            User8ForText(GetClipboardText());
        }

        public void User9Clip()
        {
            User9ForText(GetClipboardText());
        }


        /// <summary>
        /// Bound to the SearchClipboard shortcut; it uses the general search template.
        /// </summary>
        public void SearchClipboardInGoogle()
        {
            SearchTextInBrowser(GetClipboardText());
        }

        /// <summary>
        /// Does the same as SearchVideoClipboardInBrowser; ShortCut binds that one, not this one.
        /// </summary>
        public void SearchVideo()
        {
            SearchVideoInBrowser(GetClipboardText());
        }

        
        /// <summary>
        /// Enter replays the last action through PerformClick, so the same handler runs on the
        /// current text and records the button again.
        /// </summary>
        private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lastClickedButton.PerformClick();
                // Enter only repeats the action; it puts no line break in the text.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// The shower and the main form are never shown together: ShowMainWindow hides the shower,
        /// and HideMainWindow shows it again.
        /// </summary>
        public void ShowMainWindow()
        {
            formShower.Hide();      
            Show();
            // Selecting the whole text lets typing replace the previous query at once.
            TextInput.SelectAll();
            TextInput.Focus();
            WindowState = FormWindowState.Normal;
            WindowsLibraryFunctions.WindowToTop(this.Handle);

            // The designer leaves Opacity at 0; raising it here is what first makes the form
            // visible.
            Opacity = 100;
        }

        /// <summary>
        /// The shower stays visible as the way back, alongside the tray icon.
        /// </summary>
        public void HideMainWindow()
        {
            this.Hide();
            formShower.Show();
        }

        /// <summary>
        /// On first show the bounds are recorded and the form hides at once, so startup leaves only
        /// the shower visible.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            startRectangle.X = this.Left;
            startRectangle.Y = this.Top;
            startRectangle.Width = this.Width;
            startRectangle.Height = this.Height;

            HideMainWindow();
        }

        /// <summary>
        /// Close raises FormClosing with a user reason, which the closing handler turns into a
        /// hide.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The ShowHideProgram shortcut and a left click on the tray icon both call this toggle.
        /// </summary>
        public void InvertVisible()
        {
            if (!this.Visible)
            {
                ShowMainWindow();
                WindowState = FormWindowState.Normal;
            }
            else
            {
                HideMainWindow();
            }
        }

        /// <summary>
        /// Only the left button toggles; the right button is left to the context menu attached to
        /// the icon.
        /// </summary>
        private void notifyIcon1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                InvertVisible();
            }
        }

        /// <summary>
        /// Application.Exit raises FormClosing with ApplicationExitCall, which saves the settings
        /// again, so they are saved twice on exit. The tray icon is hidden first: under Mono a
        /// still visible icon keeps the process running after Application.Run returns.
        /// </summary>
        public void SaveAndClose()
        {
            options.SaveSettingsToXml();
            notifyIcon1.Visible = false;
            Application.Exit();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        /// <summary>
        /// Only a system shutdown or Application.Exit (from SaveAndClose) lets the form close,
        /// after saving. Every other reason, such as the title-bar close button, hides the window
        /// and cancels the close.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ( (e.CloseReason == System.Windows.Forms.CloseReason.WindowsShutDown) || 
             (e.CloseReason == System.Windows.Forms.CloseReason.ApplicationExitCall)
            )
            {
                options.SaveSettingsToXml();
            }
            else
            {
                HideMainWindow();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Minimizing is turned into a hide, which leaves the shower visible.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                HideMainWindow();
            }
        }


        private void button2_Click_1(object sender, EventArgs e)
        {
            TranslateByBrwser();
            ActionButtonClicked((Button)sender);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            ShowInBrowser();
            ActionButtonClicked((Button)sender);
        }

        /// <summary>
        /// Makes two browser launches with the input text, show first and then translate. With
        /// HideAfterAnyAction on, the first launch has already hidden the window.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            ShowInBrowser();
            TranslateByBrwser();
            ActionButtonClicked((Button)sender);
        }

        /// <summary>
        /// The same two launches as button4_Click, in the opposite order.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            TranslateByBrwser();
            ShowInBrowser();
            ActionButtonClicked((Button)sender);
        }


        /// <summary>
        /// Any direction that isn't NORMAL becomes NORMAL, so the toggle always lands on one of the
        /// two values. Focus goes back to the input box, so typing can continue after a click on
        /// ButtonDirection.
        /// </summary>
        public void InvertTranslationDirectiory()
        {
            if (options.Dynamics.Direction == Translate.Translator.TranslateDirection.NORMAL)
            {
                options.Dynamics.Direction = Translate.Translator.TranslateDirection.INVERS;
            }
            else
            {
                options.Dynamics.Direction = Translate.Translator.TranslateDirection.NORMAL;
            }
            UpdateDirectionCaption();
            TextInput.Focus();
        }

        private void ButtonDirection_Click(object sender, EventArgs e)
        {
            InvertTranslationDirectiory();
        }

        private void FormMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A mouse press on the form's background hides it.
        /// </summary>
        private void FormMain_MouseDown(object sender, MouseEventArgs e)
        {
            HideMainWindow();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMainWindow();
        }

        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HideMainWindow();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            SearchTextInBrowser(TextInput.Text);
            ActionButtonClicked((Button)sender);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            SearchClipboardInGoogle();
        }

        /// <summary>
        /// The property grid edits the passed settings object in place. The dialog is modal, and
        /// formOptions is cleared once it closes.
        /// </summary>
        private void ShowOptions(object selectedOptions)
        {
            formOptions = new FormOptions();
            formOptions.propertyGrid1.SelectedObject = selectedOptions;
            UpdateLocaleForOptions();
            formOptions.ShowDialog();
            formOptions = null;
        }

        private void button10_Click(object sender, EventArgs e)
        {
            ShowOptions(options.Dynamics);
        }

        /// <summary>
        /// The comparisons are exact, so the donation dialog appears only on the 50th and 150th
        /// start, each time with its own message.
        /// </summary>
        private void CheckNumberOfRunning(int count)
        {
            if (count == 50)
            {
                FormDonate formDonate = new FormDonate();
                formDonate.ShowDialog(options.locale.DonateForm50);
            }

            if (count == 150)
            {
                FormDonate formDonate = new FormDonate();
                formDonate.ShowDialog(options.locale.DonateForm150);
            }
        }

        private void button11_Click(object sender, EventArgs e)
        {
            options.SaveLocaleToXml("c:\\locale.xml");
        }

        /// <summary>
        /// Resets both settings groups, then saves and refreshes every view, then resets the shower
        /// position. That last reset comes after the save inside SettingsChanged, so a later save,
        /// such as the one on exit, writes it.
        /// </summary>
        public void SetDefaultSettings()
        {
            options.Dynamics.Initialize();
            options.DynamicsAdvanced.Initialize();
            SettingsChanged(true, true, true, true);
            options.ResetShowerPosition();
        }

        /// <summary>
        /// Only ButtonUser1 to ButtonUser5 are toggled here; the form height is 277 when advanced
        /// commands are shown and 220 when they are not.
        /// </summary>
        public void UpdateAdvancedView()
        {
            ButtonUser1.Visible = options.DynamicsAdvanced.ShowAdvancedCommands;
            ButtonUser2.Visible = options.DynamicsAdvanced.ShowAdvancedCommands;
            ButtonUser3.Visible = options.DynamicsAdvanced.ShowAdvancedCommands;
            ButtonUser4.Visible = options.DynamicsAdvanced.ShowAdvancedCommands;
            ButtonUser5.Visible = options.DynamicsAdvanced.ShowAdvancedCommands;

            if (options.DynamicsAdvanced.ShowAdvancedCommands)
            {
                this.Height = 277;
            }
            else
            {
                this.Height = 220;
            }
        }

        /// <summary>
        /// Saves first, then runs the selected refreshes. An open options dialog has its property
        /// grid refreshed so it shows the current values.
        /// </summary>
        public void SettingsChanged(bool updateLocales, bool updateAdvancetView, bool updateCaptions, bool updateTranslateDirection )
        {
            options.SaveSettingsToXml();
            if (updateAdvancetView)
            {
                UpdateAdvancedView();
            }
            
            if (updateLocales)
            {
                FormMain.obj.UpdateLocale();
            }

            if (updateCaptions)
            {
                FormMain.obj.UpdateCaptions();
            }

            if (updateTranslateDirection)
            {
                FormMain.obj.UpdateDirectionCaption();
            }

            if (formOptions != null)
            {
                formOptions.propertyGrid1.Refresh();
            }
      
        }

        private void button2_Click(object sender, EventArgs e)
        {
            FormLogo formLogo = new FormLogo();
            formLogo.Show();
        }

        private void button2_Click_2(object sender, EventArgs e)
        {
            ShowInEncyclopedia(TextInput.Text);
            ActionButtonClicked((Button)sender);
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            SearchAudioInBrowser(TextInput.Text);
            ActionButtonClicked((Button)sender);
        }

        /// <summary>
        /// Each ButtonUser handler runs the matching User method on the input text and then records
        /// the button through ActionButtonClicked.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {
            User1();
            ActionButtonClicked((Button)sender);
        }

        private void button6_Click_1(object sender, EventArgs e)
        {
            User2();
            ActionButtonClicked((Button)sender);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            User3();
            ActionButtonClicked((Button)sender);
        }

        private void button8_Click_1(object sender, EventArgs e)
        {
            User4();
            ActionButtonClicked((Button)sender);
        }

        private void button9_Click_1(object sender, EventArgs e)
        {
             User5();
            ActionButtonClicked((Button)sender);
        }

        private void button15_Click(object sender, EventArgs e)
        {
            User6();
            ActionButtonClicked((Button)sender);
        }

        private void button14_Click(object sender, EventArgs e)
        {
            User7();
            ActionButtonClicked((Button)sender);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            User8();
            ActionButtonClicked((Button)sender);
        }

        private void button12_Click(object sender, EventArgs e)
        {
            User9();
            ActionButtonClicked((Button)sender);
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            SearchVideoInBrowser(TextInput.Text);
            ActionButtonClicked((Button)sender);
        }

        private void button10_Click_1(object sender, EventArgs e)
        {
            ShowOptions(options.DynamicsAdvanced);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

        /// <summary>
        /// Any existing About dialog is closed before a new one is made. Its labels are localized
        /// before ShowDialog, because that call blocks until the dialog closes.
        /// </summary>
        public void ShowAbout()
        {
            if (formAbout != null)
            {
                formAbout.Close();
            }
            formAbout = new FormAbout();
            UpdateLocaleForInfo();
            formAbout.ShowDialog();
            formAbout = null;
        }

        /// <summary>
        /// The labels are rebuilt every time the menu opens, so locale changes show up at once.
        /// Only whichever of Show or Hide applies to the current visibility is visible.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            exitToolStripMenuItem.Text = options.locale.Exit;
            settingsToolStripMenuItem.Text = options.locale.Options;
            advSettingsToolStripMenuItem.Text = options.locale.AdvOptions;
            showToolStripMenuItem.Text = options.locale.Show;
            hideToolStripMenuItem.Text = options.locale.Hide;
            showToolStripMenuItem.Visible = !this.Visible;
            hideToolStripMenuItem.Visible = this.Visible;
            aboutToolStripMenuItem.Text = options.locale.About_button;
            donateToolStripMenuItem.Text = options.locale.DonateShort;
        }

        /// <summary>
        /// Donate, Update, VideoTutorial, Licence and Contact each open a fixed page through
        /// GoToWebPage.
        /// </summary>
        public void Donate()
        {
            GoToWebPage("http://browser-helper.example/index.php/donate/");
        }

        public void Update()
        {
            GoToWebPage("http://browser-helper.example/index.php/download/");
        }

        public void VideoTutorial()
        {
            GoToWebPage("http://browser-helper.example/index.php/video-tutorials/");
        }

        public void Licence()
        {
            GoToWebPage("http://browser-helper.example/index.php/licence/");
        }

        public void Contact()
        {
            GoToWebPage("http://browser-helper.example/index.php/contact/");
        }

        /// <summary>
        /// Opens the address through the shell's default handler, not the configured browser. It
        /// then hides the main window and closes any open options, About or first-run dialog, which
        /// makes their ShowDialog calls return.
        /// </summary>
        public void GoToWebPage(string url)
        {
            Process.Start(url);

            HideMainWindow();
            if (formOptions != null)
            {
                formOptions.Close();
            }

            if (formAbout != null)
            {
                formAbout.Close();
            }
            formAbout = null;
           
            if (formFirstRun != null)
            {
                formFirstRun.Close();
            }
            formFirstRun = null;
        }

        /// <summary>
        /// Opens the program's home page through the overload above.
        /// </summary>
        public void GoToWebPage()
        {
            GoToWebPage("http://browser-helper.example/");
        }

        private void donateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Donate();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOptions(options.Dynamics);   
        }

        private void advSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOptions(options.DynamicsAdvanced); 
        }

        /// <summary>
        /// The dialog allows several files, filtered to .suslocale. Each chosen file is copied into
        /// the locale directory under its own name. File.Copy does not overwrite, so an existing
        /// name throws, the message is shown and any files after it are skipped. Cancelling leaves
        /// FileNames empty and nothing is copied.
        /// </summary>
        public void AddLanguage()
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog(); 
                string desktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                if (desktop == null)
                {
                    desktop = "C:\\";
                }
                openFileDialog.InitialDirectory = desktop;
                openFileDialog.CheckFileExists = true;      
                openFileDialog.Filter = "Language files|*.suslocale";
                openFileDialog.Multiselect = true;
                openFileDialog.ShowDialog();
                foreach( string oldPath in  openFileDialog.FileNames )
                {
                    FileInfo info = new FileInfo(oldPath);
                    System.IO.File.Copy(oldPath, options.GetFullLocaleDirectory() + info.Name);
                }
            }
            catch (Exception p_e)
            {
                FormInfo.ShowDialog(p_e.Message);
            }
        }

        private void ButtonHide_Click(object sender, EventArgs e)
        {
            HideMainWindow();
        }

        private void ButtonAbout_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }


        public void ResizePlayer(int width, int height)
        {
        
        }
      
        private void button2_Click_3(object sender, EventArgs e)
        {
            
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
           
        }

    }

}
