namespace Lanvotia
{
    partial class LanvotiaForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanvotiaForm));
            this.LanvotiaNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.LanvotiaContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.EncryptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PropertiesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ExittoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.AccountTabPage = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.EmailTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.InternetTimeOutTextBox = new System.Windows.Forms.TextBox();
            this.ComputerNameLabel = new System.Windows.Forms.Label();
            this.LanvoTiaUserAccountTextBox = new System.Windows.Forms.TextBox();
            this.AutoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.YourNameLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.SelectTempFolderButton = new System.Windows.Forms.Button();
            this.LanvoTiaFolderTextBox = new System.Windows.Forms.TextBox();
            this.SelectWatchFolderButton = new System.Windows.Forms.Button();
            this.SelectDropboxFolderButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.DropboxFolderTextBox = new System.Windows.Forms.TextBox();
            this.WatchFolderTextBox = new System.Windows.Forms.TextBox();
            this.SubscriptionTabPage = new System.Windows.Forms.TabPage();
            this.InterestedLinkLabel = new System.Windows.Forms.LinkLabel();
            this.SubStatusTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CheckSubStatusButton = new System.Windows.Forms.Button();
            this.AttachButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.ProfileIDTextBox = new System.Windows.Forms.TextBox();
            this.SubscriptionCheckBox = new System.Windows.Forms.CheckBox();
            this.FoldersPage = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.AddButton = new System.Windows.Forms.Button();
            this.FolderListBox = new System.Windows.Forms.ListBox();
            this.EncryptionTab = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.UpdateButton = new System.Windows.Forms.Button();
            this.CheckInButton = new System.Windows.Forms.Button();
            this.CheckedOutListBox = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.DecryptButton = new System.Windows.Forms.Button();
            this.EventLogTab = new System.Windows.Forms.TabPage();
            this.EventLogListBox = new System.Windows.Forms.ListBox();
            this.AboutTab = new System.Windows.Forms.TabPage();
            this.VersionLable = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.FileSystemWatcher = new System.IO.FileSystemWatcher();
            this.SaveButton = new System.Windows.Forms.Button();
            this.TempFileSystemWatcher = new System.IO.FileSystemWatcher();
            this.HelpButton = new System.Windows.Forms.Button();
            this.LanvotiaContextMenuStrip.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.AccountTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SubscriptionTabPage.SuspendLayout();
            this.FoldersPage.SuspendLayout();
            this.EncryptionTab.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.EventLogTab.SuspendLayout();
            this.AboutTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TempFileSystemWatcher)).BeginInit();
            this.SuspendLayout();
            // 
            // LanvotiaNotifyIcon
            // 
            this.LanvotiaNotifyIcon.ContextMenuStrip = this.LanvotiaContextMenuStrip;
            this.LanvotiaNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("LanvotiaNotifyIcon.Icon")));
            this.LanvotiaNotifyIcon.Text = "LanvoTia";
            this.LanvotiaNotifyIcon.Visible = true;
            this.LanvotiaNotifyIcon.Click += new System.EventHandler(this.LanvotiaNotifyIcon_DoubleClick);
            // 
            // LanvotiaContextMenuStrip
            // 
            this.LanvotiaContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EncryptToolStripMenuItem,
            this.toolStripSeparator1,
            this.HelpToolStripMenuItem,
            this.PropertiesToolStripMenuItem2,
            this.ExittoolStripMenuItem});
            this.LanvotiaContextMenuStrip.Name = "LanvotiaContextMenuStrip";
            this.LanvotiaContextMenuStrip.Size = new System.Drawing.Size(139, 98);
            this.LanvotiaContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.LanvotiaContextMenuStrip_Opening);
            // 
            // EncryptToolStripMenuItem
            // 
            this.EncryptToolStripMenuItem.Name = "EncryptToolStripMenuItem";
            this.EncryptToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.EncryptToolStripMenuItem.Text = "Encrypt files";
            this.EncryptToolStripMenuItem.Click += new System.EventHandler(this.EncryptToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.HelpToolStripMenuItem.Text = "Help";
            this.HelpToolStripMenuItem.Click += new System.EventHandler(this.HelpToolStripMenuItem_Click);
            // 
            // PropertiesToolStripMenuItem2
            // 
            this.PropertiesToolStripMenuItem2.Name = "PropertiesToolStripMenuItem2";
            this.PropertiesToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.PropertiesToolStripMenuItem2.Text = "Properties";
            this.PropertiesToolStripMenuItem2.Click += new System.EventHandler(this.PropertiesToolStripMenuItem2_Click);
            // 
            // ExittoolStripMenuItem
            // 
            this.ExittoolStripMenuItem.Name = "ExittoolStripMenuItem";
            this.ExittoolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ExittoolStripMenuItem.Text = "Exit";
            this.ExittoolStripMenuItem.Click += new System.EventHandler(this.ExittoolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 329);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(404, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // TabControl
            // 
            this.TabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabControl.Controls.Add(this.AccountTabPage);
            this.TabControl.Controls.Add(this.SubscriptionTabPage);
            this.TabControl.Controls.Add(this.FoldersPage);
            this.TabControl.Controls.Add(this.EncryptionTab);
            this.TabControl.Controls.Add(this.EventLogTab);
            this.TabControl.Controls.Add(this.AboutTab);
            this.TabControl.Location = new System.Drawing.Point(0, 0);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(399, 297);
            this.TabControl.TabIndex = 2;
            // 
            // AccountTabPage
            // 
            this.AccountTabPage.Controls.Add(this.label1);
            this.AccountTabPage.Controls.Add(this.EmailTextBox);
            this.AccountTabPage.Controls.Add(this.label9);
            this.AccountTabPage.Controls.Add(this.InternetTimeOutTextBox);
            this.AccountTabPage.Controls.Add(this.ComputerNameLabel);
            this.AccountTabPage.Controls.Add(this.LanvoTiaUserAccountTextBox);
            this.AccountTabPage.Controls.Add(this.AutoStartCheckBox);
            this.AccountTabPage.Controls.Add(this.YourNameLabel);
            this.AccountTabPage.Controls.Add(this.groupBox1);
            this.AccountTabPage.Location = new System.Drawing.Point(4, 22);
            this.AccountTabPage.Name = "AccountTabPage";
            this.AccountTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.AccountTabPage.Size = new System.Drawing.Size(391, 271);
            this.AccountTabPage.TabIndex = 0;
            this.AccountTabPage.Text = "Account";
            this.AccountTabPage.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Your e-mail address";
            // 
            // EmailTextBox
            // 
            this.EmailTextBox.Location = new System.Drawing.Point(22, 70);
            this.EmailTextBox.Name = "EmailTextBox";
            this.EmailTextBox.Size = new System.Drawing.Size(356, 20);
            this.EmailTextBox.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(233, 248);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(102, 13);
            this.label9.TabIndex = 102;
            this.label9.Text = "Internet timeout (ms)";
            // 
            // InternetTimeOutTextBox
            // 
            this.InternetTimeOutTextBox.Location = new System.Drawing.Point(341, 245);
            this.InternetTimeOutTextBox.Name = "InternetTimeOutTextBox";
            this.InternetTimeOutTextBox.Size = new System.Drawing.Size(37, 20);
            this.InternetTimeOutTextBox.TabIndex = 5;
            this.InternetTimeOutTextBox.Text = "1000";
            this.InternetTimeOutTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ComputerNameLabel
            // 
            this.ComputerNameLabel.AutoSize = true;
            this.ComputerNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComputerNameLabel.Location = new System.Drawing.Point(21, 41);
            this.ComputerNameLabel.Name = "ComputerNameLabel";
            this.ComputerNameLabel.Size = new System.Drawing.Size(192, 13);
            this.ComputerNameLabel.TabIndex = 15;
            this.ComputerNameLabel.Text = "This computer name (as seen by others)";
            // 
            // LanvoTiaUserAccountTextBox
            // 
            this.LanvoTiaUserAccountTextBox.Location = new System.Drawing.Point(22, 23);
            this.LanvoTiaUserAccountTextBox.Name = "LanvoTiaUserAccountTextBox";
            this.LanvoTiaUserAccountTextBox.Size = new System.Drawing.Size(356, 20);
            this.LanvoTiaUserAccountTextBox.TabIndex = 0;
            // 
            // AutoStartCheckBox
            // 
            this.AutoStartCheckBox.AutoSize = true;
            this.AutoStartCheckBox.Location = new System.Drawing.Point(19, 247);
            this.AutoStartCheckBox.Name = "AutoStartCheckBox";
            this.AutoStartCheckBox.Size = new System.Drawing.Size(199, 17);
            this.AutoStartCheckBox.TabIndex = 4;
            this.AutoStartCheckBox.Text = "Start Lanvotia when Windows starts";
            this.AutoStartCheckBox.UseVisualStyleBackColor = true;
            this.AutoStartCheckBox.CheckedChanged += new System.EventHandler(this.AutoStartCheckBox_CheckedChanged_1);
            // 
            // YourNameLabel
            // 
            this.YourNameLabel.AutoSize = true;
            this.YourNameLabel.Location = new System.Drawing.Point(21, 7);
            this.YourNameLabel.Name = "YourNameLabel";
            this.YourNameLabel.Size = new System.Drawing.Size(249, 13);
            this.YourNameLabel.TabIndex = 1;
            this.YourNameLabel.Text = "Your name (as seen by others) (no \' / - ´ characters)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.SelectTempFolderButton);
            this.groupBox1.Controls.Add(this.LanvoTiaFolderTextBox);
            this.groupBox1.Controls.Add(this.SelectWatchFolderButton);
            this.groupBox1.Controls.Add(this.SelectDropboxFolderButton);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.DropboxFolderTextBox);
            this.groupBox1.Controls.Add(this.WatchFolderTextBox);
            this.groupBox1.Location = new System.Drawing.Point(13, 92);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(375, 147);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Folder settings";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 97);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(282, 13);
            this.label10.TabIndex = 106;
            this.label10.Text = "Lanvotia folder location (change only if you want to move)";
            // 
            // SelectTempFolderButton
            // 
            this.SelectTempFolderButton.Location = new System.Drawing.Point(294, 110);
            this.SelectTempFolderButton.Name = "SelectTempFolderButton";
            this.SelectTempFolderButton.Size = new System.Drawing.Size(75, 23);
            this.SelectTempFolderButton.TabIndex = 3;
            this.SelectTempFolderButton.Text = "Select";
            this.SelectTempFolderButton.UseVisualStyleBackColor = true;
            this.SelectTempFolderButton.Click += new System.EventHandler(this.SelectTempFolderButton_Click);
            // 
            // LanvoTiaFolderTextBox
            // 
            this.LanvoTiaFolderTextBox.Location = new System.Drawing.Point(9, 113);
            this.LanvoTiaFolderTextBox.Name = "LanvoTiaFolderTextBox";
            this.LanvoTiaFolderTextBox.ReadOnly = true;
            this.LanvoTiaFolderTextBox.Size = new System.Drawing.Size(274, 20);
            this.LanvoTiaFolderTextBox.TabIndex = 104;
            this.LanvoTiaFolderTextBox.TabStop = false;
            // 
            // SelectWatchFolderButton
            // 
            this.SelectWatchFolderButton.Location = new System.Drawing.Point(294, 71);
            this.SelectWatchFolderButton.Name = "SelectWatchFolderButton";
            this.SelectWatchFolderButton.Size = new System.Drawing.Size(75, 23);
            this.SelectWatchFolderButton.TabIndex = 2;
            this.SelectWatchFolderButton.Text = "Select";
            this.SelectWatchFolderButton.UseVisualStyleBackColor = true;
            this.SelectWatchFolderButton.Click += new System.EventHandler(this.SelectWatchFolderButton_Click);
            // 
            // SelectDropboxFolderButton
            // 
            this.SelectDropboxFolderButton.Location = new System.Drawing.Point(294, 30);
            this.SelectDropboxFolderButton.Name = "SelectDropboxFolderButton";
            this.SelectDropboxFolderButton.Size = new System.Drawing.Size(75, 23);
            this.SelectDropboxFolderButton.TabIndex = 1;
            this.SelectDropboxFolderButton.Text = "Select";
            this.SelectDropboxFolderButton.UseVisualStyleBackColor = true;
            this.SelectDropboxFolderButton.Click += new System.EventHandler(this.SelectDropboxFolderButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(205, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Dropbox path (select main Dropbox folder)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(240, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Folder to watch and monitor (without subscription)";
            // 
            // DropboxFolderTextBox
            // 
            this.DropboxFolderTextBox.Location = new System.Drawing.Point(9, 30);
            this.DropboxFolderTextBox.Name = "DropboxFolderTextBox";
            this.DropboxFolderTextBox.ReadOnly = true;
            this.DropboxFolderTextBox.Size = new System.Drawing.Size(274, 20);
            this.DropboxFolderTextBox.TabIndex = 100;
            this.DropboxFolderTextBox.TabStop = false;
            // 
            // WatchFolderTextBox
            // 
            this.WatchFolderTextBox.Location = new System.Drawing.Point(9, 71);
            this.WatchFolderTextBox.Name = "WatchFolderTextBox";
            this.WatchFolderTextBox.ReadOnly = true;
            this.WatchFolderTextBox.Size = new System.Drawing.Size(274, 20);
            this.WatchFolderTextBox.TabIndex = 100;
            this.WatchFolderTextBox.TabStop = false;
            // 
            // SubscriptionTabPage
            // 
            this.SubscriptionTabPage.Controls.Add(this.InterestedLinkLabel);
            this.SubscriptionTabPage.Controls.Add(this.SubStatusTextBox);
            this.SubscriptionTabPage.Controls.Add(this.label8);
            this.SubscriptionTabPage.Controls.Add(this.CheckSubStatusButton);
            this.SubscriptionTabPage.Controls.Add(this.AttachButton);
            this.SubscriptionTabPage.Controls.Add(this.label2);
            this.SubscriptionTabPage.Controls.Add(this.ProfileIDTextBox);
            this.SubscriptionTabPage.Controls.Add(this.SubscriptionCheckBox);
            this.SubscriptionTabPage.Location = new System.Drawing.Point(4, 22);
            this.SubscriptionTabPage.Name = "SubscriptionTabPage";
            this.SubscriptionTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.SubscriptionTabPage.Size = new System.Drawing.Size(391, 271);
            this.SubscriptionTabPage.TabIndex = 1;
            this.SubscriptionTabPage.Text = "Subscription";
            this.SubscriptionTabPage.UseVisualStyleBackColor = true;
            // 
            // InterestedLinkLabel
            // 
            this.InterestedLinkLabel.AutoSize = true;
            this.InterestedLinkLabel.Location = new System.Drawing.Point(20, 255);
            this.InterestedLinkLabel.Name = "InterestedLinkLabel";
            this.InterestedLinkLabel.Size = new System.Drawing.Size(351, 13);
            this.InterestedLinkLabel.TabIndex = 20;
            this.InterestedLinkLabel.TabStop = true;
            this.InterestedLinkLabel.Text = "I don\'t have a subscriptions, but I\'m interested in getting one! - Click here!";
            this.InterestedLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.InterestedLinkLabel_LinkClicked);
            // 
            // SubStatusTextBox
            // 
            this.SubStatusTextBox.Location = new System.Drawing.Point(9, 89);
            this.SubStatusTextBox.Multiline = true;
            this.SubStatusTextBox.Name = "SubStatusTextBox";
            this.SubStatusTextBox.ReadOnly = true;
            this.SubStatusTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.SubStatusTextBox.Size = new System.Drawing.Size(296, 50);
            this.SubStatusTextBox.TabIndex = 19;
            this.SubStatusTextBox.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Subscription status:";
            // 
            // CheckSubStatusButton
            // 
            this.CheckSubStatusButton.Location = new System.Drawing.Point(311, 116);
            this.CheckSubStatusButton.Name = "CheckSubStatusButton";
            this.CheckSubStatusButton.Size = new System.Drawing.Size(74, 23);
            this.CheckSubStatusButton.TabIndex = 10;
            this.CheckSubStatusButton.Text = "Update";
            this.CheckSubStatusButton.UseVisualStyleBackColor = true;
            this.CheckSubStatusButton.Click += new System.EventHandler(this.CheckSubStatusButton_Click);
            // 
            // AttachButton
            // 
            this.AttachButton.Location = new System.Drawing.Point(311, 39);
            this.AttachButton.Name = "AttachButton";
            this.AttachButton.Size = new System.Drawing.Size(75, 23);
            this.AttachButton.TabIndex = 9;
            this.AttachButton.Text = "Attach";
            this.AttachButton.UseVisualStyleBackColor = true;
            this.AttachButton.Click += new System.EventHandler(this.AttachButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "ProfileID";
            // 
            // ProfileIDTextBox
            // 
            this.ProfileIDTextBox.Enabled = false;
            this.ProfileIDTextBox.Location = new System.Drawing.Point(6, 41);
            this.ProfileIDTextBox.Name = "ProfileIDTextBox";
            this.ProfileIDTextBox.Size = new System.Drawing.Size(299, 20);
            this.ProfileIDTextBox.TabIndex = 8;
            // 
            // SubscriptionCheckBox
            // 
            this.SubscriptionCheckBox.AutoSize = true;
            this.SubscriptionCheckBox.Location = new System.Drawing.Point(8, 6);
            this.SubscriptionCheckBox.Name = "SubscriptionCheckBox";
            this.SubscriptionCheckBox.Size = new System.Drawing.Size(241, 17);
            this.SubscriptionCheckBox.TabIndex = 6;
            this.SubscriptionCheckBox.Text = "I have a valid Lanvotia Subscription ProfileID";
            this.SubscriptionCheckBox.UseVisualStyleBackColor = true;
            this.SubscriptionCheckBox.CheckedChanged += new System.EventHandler(this.SubscriptionCheckBox_CheckedChanged_1);
            // 
            // FoldersPage
            // 
            this.FoldersPage.Controls.Add(this.label7);
            this.FoldersPage.Controls.Add(this.RemoveButton);
            this.FoldersPage.Controls.Add(this.AddButton);
            this.FoldersPage.Controls.Add(this.FolderListBox);
            this.FoldersPage.Location = new System.Drawing.Point(4, 22);
            this.FoldersPage.Name = "FoldersPage";
            this.FoldersPage.Padding = new System.Windows.Forms.Padding(3);
            this.FoldersPage.Size = new System.Drawing.Size(391, 271);
            this.FoldersPage.TabIndex = 5;
            this.FoldersPage.Text = "Folders";
            this.FoldersPage.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(316, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Folders to monitor (multiple folders with full depth, req subscription)";
            // 
            // RemoveButton
            // 
            this.RemoveButton.Enabled = false;
            this.RemoveButton.Location = new System.Drawing.Point(310, 242);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(75, 23);
            this.RemoveButton.TabIndex = 14;
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click_1);
            // 
            // AddButton
            // 
            this.AddButton.Enabled = false;
            this.AddButton.Location = new System.Drawing.Point(229, 242);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(75, 23);
            this.AddButton.TabIndex = 13;
            this.AddButton.Text = "Add";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click_1);
            // 
            // FolderListBox
            // 
            this.FolderListBox.Enabled = false;
            this.FolderListBox.FormattingEnabled = true;
            this.FolderListBox.Location = new System.Drawing.Point(9, 19);
            this.FolderListBox.Name = "FolderListBox";
            this.FolderListBox.Size = new System.Drawing.Size(374, 212);
            this.FolderListBox.TabIndex = 12;
            // 
            // EncryptionTab
            // 
            this.EncryptionTab.Controls.Add(this.groupBox3);
            this.EncryptionTab.Controls.Add(this.groupBox2);
            this.EncryptionTab.Location = new System.Drawing.Point(4, 22);
            this.EncryptionTab.Name = "EncryptionTab";
            this.EncryptionTab.Padding = new System.Windows.Forms.Padding(3);
            this.EncryptionTab.Size = new System.Drawing.Size(391, 271);
            this.EncryptionTab.TabIndex = 6;
            this.EncryptionTab.Text = "Encryption";
            this.EncryptionTab.UseVisualStyleBackColor = true;
            this.EncryptionTab.Click += new System.EventHandler(this.EncryptionTab_Click);
            this.EncryptionTab.Enter += new System.EventHandler(this.EncryptionTab_Enter);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.UpdateButton);
            this.groupBox3.Controls.Add(this.CheckInButton);
            this.groupBox3.Controls.Add(this.CheckedOutListBox);
            this.groupBox3.Location = new System.Drawing.Point(15, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(361, 173);
            this.groupBox3.TabIndex = 107;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Encrypted files checked out in the Temp folder";
            // 
            // UpdateButton
            // 
            this.UpdateButton.Location = new System.Drawing.Point(280, 115);
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.Size = new System.Drawing.Size(75, 23);
            this.UpdateButton.TabIndex = 2;
            this.UpdateButton.Text = "Update list";
            this.UpdateButton.UseVisualStyleBackColor = true;
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // CheckInButton
            // 
            this.CheckInButton.Location = new System.Drawing.Point(280, 144);
            this.CheckInButton.Name = "CheckInButton";
            this.CheckInButton.Size = new System.Drawing.Size(75, 23);
            this.CheckInButton.TabIndex = 1;
            this.CheckInButton.Text = "Check in";
            this.CheckInButton.UseVisualStyleBackColor = true;
            this.CheckInButton.Click += new System.EventHandler(this.CheckInButton_Click);
            // 
            // CheckedOutListBox
            // 
            this.CheckedOutListBox.FormattingEnabled = true;
            this.CheckedOutListBox.Location = new System.Drawing.Point(7, 20);
            this.CheckedOutListBox.Name = "CheckedOutListBox";
            this.CheckedOutListBox.Size = new System.Drawing.Size(267, 147);
            this.CheckedOutListBox.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.DecryptButton);
            this.groupBox2.Location = new System.Drawing.Point(8, 186);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(209, 79);
            this.groupBox2.TabIndex = 106;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Decrypt file to folder";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(4, 30);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(140, 13);
            this.label12.TabIndex = 107;
            this.label12.Text = "Even without a subscription.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(206, 13);
            this.label11.TabIndex = 106;
            this.label11.Text = "Use this function to decrypt any .notify file.";
            // 
            // DecryptButton
            // 
            this.DecryptButton.Location = new System.Drawing.Point(50, 50);
            this.DecryptButton.Name = "DecryptButton";
            this.DecryptButton.Size = new System.Drawing.Size(75, 23);
            this.DecryptButton.TabIndex = 105;
            this.DecryptButton.Text = "Decrypt file";
            this.DecryptButton.UseVisualStyleBackColor = true;
            this.DecryptButton.Click += new System.EventHandler(this.DecryptButton_Click);
            // 
            // EventLogTab
            // 
            this.EventLogTab.Controls.Add(this.EventLogListBox);
            this.EventLogTab.Location = new System.Drawing.Point(4, 22);
            this.EventLogTab.Name = "EventLogTab";
            this.EventLogTab.Padding = new System.Windows.Forms.Padding(3);
            this.EventLogTab.Size = new System.Drawing.Size(391, 271);
            this.EventLogTab.TabIndex = 3;
            this.EventLogTab.Text = "Event log";
            this.EventLogTab.UseVisualStyleBackColor = true;
            // 
            // EventLogListBox
            // 
            this.EventLogListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EventLogListBox.FormattingEnabled = true;
            this.EventLogListBox.Location = new System.Drawing.Point(3, 3);
            this.EventLogListBox.Name = "EventLogListBox";
            this.EventLogListBox.Size = new System.Drawing.Size(385, 265);
            this.EventLogListBox.TabIndex = 0;
            // 
            // AboutTab
            // 
            this.AboutTab.Controls.Add(this.VersionLable);
            this.AboutTab.Controls.Add(this.linkLabel1);
            this.AboutTab.Controls.Add(this.label6);
            this.AboutTab.Controls.Add(this.label5);
            this.AboutTab.Location = new System.Drawing.Point(4, 22);
            this.AboutTab.Name = "AboutTab";
            this.AboutTab.Padding = new System.Windows.Forms.Padding(3);
            this.AboutTab.Size = new System.Drawing.Size(391, 271);
            this.AboutTab.TabIndex = 4;
            this.AboutTab.Text = "About";
            this.AboutTab.UseVisualStyleBackColor = true;
            // 
            // VersionLable
            // 
            this.VersionLable.AutoSize = true;
            this.VersionLable.Location = new System.Drawing.Point(149, 159);
            this.VersionLable.Name = "VersionLable";
            this.VersionLable.Size = new System.Drawing.Size(63, 13);
            this.VersionLable.TabIndex = 4;
            this.VersionLable.Text = "Version: 1.2";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(116, 109);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(130, 13);
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.product-site.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(134, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 24);
            this.label6.TabIndex = 1;
            this.label6.Text = "Lanvotia";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(96, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(194, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Copyright Valrotra Software AB 2010-2011";
            // 
            // FileSystemWatcher
            // 
            this.FileSystemWatcher.EnableRaisingEvents = true;
            this.FileSystemWatcher.IncludeSubdirectories = true;
            this.FileSystemWatcher.SynchronizingObject = this;
            this.FileSystemWatcher.Changed += new System.IO.FileSystemEventHandler(this.FileSystemWatcher_Changed);
            this.FileSystemWatcher.Created += new System.IO.FileSystemEventHandler(this.FileSystemWatcher_Created);
            this.FileSystemWatcher.Deleted += new System.IO.FileSystemEventHandler(this.FileSystemWatcher_Deleted);
            this.FileSystemWatcher.Renamed += new System.IO.RenamedEventHandler(this.FileSystemWatcher_Renamed);
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.Location = new System.Drawing.Point(325, 303);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 23);
            this.SaveButton.TabIndex = 5;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // TempFileSystemWatcher
            // 
            this.TempFileSystemWatcher.EnableRaisingEvents = true;
            this.TempFileSystemWatcher.SynchronizingObject = this;
            this.TempFileSystemWatcher.Deleted += new System.IO.FileSystemEventHandler(this.TempFileSystemWatcher_Deleted);
            // 
            // HelpButton
            // 
            this.HelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.HelpButton.Location = new System.Drawing.Point(4, 303);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(43, 23);
            this.HelpButton.TabIndex = 6;
            this.HelpButton.Text = "Help";
            this.HelpButton.UseVisualStyleBackColor = true;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // LanvotiaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 351);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LanvotiaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lanvotia";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Lanvotia_FormClosing);
            this.Load += new System.EventHandler(this.Lanvotia_Load);
            this.Shown += new System.EventHandler(this.LanvotiaForm_Shown);
            this.Resize += new System.EventHandler(this.Lanvotia_Resize);
            this.LanvotiaContextMenuStrip.ResumeLayout(false);
            this.TabControl.ResumeLayout(false);
            this.AccountTabPage.ResumeLayout(false);
            this.AccountTabPage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.SubscriptionTabPage.ResumeLayout(false);
            this.SubscriptionTabPage.PerformLayout();
            this.FoldersPage.ResumeLayout(false);
            this.FoldersPage.PerformLayout();
            this.EncryptionTab.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.EventLogTab.ResumeLayout(false);
            this.AboutTab.ResumeLayout(false);
            this.AboutTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TempFileSystemWatcher)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NotifyIcon LanvotiaNotifyIcon;
        private System.Windows.Forms.ContextMenuStrip LanvotiaContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ExittoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PropertiesToolStripMenuItem2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage AccountTabPage;
        private System.Windows.Forms.TabPage SubscriptionTabPage;
        private System.Windows.Forms.Label YourNameLabel;
        private System.IO.FileSystemWatcher FileSystemWatcher;
        private System.Windows.Forms.TabPage EventLogTab;
        private System.Windows.Forms.ListBox EventLogListBox;
        private System.Windows.Forms.TabPage AboutTab;
        private System.Windows.Forms.Button SelectDropboxFolderButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox DropboxFolderTextBox;
        private System.Windows.Forms.Button SelectWatchFolderButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox WatchFolderTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ProfileIDTextBox;
        private System.Windows.Forms.CheckBox SubscriptionCheckBox;
        private System.Windows.Forms.CheckBox AutoStartCheckBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TextBox LanvoTiaUserAccountTextBox;
        private System.Windows.Forms.Label VersionLable;
        private System.Windows.Forms.Label ComputerNameLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button AttachButton;
        private System.Windows.Forms.TabPage FoldersPage;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button RemoveButton;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.ListBox FolderListBox;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button CheckSubStatusButton;
        private System.Windows.Forms.TextBox SubStatusTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox InternetTimeOutTextBox;
        private System.Windows.Forms.TabPage EncryptionTab;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem EncryptToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button DecryptButton;
        private System.IO.FileSystemWatcher TempFileSystemWatcher;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button SelectTempFolderButton;
        private System.Windows.Forms.TextBox LanvoTiaFolderTextBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListBox CheckedOutListBox;
        private System.Windows.Forms.Button CheckInButton;
        private System.Windows.Forms.Button UpdateButton;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox EmailTextBox;
        private new System.Windows.Forms.Button HelpButton;
        private System.Windows.Forms.LinkLabel InterestedLinkLabel;
    }
}
