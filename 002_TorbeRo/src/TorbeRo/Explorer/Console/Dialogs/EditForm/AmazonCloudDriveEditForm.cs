namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class AmazonCloudDriveEditForm : BaseEditForm
    {
    }
}
