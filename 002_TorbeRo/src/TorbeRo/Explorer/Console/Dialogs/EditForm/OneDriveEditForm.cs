namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class OneDriveEditForm : BaseEditForm
    {
    }
}
