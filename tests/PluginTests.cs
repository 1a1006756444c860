/*
 * Loads the plug-in as the menu program does and checks its name, its form's MDI and parent links,
 * and that one run puts both postings' formatted phones into Session and the grid.
 */
using Obsalin;
using System.Windows.Forms;
using Xunit;

public class PluginTests
{
    [Fact]
    public void MenuLoadsPluginAndStartFillsTheGrid()
    {
        Host.StartSite(Host.Post("11", "Flat", "Call 0551 23 45 67"), Host.Post("12", "Car", "Call 0661 98 76 54"));
        var (plugin, menu) = Host.Plugin("acme", 42);
        plugin.FrmPlugin.Session.Cfg = Host.NoWait();

        // The name holds the account code and id.
        Assert.StartsWith("acme", plugin.Name());
        Assert.EndsWith("42", plugin.Name());
        IPlugin2 loaded = plugin;
        Assert.IsType<FrmTemplate>(loaded.PluginForm());
        Assert.Same(menu, plugin.PluginForm().MdiParent);
        Assert.Same(plugin.FrmTemplate, plugin.FrmPlugin.Parent);

        loaded.Start();
        Host.Pump(() => !plugin.FrmPlugin.Session.IsProcessing);

        Assert.Equal(new[] { "0551234567", "0661987654" }, plugin.FrmPlugin.Session.Results.ConvertAll(l => l.Phone));
        Assert.Equal(2, plugin.Box<DataGridView>("grid").RowCount);
    }
}
