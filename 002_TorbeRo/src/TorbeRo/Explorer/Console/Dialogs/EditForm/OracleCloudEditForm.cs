using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class OracleCloudEditForm : OpenStackEditForm
    {
        public override ISettings GetSettings()
        {
            var settings = new OracleCloudSettings();
            settings.PopulateFrom(base.GetSettings());
            return settings;
        }
    }
}
