using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
public class StatefulToolStripButton : ToolStripButton, IRefreshable
{
    private bool m_isHidden = false;

    [DefaultValue(false)]
    public bool IsHidden
    {
        get { return m_isHidden; }
        set
        {
            m_isHidden = value;
            if (value)
            {
                this.Visible = false;
            }
        }
    }

    private int m_displayOrder = 100;

    [DefaultValue(100)]
    public int DisplayOrder
    {
        get { return m_displayOrder; }
        set { m_displayOrder = value; }
    }

    private bool m_isSticky = false;

    [DefaultValue(false)]
    public bool IsSticky
    {
        get { return m_isSticky; }
        set { m_isSticky = value; }
    }

    private bool m_isLocked = false;

    [DefaultValue(false)]
    public bool IsLocked
    {
        get { return m_isLocked; }
        set { m_isLocked = value; }
    }

    public void Refresh()
    {
        OnClick(new EventArgs());
    }

    protected override void SetVisibleCore(bool visible)
    {
        base.SetVisibleCore(!this.IsHidden && visible);
    }
}
