/*
 * Declares a handler signature whose EventArgs subclass carries no data.
 */
namespace CyreRex
{
    public delegate void ParseCOMObjectEvent(object sender, ParseCOMObjectArgs e);

    public class ParseCOMObjectArgs : System.EventArgs { }
}
