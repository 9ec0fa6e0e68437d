/*
 * Shows a start-up message for a profile. If the user ticks the box before pressing OK, it asks
 * the Subscription service not to show that message again for this profile on this computer.
 */
namespace Lanvotia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Lanvotia.SubscriptionTest;

    public class MessageForm : Form
    {
        private IContainer components = null;
        private CheckBox DoNotShowCheckBox;
        private Button OKButton;
        private string newMessage = "";
        private TextBox NewMessageTextBox;
        private string profileID = "";

        public MessageForm(string ProfileID, string NewMessage)
        {
            this.InitializeComponent();
            this.newMessage = NewMessage;
            this.profileID = ProfileID;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MessageForm));
            this.DoNotShowCheckBox = new CheckBox();
            this.OKButton = new Button();
            this.NewMessageTextBox = new TextBox();
            base.SuspendLayout();
            this.DoNotShowCheckBox.AutoSize = true;
            this.DoNotShowCheckBox.Location = new Point(69, 111);
            this.DoNotShowCheckBox.Name = "DoNotShowCheckBox";
            this.DoNotShowCheckBox.Size = new Size(179, 17);
            this.DoNotShowCheckBox.TabIndex = 0;
            this.DoNotShowCheckBox.Text = "Do not show this message again";
            this.DoNotShowCheckBox.UseVisualStyleBackColor = true;
            this.OKButton.Location = new Point(116, 134);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new EventHandler(this.OKButton_Click);
            this.NewMessageTextBox.Location = new Point(13, 13);
            this.NewMessageTextBox.Multiline = true;
            this.NewMessageTextBox.Name = "NewMessageTextBox";
            this.NewMessageTextBox.ReadOnly = true;
            this.NewMessageTextBox.ScrollBars = ScrollBars.Vertical;
            this.NewMessageTextBox.Size = new Size(292, 85);
            this.NewMessageTextBox.TabIndex = 2;
            this.NewMessageTextBox.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(317, 169);
            base.Controls.Add(this.NewMessageTextBox);
            base.Controls.Add(this.OKButton);
            base.Controls.Add(this.DoNotShowCheckBox);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MessageForm";
            this.Text = "Lanvotia - Start up message";
            base.TopMost = true;
            base.Load += new EventHandler(this.MessageForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void MessageForm_Load(object sender, EventArgs e)
        {
            // An empty message leaves the read-only text box blank.
            if (this.newMessage != "")
            {
                this.NewMessageTextBox.Text = this.newMessage;
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Both branches close the form; the suppression request is sent first, using the
            // profile ID given to the constructor and the local computer name.
            if (this.DoNotShowCheckBox.Checked)
            {
                Subscription subscription = new Subscription();
                subscription.DontShowMessage(this.profileID, NotifyLib.ComputerName);
                base.Close();
            }
            else
            {
                base.Close();
            }
        }
    }
}
