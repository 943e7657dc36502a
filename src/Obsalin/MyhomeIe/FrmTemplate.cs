/*
 * The page a user works the plug-in from: the search inputs, the settings, and the run's leads,
 * counters and logs, read again whenever the session changes.
 */
using Sunny.UI;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin.MyhomeIe
{
    /// <summary>
    /// Binds its inputs straight to the plug-in's session and redraws the grid, counters and logs
    /// from it on a timer.
    /// </summary>
    public class FrmTemplate : UIForm
    {
        readonly FrmMyhomeIe FrmPlugin;
        /// <summary>
        /// Read through the plug-in each time, so a Session replaced there is followed.
        /// </summary>
        AppSession Session => FrmPlugin.Session;
        /// <summary>
        /// TranslateForm in the constructor calls ShowSession, which sets this before the first
        /// tick.
        /// </summary>
        DateTime ShownUpdate;
        readonly UILabel LblSearchKeyword = new UILabel(), LblCategory = new UILabel(), LblTargetLimit = new UILabel(), LblCounts = new UILabel(), LblLastProcess = new UILabel();
        readonly UITextBox SearchKeyword = new UITextBox(), Category = new UITextBox(), TargetLimit = new UITextBox();
        readonly UISymbolButton BtnSettings = new UISymbolButton { AutoSize = true };
        readonly UIDataGridView Grid = new UIDataGridView { Dock = DockStyle.Fill, ReadOnly = true, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        readonly UITextBox Logs = new UITextBox { Dock = DockStyle.Bottom, Height = 120, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        /// <summary>
        /// Ticks on the UI thread every 500 ms and redraws only when the session's LastUpdate
        /// differs from ShownUpdate.
        /// </summary>
        readonly Timer Timer1 = new Timer { Interval = 500, Enabled = true };

        public FrmTemplate(Account account, Form frmMenu, FrmMyhomeIe frmPlugin)
        {
            Owner = frmMenu;
            FrmPlugin = frmPlugin;
            Text = Session.Name;
            Width = 800;
            Height = 500;

            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            foreach (var label in new[] { LblSearchKeyword, LblCategory, LblTargetLimit, LblCounts, LblLastProcess })
                label.AutoSize = true;
            top.Controls.AddRange(new Control[] { LblSearchKeyword, SearchKeyword, LblCategory, Category, LblTargetLimit, TargetLimit, BtnSettings });
            var status = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 26 };
            status.Controls.AddRange(new Control[] { LblCounts, LblLastProcess });
            // Docking is laid out from the last-added control back, so top and status take their
            // edges first, Logs sits above status and Grid fills the rest.
            Controls.AddRange(new Control[] { Grid, Logs, status, top });

            SearchKeyword.Text = Session.SearchKeyword;
            Category.Text = Session.Category;
            TargetLimit.Text = Session.TargetLimit.ToString();
            SearchKeyword.TextChanged += (s, e) => Session.SearchKeyword = SearchKeyword.Text;
            Category.TextChanged += (s, e) => Session.Category = Category.Text;
            // Text that is not a number leaves the previous limit in place.
            TargetLimit.TextChanged += (s, e) => { if (int.TryParse(TargetLimit.Text, out int limit)) Session.TargetLimit = limit; };
            BtnSettings.Click += BtnSettings_Click;
            Timer1.Tick += (s, e) => { if (Session.LastUpdate != ShownUpdate) ShowSession(); };

            // Registered so a language change translates this page again.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void BtnSettings_Click(object sender, EventArgs e)
        {
            // Only OK writes the settings file.
            using (var frm = new FrmMyhomeIeSetting(Session))
                if (frm.ShowDialog(this) == DialogResult.OK)
                    FrmPlugin.SaveSettings();
        }

        void ShowSession()
        {
            ShownUpdate = Session.LastUpdate;
            // The anonymous type's property names become the grid's column names, such as "Name".
            Grid.DataSource = Session.Results.Select(lead => new { lead.Name, lead.Phone, lead.Address, lead.Url }).ToList();
            LblCounts.Text = string.Format(CT.Current.Counts, Session.JmlInsert, Session.JmlUpdate, Session.JmlIgnored);
            LblLastProcess.Text = Session.LastProcess;
            Logs.Lines = Session.Logs.Select(log => $"{log.Time:HH:mm:ss} {log.Message}").ToArray();
            // Moving the caret to the end scrolls to the newest log line.
            Logs.SelectionStart = Logs.TextLength;
            Logs.ScrollToCaret();
        }

        public void TranslateForm()
        {
            var tx = CT.Current;
            LblSearchKeyword.Text = tx.SearchKeyword;
            LblCategory.Text = tx.Category;
            LblTargetLimit.Text = tx.TargetLimit;
            BtnSettings.Text = tx.Settings;
            // Redrawing also refills the counters with the current language's format.
            ShowSession();
        }
    }
}
