/*
 * The account that the menu program hands to a plug-in: Id and Code name the plug-in, Name is
 * what the forms show.
 */
namespace Obsalin;

public class Account
{
    public int Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
}
