/*
 * Declares the callback signature for events that carry CallActionEventArgs.
 */
namespace PR1004___Outlook_Tools
{
	public delegate void CallActionEventHandler(object sender, CallActionEventArgs e);
}
