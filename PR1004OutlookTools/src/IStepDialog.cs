/*
 * Step dialogs expose UpdateOptions, which takes ActionDetails, and SetText for caption and
 * information.
 */
namespace PR1004___Outlook_Tools
{
	public interface IStepDialog
	{
		void UpdateOptions(ActionDetails ad);
		void SetText(string Caption, string Information);
	}
}
