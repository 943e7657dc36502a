/*
 * Checks the plug-in's name and that settings saved through the page's dialog are read back for
 * the same account.
 */
using Obsalin.MyhomeIe;
using Sunny.UI;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Obsalin.Tests.Helpers;

namespace Obsalin.Tests
{
    public class PageTests
    {
        [Fact]
        public void NameBeginsWithCodeAndEndsWithId()
        {
            var plugin = new AppPlugin(new Account { Code = "ABC", Id = 42 }, new Form());
            Assert.StartsWith("ABC", plugin.Name());
            Assert.EndsWith("42", plugin.Name());
        }

        [Fact]
        public void SettingsSavedFromThePageAreReadBackForTheSameAccount()
        {
            // A fresh Id on each run, so no file left by an earlier run can supply the expected
            // name.
            var account = new Account { Code = "PAGE", Id = Environment.TickCount };
            var page = new AppPlugin(account, new Form()).PluginForm();
            page.Show();
            // ShowDialog blocks, so a timer ticking inside the dialog's message loop finds the
            // dialog in App.TranslateForms, sets the user name and clicks OK.
            var timer = new Timer { Interval = 200, Enabled = true };
            timer.Tick += (s, e) =>
            {
                var dialog = App.TranslateForms.OfType<FrmMyhomeIeSetting>().LastOrDefault(form => form.Visible);
                if (dialog == null) return;
                timer.Stop();
                Field<UITextBox>(dialog, "Username").Text = "zoe";
                Field<Button>(dialog, "btnOK").PerformClick();
            };
            Field<UISymbolButton>(page, "BtnSettings").PerformClick();

            // A new plug-in reads the account's file afresh.
            Assert.Equal("zoe", new AppPlugin(account, new Form()).FrmPlugin.Session.Cfg.Username);
        }
    }
}
