using TorbeRo.Client.IO;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class EditTemporaryURLKey : BaseDialog
    {
        public void Init(ContainerSource account)
        {
            Text = account.GetSettings().Name;
        }
    }
}
