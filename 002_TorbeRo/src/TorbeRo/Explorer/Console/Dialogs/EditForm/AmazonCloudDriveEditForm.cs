using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class AmazonCloudDriveEditForm : OneDriveEditForm
    {
        protected override Settings CreateSettings()
        {
            return new AmazonCloudDriveSettings();
        }
    }
}
