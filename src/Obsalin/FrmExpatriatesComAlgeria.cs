/*
 * One account's working form: collects leads from the Algeria section of the classified-ads site,
 * page by page, into Session under the rules of the account's AppSettings, and shows the leads,
 * the log and the counts. SITE_URL in the environment points it at another site.
 */
using Newtonsoft.Json;
using Obsalin.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin;

/// <summary>
/// Collects phone-number leads from a classified-ads site. Start copies the keyword, category and
/// limit boxes into Session and hands Run to a worker thread. Run walks the listing pages and picks
/// the postings whose titles hold the keyword. It then fetches each picked posting, takes the first
/// phone-like number, and inserts, updates or ignores a lead under the account's AppSettings. Each
/// step goes through Step, which gives Session new copies of the lead and log lists and asks
/// ShowData to redraw on the UI thread; IsStopScroll halts a run, and IsProcessing keeps a second
/// one from starting.
/// </summary>
public class FrmExpatriatesComAlgeria : Form
{
    private static readonly HttpClient Http = new();
    private static readonly Random Rnd = new();
    /// <summary>
    /// Captures the id from hrefs of the form /cls/&lt;id&gt;.html and the anchor's inner HTML as
    /// the title; the lazy .*? stops at the first &lt;/a&gt;, and Singleline lets a title span
    /// lines.
    /// </summary>
    private static readonly Regex LinkRx = new("<a[^>]*href=\"/cls/([^\"/]+)\\.html\"[^>]*>(.*?)</a>", RegexOptions.Singleline);
    private static readonly Regex H1Rx = new("<h1[^>]*>(.*?)</h1>", RegexOptions.Singleline);
    private static readonly Regex TagRx = new("<[^>]+>");
    /// <summary>
    /// An optional +, then at least nine digits, each after the first optionally led by one space,
    /// dot or hyphen: "0661.98.76.54" matches, "55 12" does not.
    /// </summary>
    private static readonly Regex PhoneRx = new(@"\+?\d(?:[ .\-]?\d){8,}");

    public readonly AppSession Session;
    private readonly TextBox txtKeyword = new() { Name = "txtKeyword", Width = 150 };
    private readonly TextBox txtCategory = new() { Name = "txtCategory", Width = 150 };
    private readonly NumericUpDown numLimit = new() { Name = "numLimit", Maximum = 100000 };
    private readonly DataGridView grid = new() { Name = "grid", Dock = DockStyle.Fill, ReadOnly = true };
    private readonly ListBox lstLog = new() { Name = "lstLog", Dock = DockStyle.Bottom, Height = 120 };
    private readonly Label lblCount = new() { Name = "lblCount", AutoSize = true };

