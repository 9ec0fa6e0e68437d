/*
 * Tests the subscription status check and the start-up message, partly against StandIn, a helper
 * process on a local port that is killed when disposed. While that process answers, a profile ID
 * is refused, and the status box colour, the checkbox and NotifyLib's flag are all expected to
 * reflect the refusal. Without it, the status text reports that no connection is available. The
 * last test seeds a profile ID and ticks the message's do-not-show box. It then expects no message
 * form on the next open.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Lanvotia.Tests
{
    public class SubscriptionTests
    {
        [Fact]
        public void UpdateShowsThatTheServiceRefusesTheProfileID()
        {
            new Setup().Saved("anna");
            using (new StandIn())
            {
                LanvotiaForm form = Ui.Open();
                CheckBox subscription = Ui.Get<CheckBox>(form, "SubscriptionCheckBox");
                // The box is ticked first, so the test can show that the refusal clears it.
                subscription.Checked = true;
                Ui.Get<TextBox>(form, "ProfileIDTextBox").Text = "P1001";
                Ui.Click(form, "CheckSubStatusButton_Click");
                TextBox status = Ui.Get<TextBox>(form, "SubStatusTextBox");
                Ui.Close(form);

                Assert.Equal("Subscription ProfileID is not valid", status.Text);
                Assert.Equal(Color.Red, status.BackColor);
                Assert.False(subscription.Checked);
                Assert.False(NotifyLib.Subscription);
            }
        }

        [Fact]
        public void UpdateWithoutTheServiceSaysThatNoConnectionIsAvailable()
        {
            // No StandIn is started here, so nothing answers on the port the check uses.
            new Setup().Saved("anna");
            LanvotiaForm form = Ui.Open();
            Ui.Get<TextBox>(form, "ProfileIDTextBox").Text = "P1001";
            Ui.Click(form, "CheckSubStatusButton_Click");
            string status = Ui.Get<TextBox>(form, "SubStatusTextBox").Text;
            Ui.Close(form);

            Assert.StartsWith("There is no Internet connection available", status);
        }

        [Fact]
        public void TheStartUpMessageIsNotShownAgainOnceTheUserSaysSo()
        {
            // The second argument seeds the ProfileID registry value, which the start-up message
            // is expected to quote.
            new Setup().Saved("anna", "P1001");
            using (new StandIn())
            {
                LanvotiaForm form = Ui.Open();
                MessageForm message = Ui.Find<MessageForm>();
                Assert.NotNull(message);
                Assert.Contains("P1001", Ui.Get<TextBox>(message, "NewMessageTextBox").Text);
                Ui.Get<CheckBox>(message, "DoNotShowCheckBox").Checked = true;
                Ui.Click(message, "OKButton_Click");
                Ui.Close(form);

                form = Ui.Open();
                // Find returns null when no MessageForm is among the open forms, so this asserts
                // that the message was not shown.
                Assert.Null(Ui.Find<MessageForm>());
                Ui.Close(form);
            }
        }
    }
}
