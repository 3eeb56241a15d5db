/*
 * Popup contract to enable, disable and close the window and to expose its IWin32Window handle.
 */
using System.Windows.Forms;

public interface IPopupWindow
{
    void Enable();
    void Disable();
    void CloseWindow();
    IWin32Window GetWindow();
}
