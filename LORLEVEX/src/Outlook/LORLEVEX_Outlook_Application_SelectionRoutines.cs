using MO = Microsoft.Office.Interop.Outlook;
using COMMON = Microsoft.Office.Core;
using CyreRex;

namespace LORLEVEX.Outlook
{
    public partial class LORLEVEX_Outlook_Application
    {
    }
}
