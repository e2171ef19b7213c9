/*
 * Pairs a date with event text; the parameterless constructor keeps the current time and empty
 * text.
 */
using System;
namespace PR1004___Outlook_Tools
{
  public class BirthdayInfo
  {
    public DateTime Date = DateTime.Now;
    public string Event = "";

    public BirthdayInfo() { }
    public BirthdayInfo(DateTime Date, string Event)
    {
      this.Date = Date;
      this.Event = Event;
    }
  }
}
