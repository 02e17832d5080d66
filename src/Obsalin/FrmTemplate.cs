using System.Windows.Forms;

namespace Obsalin;

/// <summary>The host's window for one account, holding the plug-in's working form.</summary>
public class FrmTemplate : Form
{
    public FrmTemplate(Account account, Form frmMenu, Form pluginForm)
    {
        Text = $"{account.Code} - {account.Name}";
        MdiParent = frmMenu;
        pluginForm.TopLevel = false;
        pluginForm.FormBorderStyle = FormBorderStyle.None;
        pluginForm.Dock = DockStyle.Fill;
        Controls.Add(pluginForm);
        pluginForm.Show();
    }
}
