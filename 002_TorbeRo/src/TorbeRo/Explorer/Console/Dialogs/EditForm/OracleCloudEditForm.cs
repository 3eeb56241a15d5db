namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class OracleCloudEditForm : OpenStackEditForm
    {
    }
}
