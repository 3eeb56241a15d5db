/*
 * Stops the mouse wheel from changing the selection while the drop-down list is closed, by marking
 * the wheel event as handled.
 */
using System.Windows.Forms;

public class MouseWheelComboBox : ToolStripComboBox
{
    public MouseWheelComboBox()
    {
        ComboBox.MouseWheel += (o, arg) =>
        {
            if (!ComboBox.DroppedDown && arg is HandledMouseEventArgs)
            {
                ((HandledMouseEventArgs)arg).Handled = true;
            }
        };
    }
}
