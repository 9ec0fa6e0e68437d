/*
 * Checks that removing both monitored folders, one at a time, empties the form's static folder
 * collection and its list box, and that saving afterwards leaves no values under the Folders
 * registry key. Two folder entries are written straight into the registry before the form opens,
 * so the form loads them.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Lanvotia.Tests
{
    public class FolderTests
    {
        [Fact]
        public void RemovingTheLastAndTheOnlyMonitoredFolderLeavesNoneSaved()
        {
            Setup setup = new Setup().Saved("anna");
            RegistryKey folders = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Lanvotia\Folders");
            folders.SetValue("0", setup.Watch);
            folders.SetValue("1", setup.Dropbox);
            LanvotiaForm form = Ui.Open();
            ListBox list = Ui.Get<ListBox>(form, "FolderListBox");
            // The second entry goes first, so the remaining folder sits at index 0 for the next
            // removal.
            list.SelectedIndex = 1;
            Ui.Click(form, "RemoveButton_Click_1");
            Assert.Equal(new[] { setup.Watch }, LanvotiaForm.watchfolders);
            list.SelectedIndex = 0;
            Ui.Click(form, "RemoveButton_Click_1");
            Assert.Empty(LanvotiaForm.watchfolders);
            Assert.Empty(list.Items);
            // Saving runs inside Ui.Run, so any dialog it opens is closed instead of blocking the
            // test.
            Ui.Run(() => Ui.Click(form, "SaveButton_Click"));
            Ui.Close(form);
            Assert.Empty(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Lanvotia\Folders").GetValueNames());
        }
    }
}
