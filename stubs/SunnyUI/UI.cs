/*
 * Stand-in for the Sunny.UI control package, which NuGet does not serve here: each control is its
 * plain Windows Forms counterpart, and UIEditForm is a form with OK and Cancel buttons.
 */
using System;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }

    public class UIEditForm : Form
    {
        public readonly Button BtnOK = new Button { Text = "OK" };
        public readonly Button BtnCancel = new Button { Text = "Cancel" };

        public bool IsOK { get; private set; }

        public UIEditForm()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.AddRange(new Control[] { BtnCancel, BtnOK });
            Controls.Add(bar);
            BtnOK.Click += (s, e) =>
            {
                if (!CheckData()) return;
                IsOK = true;
                DialogResult = DialogResult.OK;
                Close();
            };
            BtnCancel.Click += (s, e) =>
            {
                DialogResult = DialogResult.Cancel;
                Close();
            };
        }

        /// <summary>Called by OK before the dialog closes; false keeps it open.</summary>
        protected virtual bool CheckData() => true;
    }
}
