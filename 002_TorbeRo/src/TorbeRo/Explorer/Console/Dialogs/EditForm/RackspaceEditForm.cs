namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class RackspaceEditForm : OpenStackEditForm
    {
    }
}
