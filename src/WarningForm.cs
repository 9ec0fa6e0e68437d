/*
 * Warns that another user or computer holds a file. For an encrypted file it offers to decrypt a
 * copy once the user presses OK.
 */
namespace Lanvotia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Tells the user that the file is checked out by another user or computer. For an encrypted
    /// file it then lets the user decrypt a copy of it.
    /// </summary>
    public class WarningForm : Form
    {
        private string computer;
        private bool encrypted;
        private string file;
        private IContainer components = null;
        private Label label1;
        private Button OKButton;
        private string path;
        private string user;

        public WarningForm(string Path, string File, string User, string Computer, bool Encrypted)
        {
            this.InitializeComponent();
            this.path = Path;
            this.file = File;
            this.user = User;
            this.computer = Computer;
            this.encrypted = Encrypted;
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
            this.label1 = new Label();
            this.OKButton = new Button();
            base.SuspendLayout();
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(310, 54);
            this.label1.TabIndex = 0;
            this.label1.Text = "The file is checked-out by another user";
            this.OKButton.Location = new Point(119, 75);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new EventHandler(this.OKButton_Click);
            base.AcceptButton = this.OKButton;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(334, 110);
            base.ControlBox = false;
            base.Controls.Add(this.OKButton);
            base.Controls.Add(this.label1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "WarningForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Lanvotia - Warning";
            base.TopMost = true;
            base.Load += new EventHandler(this.WarningForm_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The label is not AutoSize, so the longer message wraps inside its fixed 310 by 54 area.
        /// </summary>
        private void WarningForm_Load(object sender, EventArgs e)
        {
            this.label1.Text = "The file " + this.file + " is checked-out by " + this.user + " on the computer " + this.computer + ".";
            if (this.encrypted)
            {
                this.label1.Text = this.label1.Text + " You can decrypt a copy of the file without checking it out.";
            }
        }

        /// <summary>
        /// The warning closes first, and only then is the decryption started. DecryptAndSaveFile
        /// gets the full path, built from the folder, the separator and the file name.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            base.Close();
            if (this.encrypted)
            {
                NotifyLib.DecryptAndSaveFile(this.path + Path.DirectorySeparatorChar + this.file);
            }
        }
    }
}
