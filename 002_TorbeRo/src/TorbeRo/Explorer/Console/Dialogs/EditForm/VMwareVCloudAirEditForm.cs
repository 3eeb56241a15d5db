using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class VMwareVCloudAirEditForm : GoogleEditForm
    {
        protected override Settings CreateSettings()
        {
            return new GoogleVMSettings();
        }
    }
}
