/*
 * Calls NotifyLib's control-file operations directly, with no forms. Checkout, the two ownership
 * checks and Checkin are tested against the records that FileHelper reads back.
 */
using Xunit;

namespace Lanvotia.Tests
{
    public class ControlFileTests
    {
        [Fact]
        public void CheckOutHeldByAnotherCheckedOutByMeAndCheckIn()
        {
            Setup setup = new Setup();
            string folder = setup.Watch;
            string me = NotifyLib.ComputerName;
            NotifyLib.LanvotiaUser = "anna";

            // Checkout reports its outcome as a string. A second check-out by another user is
            // refused and leaves the first record untouched.
            Assert.Equal("Success", NotifyLib.Checkout(folder, "report.docx", "anna", me, "12/13/2026 1:28:00 PM"));
            Assert.Equal("AlreadyCheckedOut", NotifyLib.Checkout(folder, "report.docx", "bob", "pc2", "12/13/2026 1:29:00 PM"));
            string[] record = (string[])FileHelper.ReadControlFile(folder)[0];
            Assert.Equal(new[] { "report.docx", "checkedout", "anna", me, "12/13/2026 1:28:00 PM" }, record);

            string user, computer;
            // Ownership is judged against NotifyLib.LanvotiaUser. When the current user holds the
            // file, the other-user out value is empty.
            NotifyLib.CheckFileCheckedOutByOther(folder, "report.docx", out user, out computer);
            Assert.Equal("", user);
            Assert.True(NotifyLib.CheckFileCheckedOutByMe(folder, "report.docx"));

            // Switching the current user turns the same record into one held by someone else.
            NotifyLib.LanvotiaUser = "bob";
            NotifyLib.CheckFileCheckedOutByOther(folder, "report.docx", out user, out computer);
            Assert.Equal("anna", user);
            Assert.Equal(me, computer);
            Assert.False(NotifyLib.CheckFileCheckedOutByMe(folder, "report.docx"));

            NotifyLib.Checkin(folder, "report.docx", "anna", me, "12/13/2026 1:30:00 PM");
            // Check-in removes the record, so reading the control file gives an empty list.
            Assert.Empty(FileHelper.ReadControlFile(folder));
        }

        [Fact]
        public void EachOfTwoDocumentsCheckedOutInOneFolderIsCheckedOutByMe()
        {
            Setup setup = new Setup();
            NotifyLib.LanvotiaUser = "anna";
            NotifyLib.Checkout(setup.Watch, "a.docx", "anna", NotifyLib.ComputerName, "12/13/2026 1:28:00 PM");
            NotifyLib.Checkout(setup.Watch, "b.docx", "anna", NotifyLib.ComputerName, "12/13/2026 1:29:00 PM");

            Assert.True(NotifyLib.CheckFileCheckedOutByMe(setup.Watch, "a.docx"));
            Assert.True(NotifyLib.CheckFileCheckedOutByMe(setup.Watch, "b.docx"));
        }
    }
}
