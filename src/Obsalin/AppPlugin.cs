/*
 * Wraps one account's automation form for the host menu: the constructor builds the working form
 * and a template form that receives it, and Start, Stop and ResetCount forward to the working
 * form.
 */
using System.Threading.Tasks;

namespace Obsalin;

public class AppPlugin : IPlugin2
{
    public readonly FrmExpatriatesComAlgeria FrmPlugin;
    public readonly FrmTemplate FrmTemplate;
    public readonly Account Account;

    public AppPlugin(Account account, dynamic frmMenu)
    {
        Account = account;
        FrmPlugin = new(account, frmMenu);
        // Built after FrmPlugin, since it takes that form as an argument.
        FrmTemplate = new(account, frmMenu, FrmPlugin);
    }

    public string Name()
    {
        return $"{Account.Code}{Module1.SERT("\uD8B5", 493344920)}{Account.Id}";
    }

    public FrmTemplate PluginForm()
    {
        return FrmTemplate;
    }

    public void Stop()
    {
        FrmPlugin.Close();
    }

    public void ResetCount()
    {
        FrmPlugin.ResetCount();
    }
#pragma warning disable
    public async Task Start()
    {
        FrmPlugin.Start();
    }

}
