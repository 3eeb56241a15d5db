using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class GDocsEditForm : OneDriveEditForm
    {
        protected override Settings CreateSettings()
        {
            return new GDocsSettings();
        }
    }
}
