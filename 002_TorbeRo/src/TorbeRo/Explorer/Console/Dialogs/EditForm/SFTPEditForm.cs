namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class SFTPEditForm : BaseEditForm
    {
    }
}
