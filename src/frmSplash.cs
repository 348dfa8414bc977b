/*
 * Shows a borderless, full-window picture at the screen origin and, once loaded, enables the main
 * form's static splash timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace GallaRex
{
    public class frmSplash : Form
    {
        private PictureBox pictureBox1;
        private IContainer components;

        public frmSplash()
        {
            this.InitializeComponent();
        }

        private void frmSplash_Load(object sender, EventArgs e)
        {
            // The timer is static on frmMainForm, so this form enables it without holding a
            // reference to the main form.
            frmMainForm.tmrSplash.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmSplash));
            this.pictureBox1 = new PictureBox();
            this.SuspendLayout();
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = (Image)componentResourceManager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(240, 268);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(240, 268);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Location = new Point(0, 0);
            this.Name = "frmSplash";
            this.Load += new EventHandler(this.frmSplash_Load);
            this.ResumeLayout(false);
        }
    }
}
