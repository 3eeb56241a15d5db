namespace TorbeRo.Shared.Dialogs
{
    using System.Windows.Forms;

    public class CustomWebBrowser : WebBrowser
    {
    }
}
