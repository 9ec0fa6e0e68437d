using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Lanvotia.SubscriptionTest;


namespace Lanvotia
{
    public partial class LanvotiaForm : Form
    {
        /// <summary>
        /// Static list of extra monitored folders. LoadSettings replaces it with a new list read
        /// from the Folders registry key and binds FolderListBox to it. AddButton_Click_1 and
        /// RemoveButton_Click_1 edit it, SaveSettings rewrites the registry from it, and the
        /// watcher handlers scan it. It stays null until LoadSettings has run.
        /// </summary>
        public static List<string> watchfolders;

        public LanvotiaForm()
        {
            InitializeComponent();
            // Logging has to follow InitializeComponent, because EventMessage writes into
            // EventLogListBox, which that call creates.
            EventMessage("Lanvotia started");
        }

        private void Lanvotia_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the window so only the tray icon remains; the tray Properties item
            // calls Show to bring it back.
            if (FormWindowState.Minimized == this.WindowState)
                this.Hide();
        }

        private void LanvotiaNotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            
        }

        private void Lanvotia_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every other close reason, including the title-bar close button, is cancelled and the
            // window is only hidden, so both watchers keep running in the background.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
            {
                Hide();
                e.Cancel = true;
            }
        }

        private void ExittoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exit is refused while NotifyLib.FileLinks holds any checked-out temp copies. The
            // user is taken to the Encryption tab, selected by its Name key, where those copies
            // can be checked in.
            if (NotifyLib.FileLinks.Count > 0)
            {
                MessageBox.Show("You have decrypted files checked out in the Lanvotia temp-folder. Please check-in before exit", "Nofitybox warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                //Change tab
                TabControl.SelectTab("EncryptionTab");
                //Make form visible
                Show();
            }
            else
            {
                //Take the icon out of the tray before the message loop ends
                LanvotiaNotifyIcon.Visible = false;
                // Application.Exit raises FormClosing with CloseReason.ApplicationExitCall, the
                // one reason Lanvotia_FormClosing lets through.
                Application.Exit();            
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            if (NotifyLib.ValidSubcription())
            {
                FolderBrowserDialog watchfolderDialog = new FolderBrowserDialog();
                watchfolderDialog.ShowDialog();
                FolderListBox.Items.Add(watchfolderDialog.SelectedPath);
            }
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            if (FolderListBox.SelectedIndex > -1)
            {
                FolderListBox.Items.RemoveAt(FolderListBox.SelectedIndex);
            }
        }

        private void AutoStartCheckBox_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void FileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {
        }

        private void FileSystemWatcher_Created(object sender, FileSystemEventArgs e)
        {
            EventMessage(e.FullPath + " created");
            // NotifyLib splits the new file's full path into the watched document's folder
            // (watchpath) and its file name. An empty watchpath makes the handler do nothing
            // beyond the log entry.
            string watchpath = NotifyLib.GetFilePathFromLockFile(e.FullPath);
            string file = NotifyLib.GetFileNameFromLockFile(e.FullPath);
            string filepath = e.FullPath;

            if (watchpath != "")
            {
                // WatchFolder0 carries the trailing separator appended in LoadSettings and
                // SaveSettings, so this is an exact string match against the folder in that form.
                // This single-folder route needs no subscription.
                if (watchpath == NotifyLib.WatchFolder0)
                {
                    //Use the function DocumentCheckOut() which also checks if the file is a lock file etc.
                    DocumentCheckOut(filepath, watchpath, file);
                }
                else //Other watchfolders needs to be included
                {

                    // The first listed folder that matches ends the scan through return, so
                    // overlapping entries such as a folder and one of its subfolders cause only
                    // one check-out.
                    foreach (string watchfolder in watchfolders)
                    {
                        //Locked document seen in any watchfolder: Lookup folder ignore filename
                        string watchfolderslash = watchfolder + Path.DirectorySeparatorChar;
                        string watchpathtrim;
                        // Prefix test: for watchfolder C:\Sync\Docs the slash form is
                        // C:\Sync\Docs\ (13 characters). A watchpath of C:\Sync\Docs\Sub\ is
                        // longer, and its first 13 characters match. For C:\Sync\Docs2\ the first
                        // 13 characters are C:\Sync\Docs2, which does not match, and that is why
                        // the separator is appended before comparing.
                        if (watchpath.Length > watchfolderslash.Length)
                        {
                            watchpathtrim = watchpath.Substring(0, watchfolderslash.Length);
                        }
                        else
                        {
                            // A watchpath no longer than the slash form is compared whole, so only
                            // the exact folder matches and a shorter path never does.
                            watchpathtrim = watchpath;
                        }
                        if (watchpathtrim == watchfolderslash)
                        {
                            //check if user has specified subscription
                            if (SubscriptionCheckBox.Checked)
                            {
                                DocumentCheckOut(filepath, watchpath, file);
                                return;
                            }
                            else
                            {
                                //Do not check-out documents without a subscription
                                Thread.Sleep(3000);
                                // The three-second sleep just above runs on the UI thread, because
                                // the watcher's SynchronizingObject is this form, so the window
                                // does not respond for that time before the warning appears.
                                MessageBox.Show("The document you try to open is NOT managed and checked-out by Lanvotia due to an invalid subscription ProfileID. Please attach this computer to a valid subscription.", "Lanvotia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a lock file that appeared for a watched document. Offline, it only warns.
        /// Online, and once NotifyLib confirms a lock file, it shows either WarningForm naming the
        /// current owner and computer or CheckOutForm to take the document. Both forms are opened
        /// modeless through Visible, so the watcher handler returns at once.
        /// </summary>
        private void DocumentCheckOut(string FullPath, string Path, string File)
        {
            string checkoutWatchpath = Path;
            string checkoutFile = File;
            string checkoutLockFilePath = FullPath;

            //Check if online
            if (!NotifyLib.ConnectionAvailable(Convert.ToInt32(InternetTimeOutTextBox.Text)))
            {
                // The connectivity probe uses the timeout text box value in milliseconds. When the
                // probe fails, no lock check is done at all and the user keeps working on the
                // document without a check-out.
                MessageBox.Show("Your computer seems to be offline. You can work with the file you opened, but there is a risk that some other Dropbox user is editing this document at the same time and that there will be a Dropbox version conflict.", "Lanvotia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else //Online
            {
                if (NotifyLib.IsLockFile(checkoutLockFilePath))
                {
                    string currentOwner;
                    string currentComputer;

                    NotifyLib.CheckFileCheckedOutByOther(checkoutWatchpath, checkoutFile, out currentOwner, out currentComputer);

                    // An empty currentOwner from CheckFileCheckedOutByOther means no other user
                    // holds the document.
                    if (currentOwner != "")//Checked out by currentOwner and currentComputer
                    {
                        //Alert user who have checkout the document
                        WarningForm warningForm = new WarningForm(checkoutWatchpath, checkoutFile, currentOwner,currentComputer,false);
                        warningForm.TopMost = true;
                        warningForm.Visible = true;
                    }
                    else //No other user
                    {
                        //Open form to assign to user and lock doc
                        CheckOutForm checkOutForm = new CheckOutForm(checkoutWatchpath, checkoutFile, false);
                        checkOutForm.TopMost = true;
                        checkOutForm.Visible = true;
                    }
                }
            }
        }

        private void FileSystemWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            EventMessage(e.FullPath + " deleted");
            // Same path split and the same WatchFolder0 or listed-folder routing as in
            // FileSystemWatcher_Created, with the same subscription gate, but deletions lead to
            // check-in.
            string watchpath = NotifyLib.GetFilePathFromLockFile(e.FullPath);
            string file = NotifyLib.GetFileNameFromLockFile(e.FullPath);
            string filepath = e.FullPath;

            if (watchpath != "")
            {
                //Checkin the lockfile if the file was deleted and the file is a lock-file
                if (watchpath == NotifyLib.WatchFolder0)
                {
                    //Use the function DocumentCheckIn() which also checks if the file is a lock file etc.
                    DocumentCheckIn(filepath, watchpath, file);
                }
                else //Other watchfolders needs to be included
                {
                    foreach (string watchfolder in watchfolders)
                    {
                        //Locked document seen in any watchfolder: Lookup folder ignore filename
                        string watchfolderslash = watchfolder + Path.DirectorySeparatorChar;
                        string watchpathtrim;
                        if (watchpath.Length > watchfolderslash.Length)
                        {
                            watchpathtrim = watchpath.Substring(0, watchfolderslash.Length);
                        }
                        else
                        {
                            watchpathtrim = watchpath;
                        }
                        if (watchpathtrim == watchfolderslash)
                        {
                            //check if user has specified subscription
                            if (SubscriptionCheckBox.Checked)
                            {
                                DocumentCheckIn(filepath, watchpath, file);
                                return;
                            }
                            else
                            {
                                //Do not check-in documents without a subscription
                                Thread.Sleep(3000);
                                MessageBox.Show("The document you try to close is NOT managed and checked-out by Lanvotia due to an invalid subscription ProfileID. Please attach this computer to a valid subscription.", "Lanvotia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Only a lock file of a document that NotifyLib reports as checked out by this user leads
        /// to CheckInForm. Unlike check-out, no connectivity probe is made, and a deletion for
        /// someone else's document is ignored without a message.
        /// </summary>
        private void DocumentCheckIn(string FullPath, string Path, string File)
        {
            string checkinWatchpath = Path;
            string checkinFile = File;
            string checkinLockFilePath = FullPath;

            if (NotifyLib.IsLockFile(checkinLockFilePath))
            {
                if (NotifyLib.CheckFileCheckedOutByMe(checkinWatchpath, checkinFile))
                {
                    //Open form to check in doc
                    CheckInForm checkInForm = new CheckInForm(checkinWatchpath, checkinFile, false, "");
                    checkInForm.TopMost = true;
                    checkInForm.Visible = true;
                }
            }
        }

        private void FileSystemWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            // Renames are only logged; a renamed lock file triggers neither check-out nor
            // check-in.
            EventMessage(e.FullPath + " renamed");
        }

        private void EventMessage(string EventMessage)
        {
            // Each entry is prefixed with the local time in the current culture's default format.
            EventLogListBox.Items.Add(System.DateTime.Now.ToString() + " " + EventMessage);
        }

        private void Lanvotia_Load(object sender, EventArgs e)
        {
            // Load fires before Shown, so LanvotiaForm_Shown already sees the folder text that
            // LoadSettings fills in.
            LoadSettings();
        }

        private void LoadSettings()
        {
            // CreateSubKey opens the per-user Run key, creating it if absent. A value named
            // Lanvotia there is what SaveSettings writes for auto-start, so its presence alone
            // sets the check box.
            RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
            if (registryKey.GetValue("Lanvotia") == null)
            {
                AutoStartCheckBox.Checked = false;
            }
            else
            {
                AutoStartCheckBox.Checked = true;
            }
            registryKey.Close();
            
            
            try
            {
                // Settings live under HKEY_LOCAL_MACHINE. Any exception inside this try block
                // shows its message and skips the rest of the block, but the link setup, StartUp
                // and folder loading after it still run.
                RegistryKey lanvotiaRegKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Lanvotia\Settings", RegistryKeyPermissionCheck.ReadSubTree);
                string LanvotiaUserAccount = (string)lanvotiaRegKey.GetValue("LanvotiaUserAccount");
                string DropboxFolder = (string)lanvotiaRegKey.GetValue("DropboxFolder");
                string WatchFolder0 = (string)lanvotiaRegKey.GetValue("WatchFolder0");
                // UseSubscription holds the text True or False, because SaveSettings passes a bool
                // to SetValue, which stores it as its ToString text.
                string UseSubscription = (string)lanvotiaRegKey.GetValue("UseSubscription");
                string Email = (string)lanvotiaRegKey.GetValue("Email");
                string ProfileID = (string)lanvotiaRegKey.GetValue("ProfileID");
                string InternetTimeOut = (string)lanvotiaRegKey.GetValue("InternetTimeOut");
                string LanvoTiaFolder = (string)lanvotiaRegKey.GetValue("LanvoTiaFolder");
                lanvotiaRegKey.Close();

                ComputerNameLabel.Text = "(Not your computer name: " + NotifyLib.ComputerName + ")";

                //If the user alredy have activated Lanvotia
                LanvoTiaUserAccountTextBox.Text = LanvotiaUserAccount;
                DropboxFolderTextBox.Text = DropboxFolder;
                WatchFolderTextBox.Text = WatchFolder0;

                // The comparison is case-sensitive on True; a missing or different value turns
                // subscription off both in the check box and in NotifyLib.Subscription.
                if (UseSubscription == "True")
                {
                    // Setting Checked also fires SubscriptionCheckBox_CheckedChanged_1, which
                    // enables or disables the ProfileID and folder-list controls to match.
                    SubscriptionCheckBox.Checked = true;
                    NotifyLib.Subscription = true;
                }
                else
                {
                    SubscriptionCheckBox.Checked = false;
                    NotifyLib.Subscription = false;
                }

                EmailTextBox.Text = Email;
                ProfileIDTextBox.Text = ProfileID;
                LanvoTiaFolderTextBox.Text =  LanvoTiaFolder;

                //If not valid value, reset to 2000
                if (Convert.ToInt32(InternetTimeOut) < 500) 
                {
                    // Convert.ToInt32 of a missing (null) value returns 0, so a first run gets
                    // 2000 ms. A stored 300 is also replaced, while 1000 is kept. Text that is not
                    // a number throws and ends the block in the catch below.
                    InternetTimeOut = "2000";
                }
                InternetTimeOutTextBox.Text = InternetTimeOut;
                if (InternetTimeOutTextBox.Text != null)
                {
                    // NotifyLib keeps the timeout as text, not as a number.
                    NotifyLib.InternetTimeOut = InternetTimeOutTextBox.Text;                    
                }

                // The Lanvotia folder counts as usable only if its Temp subfolder exists.
                // Otherwise folders are created under the user's Documents folder and the text box
                // is pointed at Documents\Lanvotia; the registry is not updated until SaveSettings
                // runs.
                if (LanvoTiaFolderTextBox.Text == null || LanvoTiaFolderTextBox.Text == "" || !Directory.Exists(LanvoTiaFolderTextBox.Text + Path.DirectorySeparatorChar + "Temp"))
                {
                    string personalfolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    NotifyLib.CreateLanvoTiaFolders(personalfolder);
                    LanvoTiaFolderTextBox.Text = personalfolder + Path.DirectorySeparatorChar + "Lanvotia";
                }

                NotifyLib.LanvotiaUser = LanvotiaUserAccount;
                // Temp and Backup paths derive from the Lanvotia folder, e.g. D:\Data\Lanvotia
                // gives D:\Data\Lanvotia\Temp and D:\Data\Lanvotia\Backup.
                NotifyLib.LanvotiaTempFolder = LanvoTiaFolderTextBox.Text + Path.DirectorySeparatorChar + "Temp";
                NotifyLib.LanvotiaBackupFolder = LanvoTiaFolderTextBox.Text + Path.DirectorySeparatorChar + "Backup";

                // The watcher is pointed at the stored root folder. IncludeSubdirectories is set
                // in the designer, so it sees files in every folder below that root. WatchFolder0
                // gets a trailing separator so the Created and Deleted handlers can compare it
                // with lock-file folders.
                if (DropboxFolder != null)
                {
                    NotifyLib.WatchFolder0 = WatchFolder0 + Path.DirectorySeparatorChar;
                    FileSystemWatcher.Path = DropboxFolder;
                    FileSystemWatcher.EnableRaisingEvents = true;
                }
                                
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }

            // Replaces the designer's default link, which spans the whole text, with one whose
            // LinkData holds the address that linkLabel1_LinkClicked opens.
            linkLabel1.Links.Remove(linkLabel1.Links[0]);
            linkLabel1.Links.Add(0, linkLabel1.Text.Length, "http://product-site.example");

            //Notify the server that Lanvotia has started (ProfileID, computer name and e-mail address)
            StartUp();

            if (SubscriptionCheckBox.Checked)
            {
                // The startup check against the service can turn the check box and
                // NotifyLib.Subscription off if the computer is no longer attached, before the
                // temp watcher decision below.
                CheckComputerSubscription();
            }        

            //Track other watchfolders
            watchfolders = new List<string>();

            if (SubscriptionCheckBox.Checked)
            {
                if (NotifyLib.LanvotiaTempFolder != null)
                {
                    // The temp watcher's path is set only with a subscription; its Deleted handler
                    // is what checks decrypted temp copies back in.
                    TempFileSystemWatcher.Path = NotifyLib.LanvotiaTempFolder;
                }
            }
            
            //Add value from stored settings
            try
            {
                RegistryKey WatchListRegKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Lanvotia\Folders", RegistryKeyPermissionCheck.ReadSubTree);
                // Folder values are named 0, 1, 2 and so on, and are read by index up to
                // ValueCount. With values 0 and 2 stored, the count is 2: value 1 reads null and
                // is skipped, and value 2 is never read.
                int count = WatchListRegKey.ValueCount;

                for (int i = 0; i < count; i++)
                {
                    string watchFolder = (string)WatchListRegKey.GetValue(i.ToString());
                    if (watchFolder != null)
                    {
                        watchfolders.Add(watchFolder);
                    }
                }
                WatchListRegKey.Close();
            }

            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            // Binding makes FolderListBox positions equal watchfolders positions, which
            // RemoveButton_Click_1 relies on when it removes by SelectedIndex.
            FolderListBox.DataSource = watchfolders;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void SaveSettings()
        {
            // Checks run in order, and the first failure returns before anything is written. A
            // true result here means the name holds a disallowed character; the label lists ' / -
            // ´.
            if (NotifyLib.CheckInvalidStringChar(LanvoTiaUserAccountTextBox.Text))
            {
                MessageBox.Show("Your name contains invalid characters. Please change!");
                return;
            }
            if (!NotifyLib.CheckTextBox(LanvoTiaUserAccountTextBox.Text,"'Your name'"))
            {
                return;
            }
            if (!NotifyLib.CheckTextBox(DropboxFolderTextBox.Text, "Dropbox path"))
            {
                return;
            }
            if (!NotifyLib.CheckTextBox(EmailTextBox.Text, "'Your e-mail address'"))
            {
                return;
            }

            if (AutoStartCheckBox.Checked)
            {
                //Set to start on next start up
                RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                // The executable path under the Run key is what Windows starts at logon.
                // Unchecking deletes the value, and the false argument keeps a missing value from
                // being an error.
                registryKey.SetValue("Lanvotia", Application.ExecutablePath.ToString());
                registryKey.Close();
            }
            else
            {
                //Remove for next start up
                RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                registryKey.DeleteValue("Lanvotia", false);
                registryKey.Close();
            }


            // Unlike LoadSettings, CreateSubKey here opens the key writable, creating it if
            // absent.
            RegistryKey lanvotiaRegKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Lanvotia\Settings");

            if (lanvotiaRegKey == null) 
            {
                MessageBox.Show("There is no Lanvotia setting in the registry");
            }
            else
            {

                try
                {
                    lanvotiaRegKey.SetValue("LanvotiaUserAccount", LanvoTiaUserAccountTextBox.Text);
                    lanvotiaRegKey.SetValue("DropboxFolder", DropboxFolderTextBox.Text);
                    lanvotiaRegKey.SetValue("WatchFolder0", WatchFolderTextBox.Text);
                    // The bool is stored as the text True or False, which LoadSettings compares
                    // against.
                    lanvotiaRegKey.SetValue("UseSubscription", (SubscriptionCheckBox.Checked));

                    lanvotiaRegKey.SetValue("Email", EmailTextBox.Text);
                    lanvotiaRegKey.SetValue("ProfileID", ProfileIDTextBox.Text);
                    lanvotiaRegKey.SetValue("InternetTimeOut", (InternetTimeOutTextBox.Text));

                    // Same Temp-folder rule as in LoadSettings: if Temp is missing, the folders
                    // are recreated under Documents and that location is what gets saved on the
                    // next line.
                    if (!Directory.Exists(LanvoTiaFolderTextBox.Text + Path.DirectorySeparatorChar + "Temp"))
                    {
                        string personalfolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        NotifyLib.CreateLanvoTiaFolders(personalfolder);
                        LanvoTiaFolderTextBox.Text = personalfolder + Path.DirectorySeparatorChar + "Lanvotia";
                    }
                    lanvotiaRegKey.SetValue("LanvoTiaFolder", LanvoTiaFolderTextBox.Text);                    

                    NotifyLib.LanvotiaUser = LanvoTiaUserAccountTextBox.Text;

                    NotifyLib.LanvotiaTempFolder = LanvoTiaFolderTextBox.Text + Path.DirectorySeparatorChar + "Temp";
                    NotifyLib.LanvotiaBackupFolder = LanvoTiaFolderTextBox.Text + Path.DirectorySeparatorChar + "Backup";
                    
                    if (DropboxFolderTextBox.Text != null)
                    {
                        // The watcher is re-pointed immediately, so a new root folder or
                        // WatchFolder0 takes effect without a restart.
                        NotifyLib.WatchFolder0 = WatchFolderTextBox.Text + Path.DirectorySeparatorChar;
                        FileSystemWatcher.Path = DropboxFolderTextBox.Text;
                        FileSystemWatcher.EnableRaisingEvents = true;
                    }

                    if (SubscriptionCheckBox.Checked)
                    {
                        if (NotifyLib.LanvotiaTempFolder != null)
                        {
                            // The temp watcher is only enabled here when subscription is on;
                            // turning subscription off does not disable an already running temp
                            // watcher.
                            TempFileSystemWatcher.EnableRaisingEvents = true;
                            TempFileSystemWatcher.Path = NotifyLib.LanvotiaTempFolder;
                        }
                    }

                    if (InternetTimeOutTextBox.Text != null)
                    {
                        NotifyLib.InternetTimeOut = InternetTimeOutTextBox.Text;
                    }
                    
                    if (SubscriptionCheckBox.Checked)
                    {
                        NotifyLib.Subscription = true;
                    }
                    else
                    {
                        NotifyLib.Subscription = false;
                    }
                }

                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }

                finally
                {
                    lanvotiaRegKey.Close();
                }
            }

            //Save watchfolders
            RegistryKey WatchListRegKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Lanvotia\Folders");
            if (WatchListRegKey == null)
            {
                MessageBox.Show("There is no Lanvotia setting in the registry");
            }
            else
            {

                try
                {
                    //Delete all values
                    int count = WatchListRegKey.ValueCount;

                    // Old values 0 to count-1 are deleted, and the list is rewritten from index 0.
                    // For example, three stored folders and two in the list leave values 0 and 1.
                    // DeleteValue throws on a missing name, which lands in the catch and stops the
                    // rewrite.
                    for (int i = 0; i < count; i++)
                    {
                        WatchListRegKey.DeleteValue(i.ToString());
                    }

                    //Replace all values
                    int j = 0;
                    foreach(string watchfolder in watchfolders)
                    {
                        //Adding value
                        WatchListRegKey.SetValue(j.ToString(), watchfolder);
                        j++;
                    }
                }

                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }

                finally
                {
                    WatchListRegKey.Close();
                }
            }

            MessageBox.Show("Account information saved", "Lanvotia", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        
        private void SelectDropboxFolderButton_Click(object sender, EventArgs e)
        {
            // The chosen folder only fills the text box; SaveSettings persists it and re-points
            // the watcher.
            DropboxFolderTextBox.Text = NotifyLib.SelectFolderDialog(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Select Dropbox root folder");
        }

        private void SelectWatchFolderButton_Click(object sender, EventArgs e)
        {
            // Browsing starts at the selected root folder, so the monitored folder is normally
            // picked inside it.
            WatchFolderTextBox.Text = NotifyLib.SelectFolderDialog(DropboxFolderTextBox.Text, "Select folder to monitor");
        }

        /// <summary>
        /// The two modes exclude each other. A subscription turns off the single WatchFolder0
        /// picker and turns on ProfileID, Attach, status and the multi-folder list; unticking
        /// reverses every one of these. This also runs whenever code sets Checked.
        /// </summary>
        private void SubscriptionCheckBox_CheckedChanged_1(object sender, EventArgs e)
        {
            //Allow settings if user has paid subscription

            if (SubscriptionCheckBox.Checked)
            {
                SelectWatchFolderButton.Enabled = false;
                WatchFolderTextBox.Enabled = false;
                ProfileIDTextBox.Enabled = true;
                AttachButton.Enabled = true;
                CheckSubStatusButton.Enabled = true;
                FolderListBox.Enabled = true;
                AddButton.Enabled = true;
                RemoveButton.Enabled = true;
            }
            else
            {
                SelectWatchFolderButton.Enabled = true;
                WatchFolderTextBox.Enabled = true;
                ProfileIDTextBox.Enabled = false;
                AttachButton.Enabled = false;
                CheckSubStatusButton.Enabled = false;
                FolderListBox.Enabled = false;
                AddButton.Enabled = false;
                RemoveButton.Enabled = false;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the link's LinkData, set in LoadSettings, through the shell's default handler.
            System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo(e.Link.LinkData.ToString());
            System.Diagnostics.Process.Start(sInfo);
        }

        private void LanvotiaForm_Shown(object sender, EventArgs e)
        {
            //Hide the form if Lanvotia is already configured
            if (DropboxFolderTextBox.Text != "")
            {
                // A non-empty root folder means settings were loaded, so the app starts straight
                // in the tray; on a first run the window stays visible for setup.
                Hide();
            }
        }

        private void AutoStartCheckBox_CheckedChanged_1(object sender, EventArgs e)
        {

        }

        private void AttachButton_Click(object sender, EventArgs e)
        {
            //Check if text has been specified
            if (!NotifyLib.CheckTextBox(ProfileIDTextBox.Text,"ProfileID"))
            { 
            }
            else
            {
                // Nothing happens if the ProfileID box is empty. Attaching needs the web service
                // reachable; otherwise only an error message is shown and nothing is saved.
                if (NotifyLib.WebServiceAvailable())
                {
                    string ProfileID = ProfileIDTextBox.Text;
                    string Email = EmailTextBox.Text;                    

                    Subscription Subobject = new Subscription();
                    // A false result is treated as a ProfileID never used before, and the user is
                    // offered to register it.
                    bool subscription = Subobject.CheckSubscription(ProfileID);
                    if (subscription)
                    {
                        string result = Subobject.AttachComputer(ProfileID, Email, NotifyLib.ComputerName);
                        // 17 is the length of both Your subscription and This subscription. The
                        // first reply opens UnAttachForm with the full text, the second only shows
                        // a warning, and any other reply counts as a successful attach.
                        if (result.Substring(0, 17) == "Your subscription")
                        {
                            UnAttachForm unAttachForm = new UnAttachForm(result, ProfileID);
                            unAttachForm.Show();

                        }
                        else
                        {
                            if (result.Substring(0, 17) == "This subscription")
                            {
                                MessageBox.Show(result, "Lanvotia", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            }
                            else
                            {
                                MessageBox.Show("Don't forget to specify which folders Lanvotia should monitor in the 'Folders' tab", "Lanvotia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }

                    else
                    {
                        //Ask for using it anyway 
                        DialogResult dialogResult = MessageBox.Show("This subcription ProfileID has never been used before. Are you sure you have typed the correct ProfileID code? Do you want to register this ProfileID?", "New registration of ProfileID", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dialogResult == DialogResult.Yes)
                        {
                            //Create subscription
                            string result = Subobject.CreateSubscription(ProfileID,Email,NotifyLib.ComputerName);
                            // The service's reply to the registration is shown as is, followed by
                            // the fixed note about validation and the Folders tab.
                            MessageBox.Show(result);
                            MessageBox.Show("This subscription will be validated during the next 24 hours. But you will be able to use this ProfileID right now. Don't forget to specify which folders Lanvotia should monitor in the 'Folders' tab");
                    
                        }
                    }
                                        
                    // Whatever branch was taken, including a declined registration, the status is
                    // re-read from the service and then all settings are saved. SaveSettings can
                    // still stop early on its own field checks.
                    CheckComputerSubscription();
                    SaveSettings();
                }
                else
                {
                MessageBox.Show("Lanvotia is not able to connect to the Lanvotia webservice to validate the subscription.", "Lanvotia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }        
            }
        }

        private void AddButton_Click_1(object sender, EventArgs e)
        {
            // An empty result, meaning nothing was chosen, is not added, but the list is rebound
            // either way. Changes reach the registry only through SaveSettings.
            string watchfolder = NotifyLib.SelectFolderDialog(DropboxFolderTextBox.Text, "Select folder to monitor");
            if (watchfolder != "")
            {
                watchfolders.Add(watchfolder);
            }
            // A List<T> raises no change notifications, so setting DataSource to null and back
            // forces the list box to show the new contents.
            FolderListBox.DataSource = null;
            FolderListBox.DataSource = watchfolders;
        }

        private void RemoveButton_Click_1(object sender, EventArgs e)
        {
            int selectedIndex = FolderListBox.SelectedIndex;
            if (selectedIndex > -1)
            {
                // Because of the binding, the list box index is also the index in watchfolders.
                // With nothing selected, the list is left unchanged but still rebound.
                watchfolders.RemoveAt(selectedIndex);
            }
            ((CurrencyManager)BindingContext[watchfolders]).Refresh();
            FolderListBox.DataSource = null;
            FolderListBox.DataSource = watchfolders;
        }

        private void CheckSubStatusButton_Click(object sender, EventArgs e)
        {
            //Check subscription
            //Check if text has been specified
            if (NotifyLib.CheckTextBox(ProfileIDTextBox.Text,"ProfileID"))
            {
                CheckComputerSubscription();            
            }
        }

        /// <summary>
        /// Asks the service whether the ProfileID exists and whether this computer is attached to
        /// it. Each answer sets the status text, colour, check box and NotifyLib.Subscription
        /// together.
        /// </summary>
        private void CheckComputerSubscription()
        {
            string ProfileID = ProfileIDTextBox.Text;
            string Email = EmailTextBox.Text;

            if (NotifyLib.WebServiceAvailable())
            {
                Subscription Subobject = new Subscription();
                bool CheckSubScription = Subobject.CheckSubscription(ProfileID);

                if (CheckSubScription)
                {
                    //Check Computerstatus
                    bool CheckComputer = Subobject.CheckComputer(ProfileID,NotifyLib.ComputerName);
                    if (CheckComputer)
                    {
                        SubStatusTextBox.Text = "The subscription ProfileID is valid, and this computer is attached to the ProfileID";
                        SubStatusTextBox.BackColor = System.Drawing.Color.Green;
                        // Setting Checked here runs SubscriptionCheckBox_CheckedChanged_1, so the
                        // control states follow the service's answer.
                        SubscriptionCheckBox.Checked = true;
                        NotifyLib.Subscription = true;

                    }
                    else
                    {
                        SubStatusTextBox.Text = "This computer can not be attached to this subscription. The subscription ProfileID can be invalid, or this computer can be unattached from this ProfileID";
                        SubStatusTextBox.BackColor = System.Drawing.Color.Red;
                        SubscriptionCheckBox.Checked = false;
                        NotifyLib.Subscription = false;
                    }
                }
                else
                {
                    SubStatusTextBox.Text = "Subscription ProfileID is not valid";
                    SubStatusTextBox.BackColor = System.Drawing.Color.Red;
                    SubscriptionCheckBox.Checked = false;
                    NotifyLib.Subscription = false;
                    
                }
            }
            else
            {
                // When the service cannot be reached, the check box and NotifyLib.Subscription
                // keep their current values and only the status text changes.
                SubStatusTextBox.Text = "There is no Internet connection available, or the Lanvotia webserver is not available right now to validate the subscription.";
            }
        }

        /// <summary>
        /// Called once from LoadSettings before the subscription check; an empty ProfileID is still
        /// sent. Any non-empty reply is shown in a modeless MessageForm, and an unreachable service
        /// is skipped without a message.
        /// </summary>
        private void StartUp()
        {
            string ProfileID = ProfileIDTextBox.Text;
            string Email = EmailTextBox.Text;

            if (NotifyLib.WebServiceAvailable())
            {
                Subscription Subobject = new Subscription();
                string result = Subobject.StartUp(ProfileID, NotifyLib.ComputerName, Email);
                if (result != "")
                {
                    MessageForm messageForm = new MessageForm(ProfileID, result);
                    messageForm.Show();
                }
            }
        }

        private void SelectTempFolderButton_Click(object sender, EventArgs e)
        {
            string personalfolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string lanvotiafolder = NotifyLib.SelectFolderDialog(personalfolder,"Select where you want to place your Lanvotia folder");
            // The folders are created at the chosen location right away, but the new path is
            // stored only when Save is pressed. The text box gets the chosen folder plus
            // \Lanvotia, matching what LoadSettings uses for Documents.
            NotifyLib.CreateLanvoTiaFolders(lanvotiafolder);
            LanvoTiaFolderTextBox.Text = lanvotiafolder + Path.DirectorySeparatorChar + "Lanvotia";
        }

        private void PropertiesToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Brings back the window that minimizing or closing has hidden.
            Show();
        }

        private void EncryptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Selecte one or many files
            string backupFilePrefix = NotifyLib.GenerateBackupFilePrefix();
            // The backup prefix is generated once, before the dialog, so every file in one batch
            // shares the same prefix.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckPathExists = true;
            openFileDialog.ShowReadOnly = false;
            openFileDialog.ReadOnlyChecked = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.ValidateNames = true;
            openFileDialog.Multiselect = true;
            openFileDialog.Title = "Lanvotia - Select file or files to encrypt";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //Select the folder to place the encrypted files in
                string watchfolder = NotifyLib.OpenFolderDialog(DropboxFolderTextBox.Text, false) + Path.DirectorySeparatorChar;

                //ENTER ENCRYPTION PASSWORD

                string password;
                // Cancelling the password dialog ends the command before any file is backed up or
                // encrypted; the using block disposes the dialog either way.
                using (EnterPasswordForm f = new EnterPasswordForm())
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        password = f.FilePassword;
                    }
                    else
                    {
                        return;
                    }
                }

                //ENCRYPT THE MARKED FILES AND MOVE TO .notify

                    // indicate that an operation is in progress
                    Cursor.Current = Cursors.WaitCursor;

                    foreach (String file in openFileDialog.FileNames)
                    {
                        string filename = Path.GetFileName(file);

                        //Backup file to backup folder
                        try
                        {
                            // Each file is first copied to Backup\<prefix> <name>. File.Copy does
                            // not overwrite, so an existing backup with that name throws and that
                            // file is not encrypted. The error is shown and the loop goes on with
                            // the next file.
                            string destinationFile = LanvoTiaFolderTextBox.Text + Path.DirectorySeparatorChar + "Backup" + Path.DirectorySeparatorChar + backupFilePrefix + " " + filename; 
                            System.IO.File.Copy(file, destinationFile);
                            
                                //Encrypt and move to watchfolder
                            NotifyLib.EncryptFile(file, filename, watchfolder, password);
                        }
                        catch (System.Exception ex)
                        {
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(ex.Message);
                        }

                    }

                    // reset the wait cursor
                    Cursor.Current = Cursors.Default;
                
            }
        }

        private void DecryptButton_Click(object sender, EventArgs e)
        {
            // Only .notify files are offered, cancelling does nothing, and NotifyLib decides where
            // the decrypted result is written.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "notify files (*.notify)|*.notify";
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog1.Title = "Select an encrypted Lanvotia file";

            string fileToDecrypt;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileToDecrypt = openFileDialog1.FileName;
            }
            else
            {
                return;
            }
            NotifyLib.DecryptAndSaveFile(fileToDecrypt);            
        }

        private void TempFileSystemWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            EventMessage(e.FullPath + " deleted");
            string filepath = e.FullPath;

            // Only lock files are acted on. Their folder and name parts are joined to rebuild the
            // temp copy's path, which is then looked up in FileLinks.
            if (NotifyLib.IsLockFile(filepath))
            {
                string FilepathFile = NotifyLib.GetFilePathFromLockFile(e.FullPath) + NotifyLib.GetFileNameFromLockFile(e.FullPath); 
                string sourceFilePath = "";
                string password = "";
                foreach (FileLink filelink in NotifyLib.FileLinks)
                {
                    // If several links share that temp path, the last one in FileLinks wins.
                    if (filelink.TempFilePath == FilepathFile)
                    {
                        sourceFilePath = filelink.SourceFilePath;
                        password = filelink.Password;
                    }


                }


                // No matching link leaves sourceFilePath empty, and nothing is checked in.
                if (sourceFilePath != "")
                {
                    NotifyLib.CheckInEncryptedFile(sourceFilePath,password);
                }

            }

        }

        private void UpdateButton_Click(object sender, EventArgs e)
        {

            // The list is rebuilt from FileLinks each time and shows file names only; Update
            // repaints the cleared box before refilling.
            CheckedOutListBox.Items.Clear();
            CheckedOutListBox.Update();
            foreach (FileLink filelink in NotifyLib.FileLinks)
            {
                CheckedOutListBox.Items.Add(Path.GetFileName(filelink.TempFilePath));
            }
        }

        private void CheckInButton_Click(object sender, EventArgs e)
        {
            if (CheckedOutListBox.SelectedItem == null)
            {
                return;
            }

            // The list box holds only file names, so the full temp path is rebuilt with
            // LanvotiaTempFolder and a separator. For example, report.docx becomes
            // <Temp>\report.docx, which must equal the link's TempFilePath exactly to match.
            string checkouttemppath = CheckedOutListBox.SelectedItem.ToString();
            string checkoutfile = NotifyLib.LanvotiaTempFolder + Path.DirectorySeparatorChar + checkouttemppath;
            string sourceFile = "";
            string password = "";
            foreach (FileLink filelink in NotifyLib.FileLinks)
            {
                if (filelink.TempFilePath == checkoutfile)
                {
                    sourceFile = filelink.SourceFilePath;
                    password = filelink.Password;
                }
            }

            // A match is accepted if either field is non-empty; after the check-in the list is
            // rebuilt so the returned file disappears.
            if (sourceFile!="" || password!="")
            {
                NotifyLib.CheckInEncryptedFile(sourceFile, password);                
                CheckedOutListBox.Items.Clear();
                CheckedOutListBox.Update();
                foreach (FileLink filelink in NotifyLib.FileLinks)
                {
                    CheckedOutListBox.Items.Add(Path.GetFileName(filelink.TempFilePath));
                }
            }
        }

        private void EncryptionTab_Click(object sender, EventArgs e)
        {
            // Same rebuild as UpdateButton_Click, run when the page surface itself is clicked.
            CheckedOutListBox.Items.Clear();
            CheckedOutListBox.Update();
            foreach (FileLink filelink in NotifyLib.FileLinks)
            {
                CheckedOutListBox.Items.Add(Path.GetFileName(filelink.TempFilePath));
            }
        }

        private void EncryptionTab_Enter(object sender, EventArgs e)
        {
            // Entering the tab refreshes the list automatically, so it reflects any check-ins the
            // temp watcher made while the tab was not shown.
            CheckedOutListBox.Items.Clear();
            CheckedOutListBox.Update();
            foreach (FileLink filelink in NotifyLib.FileLinks)
            {
                CheckedOutListBox.Items.Add(Path.GetFileName(filelink.TempFilePath));
            }
        }

        private void HelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo("http://www.product-site.example/Help.aspx");
            System.Diagnostics.Process.Start(sInfo);
        }

        private void LanvotiaContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Evaluated every time the tray menu opens, so the encrypt item follows the current
            // NotifyLib.Subscription without any other wiring.
            if (NotifyLib.Subscription)
            {
                EncryptToolStripMenuItem.Enabled = true;
            }
            else
            {
                EncryptToolStripMenuItem.Enabled = false;
            }
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            // The form's Help button and the tray Help item open the same address.
            System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo("http://www.product-site.example/Help.aspx");
            System.Diagnostics.Process.Start(sInfo);
        }

        private void InterestedLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo("http://www.product-site.example/");
            System.Diagnostics.Process.Start(sInfo);
        }

    }
}
