/*
 * Builds the working window for one account and runs the scrape. The constructor lays out the
 * inputs in a top strip, binds the grid to the session's results and registers the form for
 * translation. Start logs in when a username is set, then walks the result pages and each vendor's
 * detail with random pauses between requests. It turns each vendor into a Lead, filters it, and
 * counts it as inserted, updated or ignored. The session carries the inputs, settings, results,
 * logs, counters and the busy and stop flags, which the settings dialog and the close handler also
 * use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Obsalin.Shared.Entities;

namespace Obsalin;

/// <summary>The working form: the run's inputs, the leads found, the log and the counts.</summary>
public class FrmMatrimonioComPe : Form
{
    /// <summary>
    /// Public so the settings dialog and the tests can reach the same settings, counters and
    /// results that Start uses.
    /// </summary>
    public readonly AppSession Session;
    private readonly Label LblKeyword = new(), LblCategory = new(), LblTargetLimit = new(), LblCount = new();
    private readonly TextBox TxtKeyword = new(), TxtCategory = new();
    /// <summary>
    /// The minimum stays at the NumericUpDown default of 0; with a target of 0, the first saved
    /// lead already reaches the limit and stops the run.
    /// </summary>
    private readonly NumericUpDown NumTargetLimit = new() { Maximum = 100000 };
    private readonly Button BtnOptions = new();
    private readonly DataGridView Grid = new() { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
    private readonly ListBox LstLog = new() { Dock = DockStyle.Bottom, Height = 120 };
    private readonly BindingSource Leads = new();
    /// <summary>
    /// One generator is reused for every pause, so successive delays do not repeat from a shared
    /// seed.
    /// </summary>
    private readonly Random Rnd = new();

    public FrmMatrimonioComPe(Account account, Form frmMenu)
    {
        Session = new AppSession(account.Code, account.Name, new AppSettings());
        var top = new Panel { Dock = DockStyle.Top, Height = 40 };
        int x = 8;
        // Places the controls left to right with a 6-pixel gap, starting at x = 8, so LblKeyword
        // sits at 8 and TxtKeyword at 8 + 70 + 6 = 84.
        foreach (var (c, w) in new (Control, int)[] { (LblKeyword, 70), (TxtKeyword, 150), (LblCategory, 70), (TxtCategory, 120), (LblTargetLimit, 60), (NumTargetLimit, 70), (BtnOptions, 90), (LblCount, 320) })
        {
            c.SetBounds(x, 9, w, c.Height);
            top.Controls.Add(c);
            x += w + 6;
        }
        NumTargetLimit.Value = Session.TargetLimit;
        BtnOptions.Click += (s, e) =>
        {
            // The dialog gets this Session, so what it saves changes the settings the next Start
            // reads from Session.Cfg.
            using var frm = new FrmMatrimonioComPeSetting(Session);
            frm.ShowDialog();
        };
        Leads.DataSource = Session.Results;
        Grid.DataSource = Leads;
        // Windows Forms docks controls in reverse order of this collection, so the top panel and
        // the log are placed first and Grid fills the space left between them.
        Controls.AddRange(new Control[] { Grid, LstLog, top });
        App.TranslateForms.Add(this);
        TranslateForm();
    }

    /// <summary>
    /// Can be called again after the CT texts change, which is why the form is kept in
    /// App.TranslateForms.
    /// </summary>
    public void TranslateForm()
    {
        var ct = BaseConfig<CT>.Current;
        LblKeyword.Text = ct.Keyword;
        LblCategory.Text = ct.Category;
        LblTargetLimit.Text = ct.TargetLimit;
        BtnOptions.Text = ct.Options;
        ShowCount();
    }

    public void ResetCount()
    {
        // Only the counters are cleared; the results and the known ids are left as they are.
        Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
        ShowCount();
    }

    private void ShowCount()
    {
        var ct = BaseConfig<CT>.Current;
        LblCount.Text = $"{ct.Inserted}: {Session.JmlInsert}   {ct.Updated}: {Session.JmlUpdate}   {ct.Ignored}: {Session.JmlIgnored}";
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
        // A run still in progress sees the flag at its next check, between vendors or pages, and
        // ends there.
        Session.IsStopScroll = true;
        base.OnFormClosed(e);
    }

    private void AddLog(string message, string type)
    {
        var log = new Log { Time = DateTime.Now, Type = type, Message = message };
        Session.Logs.Add(log);
        LstLog.Items.Add($"{log.Time:HH:mm:ss} [{type}] {message}");
        // Errors also go to the console through App.Debug, and every message is kept in
        // Session.Logs as well as shown in the list box.
        if (type == "error") App.Debug(message, type);
    }

    /// <summary>A random whole number of seconds between min and max.</summary>
    private Task Pause(int min, int max) => Task.Delay(Rnd.Next(min, Math.Max(min, max) + 1) * 1000);

    /// <summary>Collects leads from the site until the target limit, the last page or Stop.</summary>
    public async Task Start()
    {
        // A second call while a run is active returns at once, so a run cannot be started twice in
        // parallel.
        if (Session.IsProcessing) return;
        Session.IsProcessing = true;
        Session.IsStopScroll = false;
        Session.SearchKeyword = TxtKeyword.Text;
        Session.Category = TxtCategory.Text;
        Session.TargetLimit = (int)NumTargetLimit.Value;
        // Results and Page start over on each run, but the insert, update and ignore counters keep
        // accumulating until ResetCount.
        Session.SetData([], []);
        Session.Page = 1;
        // Points the binding back at Session.Results after SetData, so the grid shows the list the
        // session now holds.
        Leads.DataSource = Session.Results;
        LstLog.Items.Clear();
        var cfg = Session.Cfg;
        try
        {
            // The handler's CookieContainer keeps any cookie the login response sets and sends it
            // with the later vendor requests; BaseAddress makes the relative api paths resolve
            // against the site's address.
            using var http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(cfg.BaseUrl) };
            if (!string.IsNullOrEmpty(cfg.Username))
            {
                // The stored password is decrypted with DecryptRSA before posting, and an empty
                // one is sent as empty.
                var login = await http.PostAsync("api/login", new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    ["username"] = cfg.Username,
                    ["password"] = string.IsNullOrEmpty(cfg.Password) ? "" : cfg.Password.DecryptRSA("Qc#?@**ImlQZPHD".SERT(1282386383)),
                }));
                // A refused login is only logged; the run goes on without the login's cookie.
                AddLog(login.IsSuccessStatusCode ? "Logged in as " + cfg.Username : "Login refused for " + cfg.Username, login.IsSuccessStatusCode ? "info" : "error");
            }
            // Takes the text between the parentheses of the phone format: "Peru (+51)" gives the
            // prefix "+51" and the digits "51", while "Local ()" gives an empty prefix, so phone
            // numbers are left as they come.
            string prefix = cfg.PhoneFormat.GetBetween("(", ")");
            string prefixDigits = Regex.Replace(prefix, @"\D", "");
            // Splits on CR and LF, so "a.pe\r\nb.pe" gives ["a.pe", "b.pe"]; lines holding only
            // spaces are dropped after trimming.
            var blocked = cfg.FilterUrls.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(u => u.Trim()).Where(u => u != "").ToList();
            // An empty FilterPhoneInitial gives no entries, which turns the initial rule off.
            var initials = cfg.FilterPhoneInitial.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            while (!Session.IsStopScroll)
            {
                await Pause(cfg.IntervalListMin, cfg.IntervalListMax);
                var page = JObject.Parse(await http.GetStringAsync($"api/vendors?q={Uri.EscapeDataString(Session.SearchKeyword)}&category={Uri.EscapeDataString(Session.Category)}&page={Session.Page}"));
                // Each item only needs an id and a URL; the details come from a separate request
                // per vendor.
                Session.Targets = page["items"].ToObject<List<LeadTarget>>();
                foreach (var target in Session.Targets)
                {
                    if (Session.IsStopScroll) break;
                    await Pause(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                    var detail = JObject.Parse(await http.GetStringAsync("api/vendors/" + target.Id));
                    var address = detail["showroomAddress"].ToObject<ZooplaCoUkShowroomAddress>();
                    var images = detail["userImages"].ToObject<List<ZooplaCoUkUserImages>>();
                    // Keeps only the digits and removes a leading country code: "+51 987 654 321"
                    // becomes "51987654321", then "987654321", and the saved phone is
                    // "+51987654321". A missing phone stays empty and is not given the prefix.
                    string digits = Regex.Replace((string)detail["phone"] ?? "", @"\D", "");
                    if (prefixDigits != "" && digits.StartsWith(prefixDigits)) digits = digits.Substring(prefixDigits.Length);
                    var lead = new Lead
                    {
                        Id = target.Id,
                        Name = (string)detail["name"],
                        Category = (string)detail["category"],
                        Url = target.Url,
                        Website = (string)detail["website"] ?? "",
                        Address = string.Join(", ", new[] { address.addressLine1, address.addressLine2, address.locality }.Where(s => !string.IsNullOrEmpty(s))),
                        City = address.city,
                        State = address.state,
                        Image = images.FirstOrDefault()?.url ?? "",
                        Phone = digits == "" ? "" : prefix + digits,
                    };
                    // The checks run in this order and the first match gives the reason. With
                    // initials "9", a phone must start with "+519", so both "+51014445555" and an
                    // empty phone are ignored.
                    string reason = blocked.Any(u => lead.Website.Contains(u) || lead.Url.Contains(u)) ? "blocked URL"
                        : cfg.IsSaveOnlyHasPhone && lead.Phone == "" ? "no phone"
                        : initials.Length > 0 && !initials.Any(i => lead.Phone.StartsWith(prefix + i)) ? "phone initial"
                        : null;
                    if (reason != null)
                    {
                        Session.JmlIgnored++;
                        AddLog($"Ignored {lead.Name}: {reason}", "info");
                    }
                    else
                    {
                        // An id already in ListIds counts as an update, and the lead is still
                        // appended to Results. So a vendor seen before adds a second row only if
                        // it comes up again in the same run.
                        if (Session.ListIds.Contains(lead.Id)) Session.JmlUpdate++;
                        else
                        {
                            Session.ListIds.Add(lead.Id);
                            Session.JmlInsert++;
                        }
                        Session.Results.Add(lead);
                        // Makes the grid re-read the list after each addition.
                        Leads.ResetBindings(false);
                        AddLog("Saved " + lead.Name, "info");
                        // The stop flag is checked before the next vendor and after the page, so
                        // the run ends right after the lead that reaches the limit, without
                        // fetching another page.
                        if (Session.Results.Count >= Session.TargetLimit) Session.IsStopScroll = true;
                    }
                    ShowCount();
                }
                // Page keeps the number of the last page fetched; it is only raised when another
                // page will follow.
                if (Session.IsStopScroll || !(bool)page["hasNext"]) break;
                await Pause(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
                Session.Page++;
            }
        }
        catch (Exception ex)
        {
            // Any failure, such as a refused page request or a missing JSON field, ends the whole
            // run; the leads collected up to that point stay in Results.
            AddLog("Start: " + ex.Message, "error");
        }
        finally
        {
            // Runs on success and on failure alike, so a new Start can always begin afterwards.
            Session.IsProcessing = false;
        }
    }
}
