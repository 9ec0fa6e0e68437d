/*
 * Shows a small always-on-top window that checks a file out as soon as it loads, then closes
 * itself a few seconds later. For a plain file it only writes the check-out record and a log line.
 * For an encrypted .notify file it first asks for the password and decrypts into the Lanvotia temp
 * folder. It then links the temp copy to its source before checking out and opening the copy. The
 * ready flag is shared by the load handler and the timer, so the window closes only after the load
 * work has finished.
 */
namespace Lanvotia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class CheckOutForm : Form
    {
        /// <summary>
        /// True when the file must be decrypted before it can be edited, which sends
        /// CheckOutForm_Load down the password and temp-copy path.
        /// </summary>
        private bool encrypted;
        private string file;
        private IContainer components = null;
        private Label label1;
        private string path;
        /// <summary>
        /// Set only at the end of each path through CheckOutForm_Load, including the early returns,
        /// so that timer1_Tick never closes the form in the middle of the work.
        /// </summary>
        private bool ready;
        private Timer timer1;

        public CheckOutForm(string Path, string File, bool Encrypted)
        {
            this.InitializeComponent();
            this.path = Path;
            this.file = File;
            this.encrypted = Encrypted;
        }

        private void CheckOutForm_Load(object sender, EventArgs e)
        {
            this.ready = false;
            if (this.encrypted)
            {
                // The .notify file is decrypted into the Temp folder and linked to it, so that
                // the check-in can encrypt the edited copy back over it.
                string password;
                using (EnterPasswordForm form = new EnterPasswordForm())
                {
                    // Cancel or closing the dialog ends the check-out here, before anything is
                    // decrypted, recorded or logged.
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        this.label1.Text = "The file has not been checked-out";
                        this.ready = true;
                        return;
                    }
                    password = form.FilePassword;
                }
                string source = this.path + Path.DirectorySeparatorChar + this.file;
                string tempFile = NotifyLib.LanvotiaTempFolder + Path.DirectorySeparatorChar + NotifyLib.GetDecryptedFileName(this.file);
                // With a wrong password DecryptFile writes no target file, as the encryption tests
                // show, so the existence check below is the only sign here that decryption failed.
                NotifyLib.DecryptFile(source, tempFile, password);
                if (!File.Exists(tempFile))
                {
                    this.label1.Text = "The file has not been checked-out";
                    this.ready = true;
                    return;
                }
                NotifyLib.FileLinkListAdd(source, tempFile, password);
                // The timestamp is UTC time as text in the current culture. It becomes the last
                // field of the control record, and FileHelper splits records so that the slashes
                // inside it stay together.
                NotifyLib.Checkout(this.path, this.file, NotifyLib.LanvotiaUser, NotifyLib.ComputerName, DateTime.UtcNow.ToString());
                NotifyLib.WriteToLogFile(this.path, this.file, "checked out");
                NotifyLib.OpenDecryptedFile(tempFile);
            }
            else
            {
                NotifyLib.Checkout(this.path, this.file, NotifyLib.LanvotiaUser, NotifyLib.ComputerName, DateTime.UtcNow.ToString());
                NotifyLib.WriteToLogFile(this.path, this.file, "checked out");
            }
            this.ready = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.timer1 = new Timer(this.components);
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(180, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "The file has now been checked-out";
            this.timer1.Enabled = true;
            this.timer1.Interval = 3500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(201, 60);
            base.ControlBox = false;
            base.Controls.Add(this.label1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CheckOutForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Lanvotia - Check-out";
            base.TopMost = true;
            base.Load += new EventHandler(this.CheckOutForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The timer starts when the form is built and ticks every 3.5 seconds. The modal password
        /// dialog can still let ticks through, but ready is false then, so the form stays open
        /// until the load work is done.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.ready)
            {
                base.Close();
            }
        }
    }
}
