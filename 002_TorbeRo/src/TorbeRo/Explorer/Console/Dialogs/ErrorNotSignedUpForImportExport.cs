using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public static class ErrorNotSignedUpForImportExport
    {
        public static void Show(IWin32Window owner)
        {
            MessageBox.Show(owner, Resources.LogErrorSubscriptionImportExport, Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
