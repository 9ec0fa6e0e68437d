/*
 * Checks a file in when the form opens, then closes the form. For an encrypted file it runs
 * NotifyLib.EncryptFile into a Temp copy and copies that copy into the backup folder. Only if a
 * connection is available does it then delete the Temp copy, record the check-in, log it and
 * remove the file's link entry. A plain file is checked in and logged directly. The label keeps
 * its success text unless a failure path replaces it.
 */
namespace Lanvotia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class CheckInForm : Form
    {
        private bool encrypted;
        private string file;
        private IContainer components = null;
        private Label label1;
        private string password;
        private string path;
        /// <summary>
        /// Set true on every path out of CheckInForm_Load; timer1_Tick closes the form only after
        /// that.
        /// </summary>
        private bool ready;
        private Timer timer1;

        public CheckInForm(string Path, string File, bool Encrypted, string Password)
        {
            this.InitializeComponent();
            this.path = Path;
            this.file = File;
            this.encrypted = Encrypted;
            this.password = Password;
        }

        private void CheckInForm_Load(object sender, EventArgs e)
        {
            this.ready = false;
            if (this.encrypted)
            {
                // Drops the last seven characters of the stored name, so a 20-character name gives
                // a 13-character one; a name shorter than seven characters makes Substring throw.
                string fileName = this.file.Substring(0, this.file.Length - 7);
                string tempFile = NotifyLib.LanvotiaTempFolder + Path.DirectorySeparatorChar + fileName;
                NotifyLib.EncryptFile(tempFile, fileName, this.path + Path.DirectorySeparatorChar, this.password);
                string backupFilePrefix = NotifyLib.GenerateBackupFilePrefix();
                string destFileName = NotifyLib.LanvotiaBackupFolder + Path.DirectorySeparatorChar + backupFilePrefix + " " + fileName;
                try
                {
                    // File.Copy without overwrite throws if a backup of that name already exists;
                    // the handler then stops before any check-in.
                    File.Copy(tempFile, destFileName);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                    this.label1.Text = "The file has not been checked-in";
                    this.ready = true;
                    return;
                }
                // Without a connection the file is not checked in: the Temp copy and its link stay,
                // so that it can be checked in later from the Encryption tab.
                if (!NotifyLib.ConnectionAvailable(Convert.ToInt32(NotifyLib.InternetTimeOut)))
                {
                    this.label1.Text = "The file has not been checked-in";
                    this.ready = true;
                    return;
                }
                // The delete comes after the backup copy because the Temp file is that copy's
                // source; a failed delete is reported, but the check-in still goes ahead.
                try
                {
                    File.Delete(tempFile);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
                // The timestamp is UTC, formatted by DateTime.ToString under the current culture.
                NotifyLib.Checkin(this.path, this.file, NotifyLib.LanvotiaUser, NotifyLib.ComputerName, DateTime.UtcNow.ToString());
                NotifyLib.WriteToLogFile(this.path, this.file, "checked in");
                NotifyLib.FileLinkListRemove(tempFile);
                this.ready = true;
            }
            else
            {
                NotifyLib.Checkin(this.path, this.file, NotifyLib.LanvotiaUser, NotifyLib.ComputerName, DateTime.UtcNow.ToString());
                NotifyLib.WriteToLogFile(this.path, this.file, "checked in");
                this.ready = true;
            }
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
            this.label1.Size = new Size(168, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "The file has now been checked-in";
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
            base.Name = "CheckInForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Lanvotia - Check-in";
            base.TopMost = true;
            base.Load += new EventHandler(this.CheckInForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Fires every 3.5 seconds; the first tick after ready is set closes the window, so the
        /// result stays visible for up to that long.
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
