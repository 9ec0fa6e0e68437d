/*
 * Tests the Save handler, reading its results back from the registry and from a newly opened form.
 * The first test fills every Account field, saves, and reopens the form to confirm each value
 * loads. It then tries a name containing a slash and expects a refusal dialog and an unchanged
 * stored name. The second test deletes the Lanvotia folder after the form has opened. It expects
 * saving to fall back to a Lanvotia folder under the Personal special folder, with NotifyLib's
 * backup path following it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Lanvotia.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SavedSettingsComeBackOnTheNextStartAndAnInvalidNameIsRefused()
        {
            Setup setup = new Setup();
            LanvotiaForm form = Ui.Open();
            Ui.Get<TextBox>(form, "LanvoTiaUserAccountTextBox").Text = "anna";
            Ui.Get<TextBox>(form, "EmailTextBox").Text = "anna@example.com";
            Ui.Get<TextBox>(form, "DropboxFolderTextBox").Text = setup.Dropbox;
            Ui.Get<TextBox>(form, "WatchFolderTextBox").Text = setup.Watch;
            Ui.Get<TextBox>(form, "LanvoTiaFolderTextBox").Text = setup.LanvotiaFolder;
            Ui.Get<CheckBox>(form, "AutoStartCheckBox").Checked = true;
            // Ui.Run returns the text of each modal dialog opened during the click, in order, so
            // exactly one confirmation dialog is expected here.
            List<string> seen = Ui.Run(() => Ui.Click(form, "SaveButton_Click"));
            Ui.Close(form);
            Assert.Equal(new[] { "Account information saved" }, seen);

            form = Ui.Open();
            Assert.Equal("anna", Ui.Get<TextBox>(form, "LanvoTiaUserAccountTextBox").Text);
            Assert.Equal("anna@example.com", Ui.Get<TextBox>(form, "EmailTextBox").Text);
            Assert.Equal(setup.Dropbox, Ui.Get<TextBox>(form, "DropboxFolderTextBox").Text);
            Assert.Equal(setup.Watch, Ui.Get<TextBox>(form, "WatchFolderTextBox").Text);
            Assert.Equal(setup.LanvotiaFolder, Ui.Get<TextBox>(form, "LanvoTiaFolderTextBox").Text);
            Assert.True(Ui.Get<CheckBox>(form, "AutoStartCheckBox").Checked);

            Ui.Get<TextBox>(form, "LanvoTiaUserAccountTextBox").Text = "anna/b";
            seen = Ui.Run(() => Ui.Click(form, "SaveButton_Click"));
            Ui.Close(form);
            Assert.Equal(new[] { "Your name contains invalid characters. Please change!" }, seen);
            // The refused save must leave the name written by the first save in place.
            Assert.Equal("anna", Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Lanvotia\Settings").GetValue("LanvotiaUserAccount"));
        }

        [Fact]
        public void SavingWhenTheLanvotiaFolderIsGoneMovesItToThePersonalFolder()
        {
            Setup setup = new Setup().Saved("anna");
            LanvotiaForm form = Ui.Open();
            // The folder is removed only after Open, so the form has already loaded its path from
            // the registry and the missing folder is met at Save.
            Directory.Delete(setup.LanvotiaFolder, true);
            List<string> seen = Ui.Run(() => Ui.Click(form, "SaveButton_Click"));
            Ui.Close(form);

            string moved = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Lanvotia");
            Assert.Equal(new[] { "Account information saved" }, seen);
            Assert.Equal(moved, Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Lanvotia\Settings").GetValue("LanvoTiaFolder"));
            // Backup is expected directly under the new folder: the Personal path combined with
            // Lanvotia and then Backup.
            Assert.Equal(Path.Combine(moved, "Backup"), NotifyLib.LanvotiaBackupFolder);
        }
    }
}
