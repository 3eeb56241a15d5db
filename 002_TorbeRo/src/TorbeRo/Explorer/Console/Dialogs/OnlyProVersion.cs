using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class OnlyProVersion : BaseDialog
    {
        public static new void Show(IWin32Window owner)
        {
            using (var dialog = new OnlyProVersion())
            {
                dialog.ShowDialog(owner);
            }
        }
    }
}
