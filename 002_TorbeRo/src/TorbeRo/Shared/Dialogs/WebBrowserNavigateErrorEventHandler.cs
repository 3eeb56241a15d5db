/*
 * Event callback that carries a sender and WebBrowserNavigateErrorEventArgs when navigation fails.
 */
namespace TorbeRo.Shared.Dialogs
{
    public delegate void WebBrowserNavigateErrorEventHandler(object sender, WebBrowserNavigateErrorEventArgs e);
}
