using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lanvotia.Tests
{
    /// <summary>
    /// Drives the program's forms: their private members, the modal dialogs they open and the
    /// message queue that the file watchers post to.
    /// </summary>
    static class Ui
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Runs action. Each modal dialog that opens meanwhile has its message recorded and is
        /// answered: a password dialog with password, any other closed.
        /// </summary>
        public static List<string> Run(Action action, string password = null)
        {
            List<string> seen = new List<string>();
            List<Form> answered = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.Modal || answered.Contains(form))
                    {
                        continue;
                    }
                    answered.Add(form);
                    FieldInfo text = form.GetType().GetField("msgbox_text", Private);
                    seen.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    if (form is EnterPasswordForm && password != null)
                    {
                        Get<TextBox>(form, "PasswordTextBox").Text = password;
                        form.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        form.Close();
                    }
                    break;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>
        /// Handles the queued messages until done holds, for 15 seconds at most, answering the
        /// dialogs that open meanwhile.
        /// </summary>
        public static bool WaitFor(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(15);
            Run(delegate
            {
                while (!done() && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            });
            return done();
        }

        public static T Find<T>() where T : Form
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is T)
                {
                    return (T)form;
                }
            }
            return null;
        }

        public static LanvotiaForm Open()
        {
            LanvotiaForm form = null;
            Run(delegate
            {
                form = new LanvotiaForm();
                form.Show();
            });
            return form;
        }

        /// <summary>Stops the form's watchers, which outlive it, and closes it.</summary>
        public static void Close(LanvotiaForm form)
        {
            Get<FileSystemWatcher>(form, "FileSystemWatcher").EnableRaisingEvents = false;
            Get<FileSystemWatcher>(form, "TempFileSystemWatcher").EnableRaisingEvents = false;
            form.Dispose();
        }
    }

    /// <summary>
    /// A clean Lanvotia registry (the test run's own, see test.runsettings) and fresh folders:
    /// a Dropbox folder with a watch folder in it, and a Lanvotia folder with Temp and Backup.
    /// </summary>
    class Setup
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "lanvotia-" + Guid.NewGuid().ToString("N"));
        public string Dropbox { get { return Path.Combine(Root, "Dropbox"); } }
        public string Watch { get { return Path.Combine(Dropbox, "Shared"); } }
        public string LanvotiaFolder { get { return Path.Combine(Root, "Lanvotia"); } }
        public string Temp { get { return Path.Combine(LanvotiaFolder, "Temp"); } }
        public string Backup { get { return Path.Combine(LanvotiaFolder, "Backup"); } }

        public Setup()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Lanvotia", false);
            Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").DeleteValue("Lanvotia", false);
            Directory.CreateDirectory(Watch);
            Directory.CreateDirectory(Temp);
            Directory.CreateDirectory(Backup);
            NotifyLib.FileLinks.Clear();
        }

        /// <summary>The settings of a user who has saved the Account tab.</summary>
        public Setup Saved(string user, string profileID = "")
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Lanvotia\Settings");
            key.SetValue("LanvotiaUserAccount", user);
            key.SetValue("DropboxFolder", Dropbox);
            key.SetValue("WatchFolder0", Watch);
            key.SetValue("UseSubscription", "False");
            key.SetValue("Email", user + "@example.com");
            key.SetValue("ProfileID", profileID);
            key.SetValue("InternetTimeOut", "2000");
            key.SetValue("LanvoTiaFolder", LanvotiaFolder);
            key.Close();
            return this;
        }

        public string ControlFile { get { return Path.Combine(Watch, "Lanvotia.control"); } }
    }

    /// <summary>The subscription stand-in of stubs/, on the port that the tests' App.config names.</summary>
    class StandIn : IDisposable
    {
        readonly Process process;

        public StandIn()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SubscriptionStandIn.exe");
            process = Process.Start(new ProcessStartInfo(exe, "18791") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.True(Ui.WaitFor(Answers), "the stand-in does not answer");
        }

        static bool Answers()
        {
            try
            {
                new WebClient().DownloadString("http://127.0.0.1:18791/");
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
