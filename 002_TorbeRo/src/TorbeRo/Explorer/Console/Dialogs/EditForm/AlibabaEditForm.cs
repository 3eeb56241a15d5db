namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class AlibabaEditForm : S3EditForm
    {
    }
}
