using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class OneDriveBusinessEditForm : OneDriveEditForm
    {
        protected override Settings CreateSettings()
        {
            return new OneDriveBusinessSettings();
        }
    }
}
