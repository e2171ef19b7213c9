/*
 * Declares the callback signature for progress events that carry CWProgressEventArgs.
 */
namespace PR1004___Outlook_Tools
{
	public delegate void CWProgressEventHandler(object sender, CWProgressEventArgs e);
}
