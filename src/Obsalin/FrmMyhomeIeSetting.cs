/*
 * Edits the scraping settings held in the session's configuration: login credentials, a
 * save-only-with-phone option, three minimum/maximum wait ranges in seconds, blocked URLs and a
 * phone-initial filter. Load copies the configuration into the controls through SetCfg, then
 * raises SdhInit so change handlers start rebuilding the phone-initial preview. Several handlers
 * write into Session.Cfg as soon as a control changes, while btnOK_Click writes the remaining
 * fields, parses the intervals and stamps Session.LastUpdate. BtnReset only refills the controls
 * from a fresh AppSettings, so most defaults reach the session only when OK is pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Mapster;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmMyhomeIeSetting : UIEditForm
    {
        /// <summary>
        /// Shared session whose Cfg object is read and written in place by this form's handlers.
        /// </summary>
        AppSession Session;
        /// <summary>
        /// Stays false while Load runs SetCfg, so change events raised by filling the controls do
        /// not rebuild the phone-initial preview before all values are in place.
        /// </summary>
        bool SdhInit = false;
        private IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmMyhomeIeSetting(AppSession session)
        {
            InitializeComponent();

            // Stored after InitializeComponent; event handlers that read Session depend on this.
            Session = session;

            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;

            // The form adds itself to App.TranslateForms and then applies the current language
            // texts once.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        /// <summary>
        /// Writes the chosen format into the session at once, not on OK; SetCfg and BtnReset can
        /// therefore also change Session.Cfg.PhoneFormat when they select an item.
        /// </summary>
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) this.SetFilterPhoneInitial();
        }

        private void FrmMyhomeIeSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            // One explicit call builds the preview, because the change events raised during SetCfg
            // were ignored.
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records how far the save got, so a logged exception shows the stage, such as "3:
            // ..." for a failed number parse.
            int step = 0;
            try
            {
                step = 1;

                Session.Cfg.PhoneFormat = PhoneFormat.Text;

                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                step = 2;


                // controls default value
                if (IntervalListMin.Text == "")
                    IntervalListMin.Text = "10";

                if (IntervalListMax.Text == "")
                    IntervalListMax.Text = "30";

                if (IntervalNextPageMin.Text == "")
                    IntervalNextPageMin.Text = "20";

                if (IntervalNextPageMax.Text == "")
                    IntervalNextPageMax.Text = "30";

                if (IntervalDetailMin.Text == "")
                    IntervalDetailMin.Text = "10";

                if (IntervalDetailMax.Text == "")
                    IntervalDetailMax.Text = "20";

                // Removes a single trailing CRLF pair, so "a\r\nb\r\n" becomes "a\r\nb"; a second
                // trailing pair would remain.
                if (this.FilterUrls.Text.Right(2) == "\r\n")
                    this.FilterUrls.Text = this.FilterUrls.Text.Left(this.FilterUrls.Text.Length - 2);

                step = 3;

                Session.Cfg.Username = Username.Text;
                // Only the encrypted form of the password is stored; SetCfg decrypts it when
                // filling the box.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;

                // Convert.ToInt32 throws on non-numeric text such as "1.5" or "abc"; the catch
                // only logs it, so fields assigned before that point stay changed and LastUpdate
                // is not set. Min and max are not compared to each other.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);

                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);

                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);

                Session.Cfg.FilterUrls = FilterUrls.Text;

                // Reached only when every assignment above succeeded.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug(
                    string.Format("{0}: - {1}",
                    step,
                    ex.Message
                    ), "Settings.btnOK");
            }

        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// Fills every control from cfg without touching Session directly. The password box is
        /// cleared first and filled only when a stored value exists. If cfg.PhoneFormat matches no
        /// item, FindStringExact returns -1 and nothing is selected.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            Password.Text = "";

            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (string.IsNullOrEmpty(cfg.Password) == false)
                Password.Text = cfg.Password.DecryptRSA("");

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();

            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();

            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            var tx = CT.Current;

            Text = tx.Options;

            TabOptions.Text = tx.Options;
            TabFilters.Text = tx.Filters;

            LblLogin.Text = tx.Login;
            LblUsername.Text = tx.Username;
            LblPassword.Text = tx.Password;

            LblOptions.Text = tx.Options;
            IsSaveOnlyHasPhone.Text = tx.IsSaveOnlyHasPhone;

            LblInterval.Text = tx.Interval;
            LblIntervalList.Text = tx.GetList;
            LblIntervalNextPage.Text = tx.NextPage;
            LblIntervalDetail.Text = tx.GetDetail;

            LblSecond1.Text = tx.Seconds;
            LblSecond2.Text = tx.Seconds;
            LblSecond3.Text = tx.Seconds;


            LblFilterUrls.Text = tx.FilterBlockedUrls;

            BtnReset.Text = tx.ResetDefault;
        }

        /// <summary>
        /// Strips spaces from the initials, saves them to the session, and shows a preview pattern.
        /// The part of the phone format that GetBetween extracts between "{" and ")" is prefixed to
        /// each "|"-separated initial and followed by ")*". For example, initials "09|08" with
        /// prefix P give "P09)*|P08)*". Splitting with StringSplitOptions.None keeps empty entries,
        /// so "09|" also yields "P)*".
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string result = "";

            try
            {
                this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace(" ", "");
                // Keeps the session value in step with the cleaned text even before OK is pressed.
                Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(this.PhoneFormat.Text) && !string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
                {
                    var pattern = this.PhoneFormat.Text.GetBetween("{", ")");


                    if (!string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
                    {
                        var items = this.FilterPhoneInitial.Text.Split("|", StringSplitOptions.None);
                        var initials = new List<string>();

                        foreach (var item in items)
                            initials.Add(pattern + item + ")*");

                        result = String.Join("|", initials);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the preview then shows an empty result.
                App.Debug("*** " + ex.Message, "Sdh");
            }

            // When the format or the initials are empty, result stays "" and the label shows only
            // the explanatory text after a space.
            FilterPhoneInitialInfo.Text = result + " " + CT.Current.PhoneInitial;
        }





        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




    }
}
