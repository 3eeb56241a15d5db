using System.IO;
using System.Windows.Forms;
using TorbeRo.Client;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public partial class Diagnostic
    {
        public static void ShowReportDialog(IWin32Window parent, bool showLink)
        {
            DisplayTextFormatter.OpenUrl(Path.GetDirectoryName(LogService.ApplicationData), false);
        }
    }
}
