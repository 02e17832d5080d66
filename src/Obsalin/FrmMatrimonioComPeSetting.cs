/*
 * A settings dialog that loads an AppSettings object into its controls, lets the user edit the
 * login, phone options, request intervals and blocked URLs, and writes them back to the session's
 * configuration. On Load, SetCfg fills every control and only then are the phone-prefix handlers
 * allowed to run. The phone format, the phone-only checkbox and the phone prefix list are written
 * to Session.Cfg by their change handlers as soon as they change. The login, the six intervals and
 * the URL filter are written only by CheckData when OK is pressed. SetFilterPhoneInitial turns the
 * phone format and the prefix list into a preview label.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmMatrimonioComPeSetting : UIEditForm
    {
        private AppSession Session;
        /// <summary>
        /// Stays false while Load runs SetCfg, so the change events raised by filling the controls
        /// do not rebuild the prefix preview before every control holds its value.
        /// </summary>
        private bool SdhInit = false;
        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmMatrimonioComPeSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            // The tab pages take the dialog's own background colour.
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            // Registers the dialog in App.TranslateForms and then applies the current texts once.
            App.TranslateForms.Add(this);
            TranslateForm();
        }
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saved at once rather than on OK, so pressing Cancel does not undo a format change.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmZooplaCoUkSetting_Load(object sender, EventArgs e)
        {
            // Order matters: the controls are filled first, then the gate opens, then the preview
            // is built once from the loaded values.
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls from a fresh AppSettings. Any change this makes to the phone
            // format, checkbox or prefix controls reaches Session.Cfg through their handlers. The
            // other fields are stored only if OK is pressed later.
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first, so an empty stored password does not leave the previous text in the
            // box.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when no item matches, which leaves the combo box with no
            // selection.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            // Decrypted with the same derived key that CheckData uses to encrypt, so the two must
            // stay in step.
            if (!string.IsNullOrEmpty(cfg.Password)) Password.Text = cfg.Password.DecryptRSA("Qc#?@**ImlQZPHD".SERT(1282386383));
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        /// <summary>
        /// OK keeps the login, the intervals and the blocked URLs; an interval that is not a whole
        /// number keeps the dialog open.
        /// </summary>
        protected override bool CheckData()
        {
            // Every box is parsed before anything is written. For example, with "5" and then
            // "abc", focus moves to the second box, false keeps the dialog open, and Session.Cfg
            // is left untouched.
            UITextBox[] boxes = [IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax];
            var values = new int[boxes.Length];
            for (int i = 0; i < boxes.Length; i++)
            {
                if (!int.TryParse(boxes[i].Text, out values[i]))
                {
                    boxes[i].Focus();
                    return false;
                }
            }
            var cfg = Session.Cfg;
            cfg.Username = Username.Text;
            // An empty box is stored as an empty string rather than encrypted.
            cfg.Password = string.IsNullOrEmpty(Password.Text) ? "" : Password.Text.EncryptRSA("Qc#?@**ImlQZPHD".SERT(1282386383));
            // The indexes follow the order of the boxes array above.
            cfg.IntervalListMin = values[0];
            cfg.IntervalListMax = values[1];
            cfg.IntervalNextPageMin = values[2];
            cfg.IntervalNextPageMax = values[3];
            cfg.IntervalDetailMin = values[4];
            cfg.IntervalDetailMax = values[5];
            cfg.FilterUrls = FilterUrls.Text;
            return true;
        }

        public void TranslateForm()
        {
            // Reads the current language table on each call, so calling this again refreshes every
            // label.
            var ct = BaseConfig<CT>.Current;
            Text = ct.Options;
            TabOptions.Text = ct.Options;
            TabFilters.Text = ct.Filters;
            LblLogin.Text = ct.Login;
            LblUsername.Text = ct.Username;
            LblPassword.Text = ct.Password;
            LblOptions.Text = ct.Options;
            IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
            LblInterval.Text = ct.Interval;
            LblIntervalList.Text = ct.GetList;
            LblIntervalNextPage.Text = ct.NextPage;
            LblIntervalDetail.Text = ct.GetDetail;
            LblSecond1.Text = ct.Seconds;
            LblSecond2.Text = ct.Seconds;
            LblSecond3.Text = ct.Seconds;
            LblFilterUrls.Text = ct.FilterBlockedUrls;
            BtnReset.Text = ct.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            // Default text for the preview, kept when either control is empty or an exception is
            // thrown.
            string info = "디ퟁ".SERT(2124512822);
            try
            {
                // When the removal changes the text, this assignment can raise TextChanged and run
                // this method again with the cleaned text.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("\uDE87".SERT(1086119584), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The prefix is the part of the phone format that lies between the two
                    // markers.
                    var prefix = PhoneFormat.Text.GetBetween("ㅾ".SERT(352989526), "ꗪ".SERT(1000187331));
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // Each entry becomes prefix + entry + suffix. For example, entries a and b
                        // give two patterns, which are joined with the separator below.
                        var initials = FilterPhoneInitial.Text.Split("❬".SERT(850929495), StringSplitOptions.None);
                        var patterns = new List<string>();
                        foreach (string initial in initials)
                        {
                            patterns.Add(prefix + initial + "鰊鰊".SERT(299998322));
                        }
                        info = string.Join("歿歳".SERT(82733907), patterns);
                    }
                }
            }
            catch (Exception ex) { App.Debug("SetFilterPhoneInitial: " + ex.Message, "뎫뎜뎜뎁뎜".SERT(1361294318)); }
            // Runs even after an exception, so the label always ends with the translated
            // PhoneInitial text.
            FilterPhoneInitialInfo.Text = info + "底庛".SERT(814309051) + BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
