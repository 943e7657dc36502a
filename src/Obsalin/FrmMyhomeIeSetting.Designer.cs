using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmMyhomeIeSetting
    {
        private void InitializeComponent()
        {
            T At<T>(Control parent, T control, int x, int y, int width = 110) where T : Control
            {
                control.SetBounds(x, y, width, 23);
                parent.Controls.Add(control);
                return control;
            }
            void Row(int y, out UILabel label, out UITextBox min, out UILabel dash, out UITextBox max, out UILabel seconds)
            {
                label = At(TabOptions, new UILabel(), 20, y);
                min = At(TabOptions, new UITextBox(), 140, y, 50);
                dash = At(TabOptions, new UILabel { Text = "-" }, 195, y, 15);
                max = At(TabOptions, new UITextBox(), 215, y, 50);
                seconds = At(TabOptions, new UILabel(), 275, y);
            }
            var bold = new Font(Font, FontStyle.Bold);

            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            LblLogin = At(TabOptions, new UILabel { Font = bold }, 10, 10);
            LblUsername = At(TabOptions, new UILabel(), 20, 40);
            Username = At(TabOptions, new UITextBox(), 140, 40, 200);
            LblPassword = At(TabOptions, new UILabel(), 20, 70);
            Password = At(TabOptions, new UITextBox { UseSystemPasswordChar = true }, 140, 70, 200);

            LblOptions = At(TabOptions, new UILabel { Font = bold }, 10, 105);
            IsSaveOnlyHasPhone = At(TabOptions, new UICheckBox(), 20, 135, 320);
            LblPhoneFormat = At(TabOptions, new UILabel { Text = "Phone format" }, 20, 165);
            PhoneFormat = At(TabOptions, new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 140, 165, 200);
            PhoneFormat.Items.AddRange(new object[] { "{(0)xxx-xxxx-xxxx", "{(+62)xxx-xxxx-xxxx" });
            LblFilterPhoneInitial = At(TabOptions, new UILabel { Text = "Phone initial" }, 20, 195);
            FilterPhoneInitial = At(TabOptions, new UITextBox(), 140, 195, 60);
            FilterPhoneInitialInfo = At(TabOptions, new UILabel(), 210, 195, 260);

            LblInterval = At(TabOptions, new UILabel { Font = bold }, 10, 230);
            Row(260, out LblIntervalList, out IntervalListMin, out uiLabel11, out IntervalListMax, out LblSecond1);
            Row(290, out LblIntervalNextPage, out IntervalNextPageMin, out uiLabel7, out IntervalNextPageMax, out LblSecond2);
            Row(320, out LblIntervalDetail, out IntervalDetailMin, out uiLabel1, out IntervalDetailMax, out LblSecond3);

            LblFilterUrls = At(TabFilters, new UILabel(), 10, 10, 400);
            FilterUrls = At(TabFilters, new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical }, 10, 40, 460);
            FilterUrls.Height = 300;

            BtnReset = new UISymbolButton { AutoSize = true };
            btnOK.Parent.Controls.Add(BtnReset);
            Controls.Add(Tab1);
            Tab1.BringToFront();
            ClientSize = new Size(500, 440);

            Load += FrmMyhomeIeSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }
    }
}
