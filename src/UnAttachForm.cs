/*
 * Lists the computers attached to a profile, as reported by the Subscription service, and lets the
 * user detach them one at a time. The list loads when the form opens and reloads after each
 * unattach, and the service's reply replaces the message text.
 */
namespace Lanvotia
{
    using Lanvotia.SubscriptionTest;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UnAttachForm : Form
    {
        private ListBox AttachedComputerListBox;
        private Button UnattachButton;
        private Button CloseButton;
        private IContainer components = null;
        private string message;
        private string profileID;
        private TextBox MessageTextBox;

        public UnAttachForm(string Message, string ProfileID)
        {
            this.message = Message;
            this.profileID = ProfileID;
            this.InitializeComponent();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private List<string> GetAttachedComputers()
        {
            Subscription subscription = new Subscription();
            // GetComputers is called twice, once to size the list and once to fill it, so each
            // refresh makes two service calls.
            List<string> list = new List<string>(subscription.GetComputers(this.profileID, NotifyLib.ComputerName).Length);
            list.AddRange(subscription.GetComputers(this.profileID, NotifyLib.ComputerName));
            // This sort sets the displayed order, because the list box's own sorting is off.
            list.Sort();
            return list;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UnAttachForm));
            this.AttachedComputerListBox = new ListBox();
            this.UnattachButton = new Button();
            this.CloseButton = new Button();
            this.MessageTextBox = new TextBox();
            base.SuspendLayout();
            this.AttachedComputerListBox.FormattingEnabled = true;
            this.AttachedComputerListBox.Location = new Point(15, 72);
            this.AttachedComputerListBox.Name = "AttachedComputerListBox";
            this.AttachedComputerListBox.ScrollAlwaysVisible = true;
            this.AttachedComputerListBox.Size = new Size(371, 251);
            this.AttachedComputerListBox.Sorted = false;
            this.AttachedComputerListBox.TabIndex = 1;
            this.UnattachButton.Location = new Point(230, 329);
            this.UnattachButton.Name = "UnattachButton";
            this.UnattachButton.Size = new Size(75, 23);
            this.UnattachButton.TabIndex = 2;
            this.UnattachButton.Text = "Unattach";
            this.UnattachButton.UseVisualStyleBackColor = true;
            this.UnattachButton.Click += new EventHandler(this.UnattachButton_Click);
            this.CloseButton.Location = new Point(311, 329);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(75, 23);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            this.MessageTextBox.Location = new Point(12, 12);
            this.MessageTextBox.Multiline = true;
            this.MessageTextBox.Name = "MessageTextBox";
            this.MessageTextBox.ReadOnly = true;
            this.MessageTextBox.Size = new Size(374, 54);
            this.MessageTextBox.TabIndex = 4;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(398, 362);
            base.Controls.Add(this.MessageTextBox);
            base.Controls.Add(this.CloseButton);
            base.Controls.Add(this.UnattachButton);
            base.Controls.Add(this.AttachedComputerListBox);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "UnAttachForm";
            this.Text = "Lanvotia - Unattach computer from subscription";
            base.Load += new EventHandler(this.UnAttachForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void UnAttachForm_Load(object sender, EventArgs e)
        {
            this.MessageTextBox.Text = this.message;
            this.AttachedComputerListBox.DataSource = this.GetAttachedComputers();
        }

        private void UnattachButton_Click(object sender, EventArgs e)
        {
            // With nothing selected, for example when the list is empty, the click does nothing.
            if (this.AttachedComputerListBox.SelectedItem == null)
            {
                return;
            }
            string computer = this.AttachedComputerListBox.SelectedItem.ToString();
            Subscription subscription = new Subscription();
            string result = subscription.UnAttachComputer(this.profileID, computer);
            this.MessageTextBox.Text = result;
            // Clearing DataSource first drops the old binding, so the list box rebinds to the
            // freshly fetched list.
            this.AttachedComputerListBox.DataSource = null;
            this.AttachedComputerListBox.DataSource = this.GetAttachedComputers();
        }
    }
}
