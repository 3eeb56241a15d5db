/*
 * Hosts a ComboBoxEx in menu, context-menu and status strips. The base receives a new ComboBoxEx
 * as its Control.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;

[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.MenuStrip | ToolStripItemDesignerAvailability.ContextMenuStrip | ToolStripItemDesignerAvailability.StatusStrip)]
public class ComboBoxToolStripHost : ToolStripControlHost
{
    private ComboBoxEx comboBox;

    public ComboBoxEx GetComboBox()
    {
        return comboBox;
    }

    public void SetDropDownStyle(ComboBoxStyle style)
    {
        comboBox.DropDownStyle = style;
    }

    public ComboBoxToolStripHost() : base(new ComboBoxEx())
    {
        // Casts that Control back so callers get it typed.
        comboBox = (Control as ComboBoxEx);
    }
}
