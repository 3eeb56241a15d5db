using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class B2EditForm : StorageAccountForm
    {
        protected override Settings CreateSettings()
        {
            return new B2Settings();
        }
    }
}
