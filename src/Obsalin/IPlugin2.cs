/*
 * What the menu program calls on a plug-in: its name, the form it shows, and the commands of its
 * menu items.
 */
using System.Threading.Tasks;

namespace Obsalin;

public interface IPlugin2
{
    string Name();
    FrmTemplate PluginForm();
    void Stop();
    void ResetCount();
    Task Start();
}
