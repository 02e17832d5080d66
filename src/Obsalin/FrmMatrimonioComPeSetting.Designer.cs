using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmMatrimonioComPeSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            Place(TabOptions, LblLogin = new UILabel(), 10, 10, 300);
            Place(TabOptions, LblUsername = new UILabel(), 20, 38, 115);
            Place(TabOptions, Username = new UITextBox(), 140, 35, 200);
            Place(TabOptions, LblPassword = new UILabel(), 20, 66, 115);
            Place(TabOptions, Password = new UITextBox { UseSystemPasswordChar = true }, 140, 63, 200);
            Place(TabOptions, LblOptions = new UILabel(), 10, 100, 300);
            Place(TabOptions, IsSaveOnlyHasPhone = new UICheckBox(), 20, 125, 320);
            Place(TabOptions, LblPhoneFormat = new UILabel { Text = "Phone format" }, 20, 155, 115);
            Place(TabOptions, PhoneFormat = new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 140, 152, 200);
            PhoneFormat.Items.AddRange(new object[] { "Peru (+51)", "Peru (0051)", "Local ()" });
            Place(TabOptions, LblFilterPhoneInitial = new UILabel { Text = "Phone initials" }, 20, 185, 115);
            Place(TabOptions, FilterPhoneInitial = new UITextBox(), 140, 182, 200);
            Place(TabOptions, FilterPhoneInitialInfo = new UILabel(), 140, 207, 300);
            Place(TabOptions, LblInterval = new UILabel(), 10, 240, 300);
            Row(LblIntervalList = new UILabel(), IntervalListMin = new UITextBox(), uiLabel11 = new UILabel(), IntervalListMax = new UITextBox(), LblSecond1 = new UILabel(), 268);
            Row(LblIntervalNextPage = new UILabel(), IntervalNextPageMin = new UITextBox(), uiLabel7 = new UILabel(), IntervalNextPageMax = new UITextBox(), LblSecond2 = new UILabel(), 296);
            Row(LblIntervalDetail = new UILabel(), IntervalDetailMin = new UITextBox(), uiLabel1 = new UILabel(), IntervalDetailMax = new UITextBox(), LblSecond3 = new UILabel(), 324);
            Place(TabOptions, BtnReset = new UISymbolButton(), 20, 360, 150);

            Place(TabFilters, LblFilterUrls = new UILabel(), 10, 10, 300);
            Place(TabFilters, FilterUrls = new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical }, 10, 35, 420);
            FilterUrls.Height = 320;

            Load += FrmZooplaCoUkSetting_Load;
            BtnReset.Click += BtnReset_Click;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;

            ClientSize = new Size(460, 460);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(Tab1);
            Tab1.BringToFront();
        }

        private void Row(UILabel label, UITextBox min, UILabel dash, UITextBox max, UILabel seconds, int y)
        {
            dash.Text = "-";
            Place(TabOptions, label, 20, y, 115);
            Place(TabOptions, min, 140, y - 3, 50);
            Place(TabOptions, dash, 195, y, 15);
            Place(TabOptions, max, 215, y - 3, 50);
            Place(TabOptions, seconds, 270, y, 100);
        }

        private static void Place(Control parent, Control control, int x, int y, int width)
        {
            control.SetBounds(x, y, width, control.Height);
            parent.Controls.Add(control);
        }
    }
}
