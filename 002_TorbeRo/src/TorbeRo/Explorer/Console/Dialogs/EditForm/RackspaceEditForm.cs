using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class RackspaceEditForm : OpenStackEditForm
    {
        public override ISettings GetSettings()
        {
            var settings = new RackSpaceSettings();
            settings.PopulateFrom(base.GetSettings());
            return settings;
        }
    }
}
