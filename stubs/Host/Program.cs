/*
 * Stand-in for the host program that loads the plug-in: an MDI main window that creates an
 * account, loads AppPlugin for it, shows its form and offers Start, Stop and Reset count.
 */
using System;
using System.Windows.Forms;
using Obsalin;

static class Program
{
    [STAThread]
    static void Main()
    {
        var menu = new Form { IsMdiContainer = true, Width = 1100, Height = 700 };
        var plugin = new AppPlugin(new Account { Id = 1, Code = "matrimonio", Name = "Demo" }, menu);
        menu.Text = plugin.Name();
        var bar = new MenuStrip();
        bar.Items.Add("Start", null, (s, e) => plugin.Start());
        bar.Items.Add("Stop", null, (s, e) => plugin.Stop());
        bar.Items.Add("Reset count", null, (s, e) => plugin.ResetCount());
        menu.MainMenuStrip = bar;
        menu.Controls.Add(bar);
        menu.Load += (s, e) =>
        {
            plugin.PluginForm().Show();
            plugin.PluginForm().WindowState = FormWindowState.Maximized;
        };
        Application.Run(menu);
    }
}
