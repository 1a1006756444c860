using Obsalin;
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the plug-in as the menu program does, and points the form at the site stand-in.
static class Host
{
    public static int FreePort()
    {
        // Port 0 lets the system pick a free port, which is read and then released.
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        int port = ((IPEndPoint)socket.LocalEndpoint).Port;
        socket.Stop();
        return port;
    }

    public static void StartSite(params Posting[] postings)
    {
        int port = FreePort();
        new Site(postings.ToList(), port);
        // Run reads SITE_URL at each start, so a later test's site takes over.
        Environment.SetEnvironmentVariable("SITE_URL", $"http://127.0.0.1:{port}");
    }

    public static Posting Post(string id, string title, string body, string category = "jobs") =>
        new() { id = id, category = category, title = title, body = body };

    /// <summary>
    /// FilterPhoneInitial "" disables the prefix filter, and all waits are zero.
    /// </summary>
    public static AppSettings NoWait() => new()
    {
        FilterPhoneInitial = "",
        IntervalListMin = 0, IntervalListMax = 0,
        IntervalDetailMin = 0, IntervalDetailMax = 0,
        IntervalNextPageMin = 0, IntervalNextPageMax = 0,
    };

    public static (AppPlugin, Form) Plugin(string code = "test", int id = 1)
    {
        var menu = new Form { IsMdiContainer = true };
        var plugin = new AppPlugin(new Account { Code = code, Id = id, Name = "Test account" }, menu);
        menu.Show();
        plugin.PluginForm().Show();
        return (plugin, menu);
    }

    /// <summary>
    /// Searches child controls too; a missing name throws.
    /// </summary>
    public static T Box<T>(this AppPlugin plugin, string name) where T : Control =>
        (T)plugin.FrmPlugin.Controls.Find(name, true)[0];

    // Runs the window's messages until the condition holds, as the menu program's loop would.
    public static void Pump(Func<bool> until)
    {
        var watch = Stopwatch.StartNew();
        while (!until())
        {
            Assert.True(watch.Elapsed.TotalSeconds < 30, "timed out");
            Application.DoEvents();
        }
        // Runs redraws posted just before the condition held.
        Application.DoEvents();
    }
}
