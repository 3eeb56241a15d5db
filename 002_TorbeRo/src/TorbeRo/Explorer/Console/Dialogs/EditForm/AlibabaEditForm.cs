using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class AlibabaEditForm : S3EditForm
    {
        public AlibabaEditForm()
        {
            SetImage(Resources.alibaba_32);
            govCloudCheckBox.Visible = false;
        }

        public override void SetSettings(ISettings settings)
        {
            base.SetSettings(settings);
            SetDescription(Resources.strAddNewAlibabaCloudDescription);
        }
    }
}
