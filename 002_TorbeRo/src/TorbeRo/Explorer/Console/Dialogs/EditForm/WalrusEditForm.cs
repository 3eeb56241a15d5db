namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class WalrusEditForm : StorageAccountForm
    {
    }
}
