using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PluginTests
{
    /// <summary>
    /// A static initializer, so the site starts once, before the first test touches the class.
    /// </summary>
    static readonly string SiteUrl = StartSite();

    static string StartSite()
    {
        // Port 0 lets the system choose a free port; the listener is stopped at once so the site
        // can bind to that port.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        string url = $"http://127.0.0.1:{((IPEndPoint)free.LocalEndpoint).Port}/";
        free.Stop();
        Site.Program.Serve(url);
        // Must be set before any AppSettings is created, because BaseUrl reads this variable when
        // a new instance is built.
        Environment.SetEnvironmentVariable("MATRIMONIO_URL", url);
        return url;
    }

    /// <summary>Loads the plug-in as the host does, into an MDI main window.</summary>
    static AppPlugin NewPlugin()
    {
        Assert.NotNull(SiteUrl);
        // Lets the awaits in Start resume on this thread, where Run's DoEvents loop processes
        // them.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        var menu = new Form { IsMdiContainer = true };
        var plugin = new AppPlugin(new Account { Id = 7, Code = "acc", Name = "Test" }, menu);
        menu.Show();
        plugin.PluginForm().Show();
        return plugin;
    }

    /// <summary>
    /// Reads a private instance field by its name, so renaming a control breaks these tests.
    /// </summary>
    static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

    static void Type(object owner, string name, string text) => Field<TextBox>(owner, name).Text = text;

    /// <summary>Opens the settings dialog on the working form's session.</summary>
    static FrmMatrimonioComPeSetting OpenSettings(AppPlugin plugin)
    {
        var frm = new FrmMatrimonioComPeSetting(plugin.FrmPlugin.Session);
        frm.Show();
        return frm;
    }

    static void Login(AppPlugin plugin, string username, string password)
    {
        var frm = OpenSettings(plugin);
        Type(frm, "Username", username);
        Type(frm, "Password", password);
        frm.BtnOK.PerformClick();
        Assert.True(frm.IsOK);
    }

    static AppSession Run(AppPlugin plugin, string keyword)
    {
        var session = plugin.FrmPlugin.Session;
        var cfg = session.Cfg;
        // All pauses become Task.Delay(0), since Rnd.Next(0, 1) is always 0.
        cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
        Type(plugin.FrmPlugin, "TxtKeyword", keyword);
        // Not awaited; the loop below pumps messages until the session is no longer processing, or
        // fails the test after 60 seconds.
        plugin.Start();
        var until = DateTime.Now.AddSeconds(60);
        while (session.IsProcessing && DateTime.Now < until)
        {
            Application.DoEvents();
            Thread.Sleep(5);
        }
        Assert.False(session.IsProcessing);
        return session;
    }

    [Fact]
    public void HostLoadsPluginAndItsCommandsReachTheWorkingForm()
    {
        var plugin = NewPlugin();
        // The host's name for the plug-in begins with the account code "acc" and ends with the
        // account id 7.
        Assert.StartsWith("acc", plugin.Name());
        Assert.EndsWith("7", plugin.Name());
        Assert.Contains(plugin.FrmPlugin, plugin.PluginForm().Controls.Cast<Control>());
        var session = plugin.FrmPlugin.Session;
        session.JmlInsert = session.JmlUpdate = session.JmlIgnored = 3;
        plugin.ResetCount();
        Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        plugin.Stop();
        // Stop both disposes the working form and sets the stop flag that a running Start checks.
        Assert.True(plugin.FrmPlugin.IsDisposed);
        Assert.True(session.IsStopScroll);
    }

    [Fact]
    public void SettingsOkKeepsEntriesAndCancelDoesNot()
    {
        var plugin = NewPlugin();
        var cfg = plugin.FrmPlugin.Session.Cfg;
        var frm = OpenSettings(plugin);
        Type(frm, "Username", "someone");
        Type(frm, "Password", "s3cret");
        Type(frm, "IntervalListMin", "4");
        Type(frm, "IntervalDetailMax", "9");
        Type(frm, "FilterUrls", "a.pe\r\nb.pe");
        frm.BtnOK.PerformClick();
        Assert.Equal("someone", cfg.Username);
        // The dialog stores the password in a different form than the one typed, yet shows the
        // typed text again when it is reopened.
        Assert.NotEqual("s3cret", cfg.Password);
        Assert.Equal(4, cfg.IntervalListMin);
        Assert.Equal(9, cfg.IntervalDetailMax);
        Assert.Equal("a.pe\r\nb.pe", cfg.FilterUrls);

        var again = OpenSettings(plugin);
        Assert.Equal("s3cret", Field<TextBox>(again, "Password").Text);
        Type(again, "Username", "other");
        again.BtnCancel.PerformClick();
        Assert.Equal("someone", cfg.Username);
    }

    [Fact]
    public void SettingsPreviewResetAndRefusal()
    {
        var plugin = NewPlugin();
        var frm = OpenSettings(plugin);
        // Each interval row must get its own label text.
        Assert.NotEqual(Field<Label>(frm, "LblIntervalDetail").Text, Field<Label>(frm, "LblIntervalList").Text);
        Type(frm, "FilterPhoneInitial", "9;8");
        string preview = Field<Label>(frm, "FilterPhoneInitialInfo").Text;
        // The preview joins the "+51" prefix from the default phone format with each entry of
        // "9;8".
        Assert.Contains("+519", preview);
        Assert.Contains("+518", preview);

        Type(frm, "Username", "someone");
        Type(frm, "IntervalDetailMax", "99");
        Field<Button>(frm, "BtnReset").PerformClick();
        var defaults = new AppSettings();
        Assert.Equal(defaults.Username, Field<TextBox>(frm, "Username").Text);
        Assert.Equal(defaults.IntervalDetailMax.ToString(), Field<TextBox>(frm, "IntervalDetailMax").Text);

        // A non-number in an interval box makes OK keep the dialog open and leaves the session's
        // settings unchanged.
        Type(frm, "IntervalListMin", "two");
        frm.BtnOK.PerformClick();
        Assert.False(frm.IsOK);
        Assert.False(frm.IsDisposed);
        Assert.Equal(defaults.IntervalListMin, plugin.FrmPlugin.Session.Cfg.IntervalListMin);
    }

    [Fact]
    public void LoggedInRunCollectsLeadsThenCountsUpdates()
    {
        var plugin = NewPlugin();
        Login(plugin, "demo", "demo123");
        var session = Run(plugin, "lima");
        // The site lists five vendors a page, so these six leads need a second page and show that
        // the page loop continues.
        Assert.Equal(new[] { "101", "102", "105", "107", "109", "111" }, session.Results.Select(l => l.Id));
        // Vendor 107 has no phone and is still saved, because the phone rule is off by default.
        Assert.Equal(new[] { "+51987654321", "+51912345678", "+51014445555", "", "+51933222111", "+51922333444" }, session.Results.Select(l => l.Phone));
        Assert.Equal("Av. Larco 345, Of. 201, Miraflores", session.Results[0].Address);
        Assert.Equal((6, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        Assert.Equal(6, Field<DataGridView>(plugin.FrmPlugin, "Grid").Rows.Count);

        // On the second run all six ids are known, so each counts as an update. The insert count
        // stays at 6 because Start does not reset the counters.
        Run(plugin, "lima");
        Assert.Equal((6, 6, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
    }

    [Theory]
    [InlineData("fotolima.pe", false, "", 1)]
    [InlineData("", true, "", 1)]
    [InlineData("", false, "9", 2)]
    public void IgnoreRules(string filterUrls, bool onlyHasPhone, string phoneInitial, int ignored)
    {
        var plugin = NewPlugin();
        Login(plugin, "demo", "demo123");
        var cfg = plugin.FrmPlugin.Session.Cfg;
        cfg.FilterUrls = filterUrls;
        cfg.IsSaveOnlyHasPhone = onlyHasPhone;
        cfg.FilterPhoneInitial = phoneInitial;
        var session = Run(plugin, "lima");
        Assert.Equal(ignored, session.JmlIgnored);
        Assert.Equal(6 - ignored, session.Results.Count);
    }

    [Fact]
    public void WrongPasswordLeavesPhonesEmpty()
    {
        var plugin = NewPlugin();
        // The refused login is logged as an error and the run goes on; with no valid cookie every
        // phone is empty, so the phone rule ignores all six vendors.
        Login(plugin, "demo", "wrong");
        plugin.FrmPlugin.Session.Cfg.IsSaveOnlyHasPhone = true;
        var session = Run(plugin, "lima");
        Assert.Contains(session.Logs, l => l.Type == "error");
        Assert.Equal(6, session.JmlIgnored);
        Assert.Empty(session.Results);
    }

    [Fact]
    public void TargetLimitStopsTheRunEarly()
    {
        var plugin = NewPlugin();
        // With a limit of 2, the run stops after the second saved lead, still on page 1.
        Field<NumericUpDown>(plugin.FrmPlugin, "NumTargetLimit").Value = 2;
        var session = Run(plugin, "lima");
        Assert.Equal(2, session.Results.Count);
        Assert.Equal(2, session.JmlInsert);
        Assert.Equal(1, session.Page);
    }
}
