/*
 * While closed, it marks handled wheel events done and skips the base, keeping the selection.
 */
using System.Windows.Forms;

public class WheelSafeComboBox : ComboBoxEx
{
    protected override void OnMouseWheel(MouseEventArgs e)
    {
        if (!DroppedDown && e is HandledMouseEventArgs)
            (e as HandledMouseEventArgs).Handled = true;
        else
            base.OnMouseWheel(e);
    }
}
