/*
 * Runs the program through its assembly entry point, as a real start would, and inspects the main
 * window once it has loaded and hidden itself. The entry point does not return while the program's
 * message loop runs, so Start sets up a WinForms timer first. The timer's ticks run inside that
 * loop, pass the hidden form to a callback, and then call Application.Exit so the invoke returns.
 * Each callback turns off the form's file watcher. The tests cover exiting from the tray menu,
 * loading saved settings, and starting with a .notify file argument when there is no subscription.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Lanvotia.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Starts the program as Lanvotia.exe with args, and once the configured window has loaded
        /// and hidden itself, hands it to loaded and exits; after 15 seconds it exits anyway.
        /// </summary>
        static void Start(string[] args, Action<LanvotiaForm> loaded)
        {
            // The deadline stops a window that never hides from hanging the test; in that case the
            // loop exits without the callback ever running.
            DateTime until = DateTime.Now.AddSeconds(15);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                LanvotiaForm form = Ui.Find<LanvotiaForm>();
                if (form != null && form.IsHandleCreated && !form.Visible)
                {
                    // The timer stops before the callback runs, so a callback that pumps messages
                    // or opens dialogs cannot get a second tick and a second hand-off.
                    timer.Stop();
                    loaded(form);
                    Application.Exit();
                }
                else if (DateTime.Now > until)
                {
                    Application.Exit();
                }
            };
            timer.Start();
            // This blocks until Application.Exit ends the program's message loop; args is passed
            // as the entry point's single argument.
            typeof(LanvotiaForm).Assembly.EntryPoint.Invoke(null, new object[] { args });
            timer.Dispose();
        }

        [Fact]
        public void ExitFromTheTrayMenuTakesItsIconAway()
        {
            new Setup().Saved("anna");
            NotifyIcon icon = null;
            Start(new string[0], form =>
            {
                icon = Ui.Get<NotifyIcon>(form, "LanvotiaNotifyIcon");
                Ui.Get<FileSystemWatcher>(form, "FileSystemWatcher").EnableRaisingEvents = false;
                Ui.Click(form, "ExittoolStripMenuItem_Click");
            });
            // The icon was captured inside the callback, while the program was still running, and
            // its visibility is checked after the program has exited.
            Assert.False(icon.Visible);
        }

        [Fact]
        public void StartLoadsTheSavedSettings()
        {
            Setup setup = new Setup().Saved("anna");
            // Setup deletes this Run value, so it is added back here for the form to show as
            // auto-start.
            Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").SetValue("Lanvotia", "Lanvotia.exe");
            string dropbox = null, watch = null, lanvotiaFolder = null, log = null;
            bool autoStart = false;

            Start(new string[0], form =>
            {
                dropbox = Ui.Get<TextBox>(form, "DropboxFolderTextBox").Text;
                watch = Ui.Get<TextBox>(form, "WatchFolderTextBox").Text;
                lanvotiaFolder = Ui.Get<TextBox>(form, "LanvoTiaFolderTextBox").Text;
                autoStart = Ui.Get<CheckBox>(form, "AutoStartCheckBox").Checked;
                // Only the end of the first event log line is checked, not whatever precedes the
                // start message.
                log = (string)Ui.Get<ListBox>(form, "EventLogListBox").Items[0];
                Ui.Get<FileSystemWatcher>(form, "FileSystemWatcher").EnableRaisingEvents = false;
            });

            Assert.Equal(setup.Dropbox, dropbox);
            Assert.Equal(setup.Watch, watch);
            Assert.Equal(setup.LanvotiaFolder, lanvotiaFolder);
            Assert.True(autoStart);
            Assert.EndsWith("Lanvotia started", log);
            Assert.Equal("anna", NotifyLib.LanvotiaUser);
            // WatchFolder0 is expected with a trailing separator, so a watch folder ending in
            // Shared is held as ending in Shared followed by the separator.
            Assert.Equal(setup.Watch + Path.DirectorySeparatorChar, NotifyLib.WatchFolder0);
            Assert.Equal(setup.Temp, NotifyLib.LanvotiaTempFolder);
        }

        [Fact]
        public void StartedWithANotifyFileAndNoSubscriptionItOffersToDecryptACopy()
        {
            Setup setup = new Setup().Saved("anna");
            string document = Path.Combine(setup.Root, "notes.txt");
            File.WriteAllText(document, "notes");
            // The watch folder is passed with the same trailing separator that
            // NotifyLib.WatchFolder0 holds.
            NotifyLib.EncryptFile(document, "notes.txt", setup.Watch + Path.DirectorySeparatorChar, "secret");

            // No password is passed to Ui.Run, so the password dialog is recorded by its window
            // title and closed rather than answered.
            List<string> seen = Ui.Run(() => Start(new[] { Path.Combine(setup.Watch, "notes.txt.notify") }, form =>
                Ui.Get<FileSystemWatcher>(form, "FileSystemWatcher").EnableRaisingEvents = false));

            Assert.Equal(new[] { "This file is encrypted. You have no valid subscription, but you can open this file without checking it out.", "Lanvotia - Enter password" }, seen);
        }
    }
}
