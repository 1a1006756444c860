/*
 * The page that the menu program shows for one account: an MDI child titled with the account's
 * name that holds the working form, and closes with it.
 */
using System.Windows.Forms;

namespace Obsalin;

public class FrmTemplate : Form
{
    public FrmTemplate(Account account, dynamic frmMenu, Form frmPlugin)
    {
        Text = account.Name;
        MdiParent = frmMenu;
        frmPlugin.TopLevel = false;
        frmPlugin.FormBorderStyle = FormBorderStyle.None;
        frmPlugin.Dock = DockStyle.Fill;
        frmPlugin.FormClosed += (s, e) => Close();
        Controls.Add(frmPlugin);
        frmPlugin.Show();
    }
}
