/*
 * Drives the main form end to end. Creating an Office-style "~$" lock file in a watched folder
 * should check the matching document out, and deleting the lock file should check it back in.
 * Records reads the folder's control file directly. The Ui helpers open, wait on and close forms,
 * and the tests assert on the control records, the log file and the form's event list.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lanvotia.Tests
{
    public class CheckOutTests
    {
        /// <summary>
        /// Returns an empty array while no control file exists yet, so a wait for zero records also
        /// works before the first check-out.
        /// </summary>
        static string[] Records(Setup setup)
        {
            return File.Exists(setup.ControlFile) ? File.ReadAllLines(setup.ControlFile) : new string[0];
        }

        [Fact]
        public void ALockFileChecksTheDocumentOutAndItsDeletionChecksItIn()
        {
            Setup setup = new Setup().Saved("anna");
            File.WriteAllText(Path.Combine(setup.Watch, "report.docx"), "report");
            string lockFile = Path.Combine(setup.Watch, "~$report.docx");
            using (new StandIn())
            {
                LanvotiaForm form = Ui.Open();
                // The lock file is named after the document with a "~$" prefix.
                File.WriteAllText(lockFile, "anna");
                Assert.True(Ui.WaitFor(() => Records(setup).Length == 1));
                // A record is file/checkedout/user/computer/date. Only the prefix is compared,
                // because the date changes on every run.
                Assert.StartsWith("report.docx/checkedout/anna/" + NotifyLib.ComputerName + "/", Records(setup)[0]);

                File.Delete(lockFile);
                Assert.True(Ui.WaitFor(() => Records(setup).Length == 0));
                // The event items are read before Ui.Close so that the form's list is still
                // available.
                ListBox.ObjectCollection events = Ui.Get<ListBox>(form, "EventLogListBox").Items;
                Ui.Close(form);

                string[] log = File.ReadAllLines(Path.Combine(setup.Watch, "Lanvotia.log"));
                // Each log line ends with user/action/file, and check-out comes before check-in.
                Assert.EndsWith("/anna/checked out/report.docx", log[0]);
                Assert.EndsWith("/anna/checked in/report.docx", log[1]);
                Assert.Contains(events.Cast<string>(), e => e.EndsWith(lockFile + " created"));
                Assert.Contains(events.Cast<string>(), e => e.EndsWith(lockFile + " deleted"));
            }
        }

        [Fact]
        public void ADocumentHeldByAnotherUserBringsAWarningAndNoCheckOut()
        {
            Setup setup = new Setup().Saved("anna");
            File.WriteAllText(Path.Combine(setup.Watch, "report.docx"), "report");
            // Writes a record for a different user on a different computer before the form starts,
            // so that the lock file meets a file that is already held.
            NotifyLib.Checkout(setup.Watch, "report.docx", "bob", "pc2", "12/13/2026 1:28:00 PM");
            string[] before = Records(setup);
            using (new StandIn())
            {
                LanvotiaForm form = Ui.Open();
                File.WriteAllText(Path.Combine(setup.Watch, "~$report.docx"), "anna");
                Assert.True(Ui.WaitFor(() => Ui.Find<WarningForm>() != null));
                WarningForm warning = Ui.Find<WarningForm>();
                string text = Ui.Get<Label>(warning, "label1").Text;
                // The warning is disposed directly instead of through its OK button, which for an
                // encrypted file would start a decryption.
                warning.Dispose();
                Ui.Close(form);

                Assert.Contains("bob", text);
                Assert.Contains("pc2", text);
                // The control records must be identical to the ones before, so the warning path
                // wrote no check-out.
                Assert.Equal(before, Records(setup));
            }
        }

        [Fact]
        public void WithASubscriptionALockFileInASavedMonitoredFolderChecksTheDocumentOut()
        {
            Setup setup = new Setup().Saved("anna");
            string monitored = Path.Combine(setup.Dropbox, "Projects");
            Directory.CreateDirectory(monitored);
            string controlFile = Path.Combine(monitored, "Lanvotia.control");
            using (new StandIn())
            {
                LanvotiaForm form = Ui.Open();
                // Behind the subscription check: what a valid subscription sets
                Ui.Get<CheckBox>(form, "SubscriptionCheckBox").Checked = true;
                NotifyLib.Subscription = true;
                LanvotiaForm.watchfolders.Add(monitored);
                // Saving stores the watch folder list together with the subscription setting.
                Ui.Run(() => Ui.Click(form, "SaveButton_Click"));
                Ui.Close(form);

                form = Ui.Open();
                // After the form is reopened, the list holds only the folder reloaded from the
                // saved settings.
                Assert.Equal(new[] { monitored }, LanvotiaForm.watchfolders);
                Ui.Get<CheckBox>(form, "SubscriptionCheckBox").Checked = true;
                File.WriteAllText(Path.Combine(monitored, "plan.docx"), "plan");
                File.WriteAllText(Path.Combine(monitored, "~$plan.docx"), "anna");
                Assert.True(Ui.WaitFor(() => File.Exists(controlFile)));
                Ui.Close(form);
            }
            // The file is read after the form has closed, and Single also proves that exactly one
            // record was written.
            Assert.StartsWith("plan.docx/checkedout/anna/", File.ReadAllLines(controlFile).Single());
        }
    }
}
