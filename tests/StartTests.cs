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
        static void Start(string[] args, Action<LanvotiaForm> loaded)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                LanvotiaForm form = Ui.Find<LanvotiaForm>();
                if (form != null)
                {
                    timer.Stop();
                    loaded(form);
                    Application.Exit();
                }
            };
            timer.Start();
            typeof(LanvotiaForm).Assembly.EntryPoint.Invoke(null, new object[] { args });
            timer.Dispose();
        }

        [Fact]
        public void StartLoadsTheSavedSettings()
        {
            Setup setup = new Setup().Saved("anna");
            Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").SetValue("Lanvotia", "Lanvotia.exe");
            string dropbox = null, watch = null, lanvotiaFolder = null, log = null;
            bool autoStart = false, visible = true;

            Start(new string[0], form =>
            {
                dropbox = Ui.Get<TextBox>(form, "DropboxFolderTextBox").Text;
                watch = Ui.Get<TextBox>(form, "WatchFolderTextBox").Text;
                lanvotiaFolder = Ui.Get<TextBox>(form, "LanvoTiaFolderTextBox").Text;
                autoStart = Ui.Get<CheckBox>(form, "AutoStartCheckBox").Checked;
                log = (string)Ui.Get<ListBox>(form, "EventLogListBox").Items[0];
                visible = form.Visible;
                Ui.Get<FileSystemWatcher>(form, "FileSystemWatcher").EnableRaisingEvents = false;
            });

            Assert.Equal(setup.Dropbox, dropbox);
            Assert.Equal(setup.Watch, watch);
            Assert.Equal(setup.LanvotiaFolder, lanvotiaFolder);
            Assert.True(autoStart);
            Assert.EndsWith("Lanvotia started", log);
            Assert.False(visible);
            Assert.Equal("anna", NotifyLib.LanvotiaUser);
            Assert.Equal(setup.Watch + Path.DirectorySeparatorChar, NotifyLib.WatchFolder0);
            Assert.Equal(setup.Temp, NotifyLib.LanvotiaTempFolder);
        }
    }
}
