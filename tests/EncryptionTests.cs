/*
 * Tests the .notify encryption round trip and the encrypted check-out and check-in cycle through
 * the temp folder. The tests also cover the check-ins that fail and the refusal to exit while
 * decrypted copies are checked out. NotifyLib.FileLinks is the state shared between check-out,
 * check-in and exit, so the tests assert on its entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lanvotia.Tests
{
    public class EncryptionTests
    {
        [Fact]
        public void AnEncryptedFileDecryptsToTheSameBytesAndAWrongPasswordGivesNoFile()
        {
            Setup setup = new Setup();
            byte[] bytes = new byte[5000];
            // The fixed seed 7 gives the same 5000 random bytes on every run, so the comparison
            // below covers binary content, not just text.
            new Random(7).NextBytes(bytes);
            string document = Path.Combine(setup.Root, "report.docx");
            File.WriteAllBytes(document, bytes);
            // The third argument is the destination folder with a trailing separator. The result
            // is named after the file with ".notify" appended.
            NotifyLib.EncryptFile(document, "report.docx", setup.Watch + Path.DirectorySeparatorChar, "secret");
            string notify = Path.Combine(setup.Watch, "report.docx.notify");
            string target = Path.Combine(setup.Temp, "report.docx");

            // Ui.Run returns the messages shown during the call. A wrong password shows exactly
            // one message and writes no target file.
            List<string> seen = Ui.Run(() => NotifyLib.DecryptFile(notify, target, "wrong"));
            Assert.Equal(new[] { "Wrong password" }, seen);
            Assert.False(File.Exists(target));

            NotifyLib.DecryptFile(notify, target, "secret");
            Assert.Equal(bytes, File.ReadAllBytes(target));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ANotifyFileIsCheckedOutIntoTempAndCheckedInEncryptedAgain(bool byLockFile)
        {
            Setup setup = new Setup().Saved("anna");
            string document = Path.Combine(setup.Root, "notes.txt");
            File.WriteAllText(document, "first");
            NotifyLib.EncryptFile(document, "notes.txt", setup.Watch + Path.DirectorySeparatorChar, "secret");
            string notify = Path.Combine(setup.Watch, "notes.txt.notify");
            string temp = Path.Combine(setup.Temp, "notes.txt");
            using (new StandIn())
            {
                LanvotiaForm form = Ui.Open();
                // Behind the subscription check: what a valid subscription sets, then saved
                Ui.Get<CheckBox>(form, "SubscriptionCheckBox").Checked = true;
                NotifyLib.Subscription = true;
                Ui.Run(() => Ui.Click(form, "SaveButton_Click"));

                // The second argument to Ui.Run is the password typed into the dialog that
                // CheckOutEncryptedFile opens.
                Ui.Run(() => NotifyLib.CheckOutEncryptedFile(notify), "secret");
                Assert.Equal("first", File.ReadAllText(temp));
                Assert.Equal(notify, NotifyLib.FileLinks.Single().SourceFilePath);
                // The record is kept under the .notify name, not under the decrypted name.
                Assert.StartsWith("notes.txt.notify/checkedout/anna/", File.ReadAllLines(setup.ControlFile).Single());

                File.WriteAllText(temp, "edited");
                Ui.Run(delegate
                {
                    if (byLockFile)
                    {
                        string lockFile = Path.Combine(setup.Temp, "~$notes.txt");
                        File.WriteAllText(lockFile, "anna");
                        File.Delete(lockFile);
                    }
                    else
                    {
                        Ui.Click(form, "UpdateButton_Click");
                        Ui.Get<ListBox>(form, "CheckedOutListBox").SelectedIndex = 0;
                        Ui.Click(form, "CheckInButton_Click");
                    }
                });
                // Check-in has finished when the link list is empty and the check-in form has
                // closed itself.
                Assert.True(Ui.WaitFor(() => NotifyLib.FileLinks.Count == 0 && Ui.Find<CheckInForm>() == null));
                Ui.Close(form);
            }
            Assert.False(File.Exists(temp));
            Assert.Empty(File.ReadAllLines(setup.ControlFile));
            // The backup folder must hold exactly one file, with the edited content.
            Assert.Equal("edited", File.ReadAllText(Directory.GetFiles(setup.Backup).Single()));
            string decrypted = Path.Combine(setup.Root, "notes.txt");
            File.Delete(decrypted);
            // Decrypting the .notify file again shows that the edit was encrypted back into it.
            NotifyLib.DecryptFile(notify, decrypted, "secret");
            Assert.Equal("edited", File.ReadAllText(decrypted));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ACheckInThatCannotBeMadeLeavesTheFileCheckedOutAndClosesItsForm(bool offline)
        {
            Setup setup = new Setup().Saved("anna");
            string document = Path.Combine(setup.Root, "notes.txt");
            File.WriteAllText(document, "first");
            NotifyLib.EncryptFile(document, "notes.txt", setup.Watch + Path.DirectorySeparatorChar, "secret");
            string temp = Path.Combine(setup.Temp, "notes.txt");
            LanvotiaForm form;
            using (new StandIn())
            {
                form = Ui.Open();
                Ui.Get<CheckBox>(form, "SubscriptionCheckBox").Checked = true;
                NotifyLib.Subscription = true;
                Ui.Run(() => Ui.Click(form, "SaveButton_Click"));
                Ui.Run(() => NotifyLib.CheckOutEncryptedFile(Path.Combine(setup.Watch, "notes.txt.notify")), "secret");
            }
            if (!offline)
            {
                Directory.Delete(setup.Backup);
            }
            string label;
            // A null resource in a using statement is allowed and is simply not disposed, so the
            // offline case runs without a listener.
            using (offline ? null : new StandIn())
            {
                Ui.Run(delegate
                {
                    Ui.Click(form, "UpdateButton_Click");
                    Ui.Get<ListBox>(form, "CheckedOutListBox").SelectedIndex = 0;
                    Ui.Click(form, "CheckInButton_Click");
                });
                label = Ui.Get<Label>(Ui.Find<CheckInForm>(), "label1").Text;
                Assert.True(Ui.WaitFor(() => Ui.Find<CheckInForm>() == null));
            }
            Ui.Close(form);

            Assert.Equal("The file has not been checked-in", label);
            Assert.True(File.Exists(temp));
            Assert.Equal(temp, NotifyLib.FileLinks.Single().TempFilePath);
            Assert.StartsWith("notes.txt.notify/checkedout/anna/", File.ReadAllLines(setup.ControlFile).Single());
        }

        [Fact]
        public void ExitIsRefusedWhileAnEncryptedFileIsCheckedOut()
        {
            new Setup().Saved("anna");
            LanvotiaForm form = Ui.Open();
            // A link is added directly, without any real file, because exit only looks at whether
            // any links exist.
            NotifyLib.FileLinkListAdd("/dropbox/notes.txt.notify", "/temp/notes.txt", "secret");
            List<string> seen = Ui.Run(() => Ui.Click(form, "ExittoolStripMenuItem_Click"));
            string tab = Ui.Get<TabControl>(form, "TabControl").SelectedTab.Name;
            bool visible = form.Visible;
            Ui.Close(form);

            Assert.Equal(new[] { "You have decrypted files checked out in the Lanvotia temp-folder. Please check-in before exit" }, seen);
            // After refusing, the form switches to the encryption tab and stays visible.
            Assert.Equal("EncryptionTab", tab);
            Assert.True(visible);
        }
    }
}
