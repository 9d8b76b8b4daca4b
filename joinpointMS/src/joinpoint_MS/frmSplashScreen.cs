/*
 * Shows a borderless, topmost splash image centred on the screen, kept out of the taskbar. It
 * closes when a four-second timer fires, on a click on the image or the form, when the form raises
 * Leave, or when an MDI child activates. Every one of these paths ends in Close, and the form
 * passes no result back to its caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace joinpoint_MS
{
    public class frmSplashScreen : Form
    {
        private PictureBox imgSplashScreen;
        private Timer tmrSplashScreen;
        /// <summary>
        /// Owns the timer, which InitializeComponent creates inside this container, so Dispose
        /// releases the timer along with it.
        /// </summary>
        private IContainer components;

        public frmSplashScreen()
        {
            bool constructorSucceeded = false;
            try
            {
                this.InitializeComponent();
                // With no border, the form's Width and Height equal its 680 x 551 client size. The
                // stretched image then covers the form exactly, so every click lands on the
                // picture.
                this.imgSplashScreen.Height = this.Height;
                this.imgSplashScreen.Width = this.Width;
                GC.KeepAlive(this);
                constructorSucceeded = true;
            }
            finally
            {
                // If construction throws, the half-built form is disposed before the exception
                // propagates.
                if (!constructorSucceeded)
                {
                    base.Dispose(true);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                    GC.KeepAlive(this);
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// The picture is laid out at 681 x 551 (0x2a9 x 0x227) against a 680 x 551 client area.
        /// The constructor resizes it after this method returns, bringing it back to the form's
        /// width.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmSplashScreen));
            this.imgSplashScreen = new PictureBox();
            this.tmrSplashScreen = new Timer(this.components);
            ((ISupportInitialize)this.imgSplashScreen).BeginInit();
            base.SuspendLayout();
            this.imgSplashScreen.Image = (Image)manager.GetObject("imgSplashScreen.Image");
            this.imgSplashScreen.Location = new Point(0, 0);
            this.imgSplashScreen.Name = "imgSplashScreen";
            this.imgSplashScreen.Size = new Size(0x2a9, 0x227);
            this.imgSplashScreen.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgSplashScreen.TabIndex = 0;
            this.imgSplashScreen.TabStop = false;
            this.imgSplashScreen.Click += new EventHandler(this.imgSplashScreen_Click);
            this.imgSplashScreen.MouseClick += new MouseEventHandler(this.imgSplashScreen_MouseClick);
            this.tmrSplashScreen.Enabled = true;
            this.tmrSplashScreen.Interval = 0xfa0;
            this.tmrSplashScreen.Tick += new EventHandler(this.tmrSplashScreen_Tick);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(680, 0x227);
            base.Controls.Add(this.imgSplashScreen);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSplashScreen";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmSplashScreen";
            base.TopMost = true;
            base.MdiChildActivate += new EventHandler(this.frmSplashScreen_MdiChildActivate);
            this.Click += new EventHandler(this.frmSplashScreen_Click);
            this.Leave += new EventHandler(this.frmSplashScreen_Leave);
            this.MouseClick += new MouseEventHandler(this.frmSplashScreen_MouseClick);
            ((ISupportInitialize)this.imgSplashScreen).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The timer is enabled inside InitializeComponent with Interval 0xfa0 = 4000 ms, so the
        /// splash closes about four seconds after construction unless a click closes it first.
        /// </summary>
        private void tmrSplashScreen_Tick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The picture's Click handler is empty, so this MouseClick handler is what closes the
        /// splash when the image is clicked.
        /// </summary>
        private void imgSplashScreen_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void imgSplashScreen_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leave closes the splash in the same way as a click does.
        /// </summary>
        private void frmSplashScreen_Leave(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmSplashScreen_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A click on the bare form raises both Click and MouseClick, so Close can be called twice
        /// for a single click.
        /// </summary>
        private void frmSplashScreen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Activation of any MDI child of this form closes the splash.
        /// </summary>
        private void frmSplashScreen_MdiChildActivate(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
