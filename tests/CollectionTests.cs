using Obsalin;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

public class CollectionTests
{
    [Fact]
    public void RunInsertsUpdatesAndIgnoresByEachRule()
    {
        // Posting 1 is inserted as 0551234567, 3 has no phone, 4's national 912345678 starts with
        // 9, and 6's URL holds /cls/6.; all are in category jobs.
        Host.StartSite(
            Host.Post("1", "Flat A", "Call 0551 23 45 67"),
            Host.Post("2", "Flat B", "Same owner: +213 551-23-45-67"),
            Host.Post("3", "No phone", "Write to us"),
            Host.Post("4", "Filtered initial", "Call 0912 34 56 78"),
            Host.Post("5", "Other", "Call 0661.98.76.54"),
            Host.Post("6", "Filtered address", "Call 0770 11 22 33"));
        var (plugin, _) = Host.Plugin();
        var session = plugin.FrmPlugin.Session;
        session.Cfg = Host.NoWait();
        session.Cfg.IsSaveOnlyHasPhone = true;
        session.Cfg.FilterPhoneInitial = "9;8";
        // The leading empty entry is dropped by the split.
        session.Cfg.FilterUrls = ";/cls/6.";
        session.Cfg.PhoneFormat = "0{0}";

        var run = plugin.FrmPlugin.Start();
        Host.Pump(() => run.IsCompleted);

        // Posting 2's number formats to the same 0551234567 as 1, so lead 1 is updated to id 2
        // rather than added.
        Assert.Equal(new[] { "2:Flat B:0551234567", "5:Other:0661987654" }, session.Results.Select(l => $"{l.Id}:{l.Title}:{l.Phone}"));
        Assert.EndsWith("/cls/2.html", session.Results[0].Url);
        // Inserts are 1 and 5, the update is 2, and 3, 4 and 6 are ignored.
        Assert.Equal((2, 1, 3), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        Assert.Contains("Insert: 2", plugin.Box<Label>("lblCount").Text);
    }

    [Fact]
    public void KeywordCategoryAndSecondPageUntilTargetLimit()
    {
        // Page 0 lists j0–j99 of the category and holds only j30; index100 lists j100–j149, where
        // j120 fills the limit before j130.
        var postings = Enumerable.Range(0, 150)
            .Select(i => Host.Post($"j{i}", (i is 30 or 120 or 130 ? "CAR " : "Flat ") + i, $"Call 0550 {i:D6}"));
        Host.StartSite(postings.Prepend(Host.Post("c1", "Car elsewhere", "Call 0550 999999", "cars")).ToArray());
        var (plugin, _) = Host.Plugin();
        var session = plugin.FrmPlugin.Session;
        session.Cfg = Host.NoWait();
        plugin.Box<TextBox>("txtKeyword").Text = "car";
        plugin.Box<TextBox>("txtCategory").Text = "jobs";
        plugin.Box<NumericUpDown>("numLimit").Value = 2;

        var run = plugin.FrmPlugin.Start();
        Host.Pump(() => run.IsCompleted);

        Assert.Equal(new[] { "j30", "j120" }, session.Targets.Select(t => t.Id));
        Assert.Equal(new[] { "j30", "j120" }, session.Results.Select(l => l.Id));
        Assert.Equal(1, session.Page);
    }

    [Fact]
    public void SiteNotAnsweringEndsTheRunWithTheErrorLogged()
    {
        // FreePort releases its port, so nothing listens there and the first fetch fails.
        Environment.SetEnvironmentVariable("SITE_URL", $"http://127.0.0.1:{Host.FreePort()}");
        var (plugin, _) = Host.Plugin();
        var session = plugin.FrmPlugin.Session;

        var run = plugin.FrmPlugin.Start();
        Host.Pump(() => run.IsCompleted);

        // The run ends normally because Run catches the error.
        Assert.Equal(TaskStatus.RanToCompletion, run.Status);
        Assert.Single(session.Logs);
        Assert.Empty(session.Results);
        Assert.False(session.IsProcessing);
    }

    [Fact]
    public void SettingsFileIsReadAndStopEndsTheRunAndResetCountZeroes()
    {
        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stop_7.json");
        // The name stop_7.json matches code stop and id 7. The 2-second detail wait leaves time to
        // call Stop after the first insert.
        File.WriteAllText(file, "{\"IntervalListMin\":0,\"IntervalListMax\":0,\"IntervalDetailMin\":2,\"IntervalDetailMax\":2,\"PhoneFormat\":\"+213{0}\",\"FilterPhoneInitial\":\"\"}");
        Host.StartSite(Host.Post("1", "A", "0551 23 45 67"), Host.Post("2", "B", "0551 23 45 68"), Host.Post("3", "C", "0551 23 45 69"));
        var (plugin, _) = Host.Plugin("stop", 7);
        File.Delete(file);
        var session = plugin.FrmPlugin.Session;
        Assert.Equal(2, session.Cfg.IntervalDetailMin);

        var run = plugin.FrmPlugin.Start();
        Host.Pump(() => session.JmlInsert == 1);
        // A second Start during the run returns a finished task.
        Assert.True(plugin.FrmPlugin.Start().IsCompleted);
        plugin.Stop();
        Host.Pump(() => run.IsCompleted);

        // 0551 23 45 67 gives national 551234567, formatted as +213551234567.
        Assert.Equal("+213551234567", session.Results.Single().Phone);
        Assert.True(plugin.FrmTemplate.IsDisposed);
        Assert.False(session.IsProcessing);
        plugin.ResetCount();
        Assert.Equal((0, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
    }
}
