using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class GoogleEditForm : StorageAccountForm
    {
        protected override Settings CreateSettings()
        {
            return new GoogleSettings();
        }
    }
}
