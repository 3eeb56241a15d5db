namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class GoogleEditForm : BaseEditForm
    {
    }
}
