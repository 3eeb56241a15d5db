namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class B2EditForm : BaseEditForm
    {
    }
}
