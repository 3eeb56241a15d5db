namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class GDocsEditForm : BaseEditForm
    {
    }
}