    public FrmExpatriatesComAlgeria(Account account, dynamic frmMenu)
    {
        // For example, code stop and id 7 read stop_7.json; without the file every setting keeps
        // its AppSettings default.
        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"{account.Code}_{account.Id}.json");
        AppSettings cfg = File.Exists(file) ? JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(file)) : new AppSettings();
        Session = new(account.Code, account.Name, cfg);
        Text = account.Name;
        numLimit.Value = Session.TargetLimit;
        var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        top.Controls.AddRange(new Control[] { new Label { Text = "Keyword", AutoSize = true }, txtKeyword,
            new Label { Text = "Category", AutoSize = true }, txtCategory, new Label { Text = "Limit", AutoSize = true }, numLimit, lblCount });
        // WinForms docks in reverse z-order, so top and lstLog, added after grid, are laid out
        // first and the Fill grid takes the space left.
        Controls.AddRange(new Control[] { grid, lstLog, top });
        // ShowData does nothing before a handle exists, so the first fill waits for handle
        // creation.
        HandleCreated += (s, e) => ShowData();
    }

    public Task Start()
    {
        // A second Start during a run gets an already finished task and leaves the running one
        // alone.
        if (Session.IsProcessing)
            return Task.CompletedTask;
        Session.SearchKeyword = txtKeyword.Text;
        Session.Category = txtCategory.Text;
        Session.TargetLimit = (int)numLimit.Value;
        // Targets is cleared so the limit counts afresh, but ListIds is kept, so postings picked
        // in earlier runs are skipped.
        Session.Targets.Clear();
        Session.IsStopScroll = false;
        Session.IsProcessing = true;
        return Task.Run(Run);
    }

    public void ResetCount()
    {
        Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
        ShowData();
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        Session.IsStopScroll = true;
        base.OnFormClosing(e);
    }

    private async Task Run()
    {
        var cfg = Session.Cfg;
        // Run works on these local lists and hands Session a new copy at each step, so the grid is
        // never bound to the list being grown.
        var results = new List<Lead>(Session.Results);
        var logs = new List<Log>(Session.Logs);
        void Step(string text)
        {
            logs.Add(new Log { Time = DateTime.Now, Text = text });
            Session.SetData(new List<Lead>(results), new List<Log>(logs));
            ShowData();
        }
        try
        {
            string site = (Environment.GetEnvironmentVariable("SITE_URL") ?? "https://www.expatriates.com").TrimEnd('/');
            // Page 0 is the plain listing; page n reads index<n*100>.html, so page 1 is
            // index100.html. An empty category drops its path segment.
            for (Session.Page = 0; !Session.IsStopScroll; Session.Page++)
            {
                string url = site + "/classifieds/algeria/" + (Session.Category == "" ? "" : Session.Category + "/")
                    + (Session.Page > 0 ? $"index{Session.Page * 100}.html" : "");
                // A failed or non-success response throws here and ends the whole run in the catch
                // block.
                var links = LinkRx.Matches(await Http.GetStringAsync(url)).Cast<Match>().ToList();
                Step($"{url}: {links.Count} postings");
                // An empty listing page ends the section.
                if (links.Count == 0)
                    break;
                await Wait(cfg.IntervalListMin, cfg.IntervalListMax);
                var targets = new List<LeadTarget>();
                foreach (Match link in links)
                {
                    // The limit counts targets over all pages of this run, so a page can be cut
                    // short.
                    if (Session.Targets.Count >= Session.TargetLimit)
                        break;
                    string id = link.Groups[1].Value, title = Clean(link.Groups[2].Value);
                    // An empty keyword gives IndexOf 0, so it keeps every posting.
                    if (Session.ListIds.Contains(id) || title.IndexOf(Session.SearchKeyword, StringComparison.OrdinalIgnoreCase) < 0)
                        continue;
                    var target = new LeadTarget { Id = id, Title = title };
                    Session.Targets.Add(target);
                    Session.ListIds.Add(id);
                    targets.Add(target);
                }
                foreach (var target in targets)
                {
                    if (Session.IsStopScroll)
                        break;
                    string postUrl = $"{site}/cls/{target.Id}.html";
                    string html = await Http.GetStringAsync(postUrl);
                    string title = Clean(H1Rx.Match(html).Groups[1].Value);
                    Match found = PhoneRx.Match(Clean(html));
                    string digits = Regex.Replace(found.Value, @"\D", "");
                    // A leading 213 or 0 is dropped: "+213 551-23-45-67" and "0551 23 45 67" both
                    // give 551234567.
                    string national = digits.StartsWith("213") ? digits.Substring(3) : digits.StartsWith("0") ? digits.Substring(1) : digits;
                    // With no match the phone is ""; with PhoneFormat "0{0}" both numbers above
                    // become 0551234567 and count as one lead.
                    string phone = !found.Success || string.IsNullOrEmpty(cfg.PhoneFormat) ? digits : string.Format(cfg.PhoneFormat, national);
                    // Prefix filters test the national form, so "9" catches 0912…; empty list
                    // entries are dropped, so ";/cls/6." does not match every URL.
                    if ((!found.Success && cfg.IsSaveOnlyHasPhone)
                        || Entries(cfg.FilterPhoneInitial).Any(national.StartsWith)
                        || Entries(cfg.FilterUrls).Any(postUrl.Contains))
                    {
                        Session.JmlIgnored++;
                        Step($"{postUrl}: ignored");
                    }
                    else if (Session.ListIdsStr.Contains(phone))
                    {
                        // The earlier lead with this phone is changed in place to point at the
                        // newer posting; its Lead object is the same one held by the copies in
                        // Session.
                        var lead = results.Find(l => l.Phone == phone);
                        lead.Id = target.Id;
                        lead.Title = title;
                        lead.Url = postUrl;
                        Session.JmlUpdate++;
                        Step($"{postUrl}: update {phone}");
                    }
                    else
                    {
                        results.Add(new Lead { Id = target.Id, Title = title, Phone = phone, Url = postUrl });
                        Session.ListIdsStr.Add(phone);
                        Session.JmlInsert++;
                        Step($"{postUrl}: insert {phone}");
                    }
                    // Ignored postings wait too, so every detail fetch is spaced.
                    await Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                }
                // Reaching the limit stops the run, leaving Session.Page at the last page read.
                if (Session.Targets.Count >= Session.TargetLimit)
                    break;
                await Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
            }
        }
        catch (Exception ex)
        {
            // The error message becomes the last log line; finally clears IsProcessing either way.
            Step(ex.Message);
        }
        finally
        {
            Session.IsProcessing = false;
        }
    }

    /// <summary>
    /// Tags become spaces before entities are decoded: "&lt;b&gt;Flat&lt;/b&gt;&amp;amp;Co" gives
    /// "Flat &amp;Co".
    /// </summary>
    private static string Clean(string html) => WebUtility.HtmlDecode(TagRx.Replace(html, " ")).Trim();

    private static IEnumerable<string> Entries(string list) => (list ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

    /// <summary>
    /// Whole seconds, max included: 2 and 2 wait 2000 ms, and 0 and 0 do not wait.
    /// </summary>
    private static Task Wait(int min, int max) => Task.Delay(Rnd.Next(min, max + 1) * 1000);

    private void ShowData()
    {
        // After Stop or closing, the display is no longer updated.
        if (Session.IsStopScroll || IsDisposed || !IsHandleCreated)
            return;
        if (InvokeRequired)
        {
            // BeginInvoke posts the redraw to the UI thread without blocking the worker.
            BeginInvoke(new Action(ShowData));
            return;
        }
        grid.DataSource = Session.Results;
        lstLog.DataSource = Session.Logs.Select(l => $"{l.Time:HH:mm:ss} {l.Text}").ToList();
        lblCount.Text = $"Insert: {Session.JmlInsert}  Update: {Session.JmlUpdate}  Ignored: {Session.JmlIgnored}";
    }
}
