/*
 * Stand-in for the menu program that loads this plug-in (a host that can't be had here): it does
 * that program's part and no more. An MDI window for one account (code, id and name from the
 * arguments) that builds AppPlugin, shows its form, and has Start, Stop and Reset count.
 * Run: Menu.exe [code] [id] [name]
 */
using Obsalin;
using System;
using System.Windows.Forms;

public class Menu : Form
{
    [STAThread]
    public static void Main(string[] args)
    {
        var account = new Account
        {
            Code = args.Length > 0 ? args[0] : "demo",
            Id = args.Length > 1 ? int.Parse(args[1]) : 1,
            Name = args.Length > 2 ? args[2] : "Demo account",
        };
        Application.Run(new Menu(account));
    }

    public Menu(Account account)
    {
        IsMdiContainer = true;
        Width = 900;
        Height = 600;
        var plugin = new AppPlugin(account, this);
        Text = plugin.Name();
        var menu = new MenuStrip();
        menu.Items.Add("Start", null, (s, e) => plugin.Start());
        menu.Items.Add("Stop", null, (s, e) => plugin.Stop());
        menu.Items.Add("Reset count", null, (s, e) => plugin.ResetCount());
        MainMenuStrip = menu;
        Controls.Add(menu);
        Load += (s, e) =>
        {
            plugin.PluginForm().Show();
            plugin.PluginForm().WindowState = FormWindowState.Maximized;
        };
    }
}
