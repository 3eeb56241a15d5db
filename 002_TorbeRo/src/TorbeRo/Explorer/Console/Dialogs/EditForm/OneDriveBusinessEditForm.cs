namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class OneDriveBusinessEditForm : BaseEditForm
    {
    }
}
