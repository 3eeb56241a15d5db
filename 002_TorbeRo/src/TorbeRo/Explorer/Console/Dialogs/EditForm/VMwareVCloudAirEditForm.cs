namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class VMwareVCloudAirEditForm : BaseEditForm
    {
    }
}
