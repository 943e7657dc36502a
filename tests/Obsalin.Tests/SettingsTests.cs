/*
 * Tests drive the settings dialog through controls looked up by name with Field, against an
 * AppSession whose Cfg holds the settings. They check three things: values load into the text
 * boxes, OK writes edits back with the password kept encrypted, Reset restores defaults, and the
 * phone-prefix label updates as the filter text changes.
 */
using Sunny.UI;
using System.Windows.Forms;
using Xunit;
using static Obsalin.Tests.Helpers;

namespace Obsalin.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void DialogShowsCfgAndOkWritesItBack()
        {
            // The password is handed over encrypted; the dialog is expected to show it decrypted.
            var session = new AppSession("S", "S", new AppSettings { Username = "ann", Password = "old".EncryptRSA("") });
            using (var dialog = new FrmMyhomeIeSetting(session))
            {
                // Show raises the form's Load event before any field is read.
                dialog.Show();
                Assert.Equal("ann", Field<UITextBox>(dialog, "Username").Text);
                Assert.Equal("old", Field<UITextBox>(dialog, "Password").Text);
                // IntervalListMin was never set, so 3 is its default.
                Assert.Equal("3", Field<UITextBox>(dialog, "IntervalListMin").Text);

                Field<UITextBox>(dialog, "Password").Text = "new";
                // A blank IntervalDetailMax is expected to be saved as 20.
                Field<UITextBox>(dialog, "IntervalDetailMax").Text = "";
                Field<Button>(dialog, "btnOK").PerformClick();
            }
            // Cfg keeps the password encrypted, so the plain text must not appear and must come
            // back only through DecryptRSA.
            Assert.NotEqual("new", session.Cfg.Password);
            Assert.Equal("new", session.Cfg.Password.DecryptRSA(""));
            Assert.Equal(20, session.Cfg.IntervalDetailMax);
        }

        [Fact]
        public void ResetShowsDefaults()
        {
            var session = new AppSession("S", "S", new AppSettings { Username = "ann", IntervalListMin = 9 });
            using (var dialog = new FrmMyhomeIeSetting(session))
            {
                dialog.Show();
                // Reset clears Username and takes IntervalListMin from 9 back to 3.
                Field<UISymbolButton>(dialog, "BtnReset").PerformClick();
                Assert.Equal("", Field<UITextBox>(dialog, "Username").Text);
                Assert.Equal("3", Field<UITextBox>(dialog, "IntervalListMin").Text);
            }
        }

        [Fact]
        public void PhoneInitialShowsTheFormatsPrefix()
        {
            var session = new AppSession("S", "S", new AppSettings());
            using (var dialog = new FrmMyhomeIeSetting(session))
            {
                dialog.Show();
                Field<UIComboBox>(dialog, "PhoneFormat").SelectedIndex = 0;
                Field<UITextBox>(dialog, "FilterPhoneInitial").Text = "812";
                Assert.Equal("(0812)* " + CT.Current.PhoneInitial, Field<UILabel>(dialog, "FilterPhoneInitialInfo").Text);

                // Each entry split by "|" gets its own "(0…)*" pattern in the label.
                Field<UITextBox>(dialog, "FilterPhoneInitial").Text = "812|813";
                Assert.Equal("(0812)*|(0813)* " + CT.Current.PhoneInitial, Field<UILabel>(dialog, "FilterPhoneInitialInfo").Text);
                // Typing alone updates Cfg here; no OK click is needed.
                Assert.Equal("812|813", session.Cfg.FilterPhoneInitial);
            }
        }
    }
}
