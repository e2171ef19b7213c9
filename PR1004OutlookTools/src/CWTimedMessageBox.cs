using System.Windows.Forms;

namespace PR1004___Outlook_Tools
{
	/// <summary>
	/// A message box object that holds the number of seconds it should be displayed.
	/// </summary>
	public class CWTimedMessageBox 
	{
		/// <summary>
		/// Default constructor; this function does absolutely nothing.
		/// </summary>
		public CWTimedMessageBox()
		{
		}

		/// <summary>
		/// Only stored and returned; Show does not read it.
		/// </summary>
		int fDisplaySeconds = 5;

		/// <summary>
		/// This method performs no action.
		/// </summary>
		public static void Show()
		{
		}

		/// <summary>
		/// This function gets/sets the number of display seconds that the message box should be displayed.
		/// Default is 5 seconds.
		/// </summary>
		public int DisplaySeconds
		{
			get
			{
				return fDisplaySeconds;
			}
			set
			{
				// Any int is accepted, including zero or negative values.
				fDisplaySeconds = value;
			}
		}
	}
}
