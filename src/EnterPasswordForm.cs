/*
 * A modal dialog that asks for a password. The caller reads FilePassword after ShowDialog returns
 * OK. Enter and Escape work through AcceptButton and CancelButton.
 */
namespace Lanvotia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for the password of the files to encrypt or decrypt.
    /// </summary>
    public class EnterPasswordForm : Form
    {
        private IContainer components = null;
        private Label label1;
        private TextBox PasswordTextBox;
        private Button OKButton;
        private Button CancelButton1;

        public EnterPasswordForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The text exactly as typed, which can be empty. It is only meaningful after an OK result.
        /// </summary>
        public string FilePassword
        {
            get
            {
                return this.PasswordTextBox.Text;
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

        /// <summary>
        /// The OK and Cancel buttons close the dialog through their DialogResult values, without
        /// click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.PasswordTextBox = new TextBox();
            this.OKButton = new Button();
            this.CancelButton1 = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Password:";
            this.PasswordTextBox.Location = new Point(80, 12);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.PasswordChar = '*';
            this.PasswordTextBox.Size = new Size(180, 20);
            this.PasswordTextBox.TabIndex = 1;
            this.OKButton.DialogResult = DialogResult.OK;
            this.OKButton.Location = new Point(68, 46);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new Size(75, 23);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.CancelButton1.DialogResult = DialogResult.Cancel;
            this.CancelButton1.Location = new Point(149, 46);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new Size(75, 23);
            this.CancelButton1.TabIndex = 3;
            this.CancelButton1.Text = "Cancel";
            this.CancelButton1.UseVisualStyleBackColor = true;
            base.AcceptButton = this.OKButton;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.CancelButton1;
            base.ClientSize = new Size(272, 81);
            base.Controls.Add(this.CancelButton1);
            base.Controls.Add(this.OKButton);
            base.Controls.Add(this.PasswordTextBox);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "EnterPasswordForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Lanvotia - Enter password";
            base.TopMost = true;
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
