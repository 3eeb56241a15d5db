/*
 * Tool-strip drop-down button that keeps four designer settings and can fire its own click from
 * code. IsHidden works with SetVisibleCore: once IsHidden is true, the item is hidden and any
 * later request to show it is passed down as a hide. Clearing IsHidden does not show the item
 * again; Visible must be set to true afterwards. Refresh calls OnClick, so the Click handlers run
 * without any mouse input.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

#region	Components

[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
public class OptionDropDownButton : ToolStripDropDownButton, IRefreshable
{
    private bool m_bIsNativeStyle = false;

    [DefaultValue(false)]
    public bool IsHidden
    {
        get { return m_bIsNativeStyle; }
        set
        {
            m_bIsNativeStyle = value;
            // Only the true case touches Visible, which makes hiding take effect at once.
            if (value)
            {
                this.Visible = false;
            }
        }
    }

    private int m_nWidth = 100;

    [DefaultValue(100)]
    public int DisplayOrder
    {
        get { return m_nWidth; }
        set { m_nWidth = value; }
    }

    private bool m_bIsDirectlyCall = false;

    [DefaultValue(false)]
    public bool IsSticky
    {
        get { return m_bIsDirectlyCall; }
        set { m_bIsDirectlyCall = value; }
    }

    private bool m_bIsEnable = false;

    [DefaultValue(false)]
    public bool IsLocked
    {
        get { return m_bIsEnable; }
        set { m_bIsEnable = value; }
    }

    public OptionDropDownButton()
        : base()
    {
        InitializeComponent();
    }

    /// <summary>
    /// executeMethod
    /// </summary>
    public void Refresh()
    {
        OnClick(new EventArgs());
    }

    protected override void SetVisibleCore(bool visible)
    {
        // Because of the AND, a request for visible = true made while IsHidden is set reaches the
        // base as false.
        base.SetVisibleCore(!this.IsHidden && visible);
    }


    /// <summary>
    /// Releases unmanaged and - optionally - managed resources
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }

    private System.ComponentModel.IContainer components;

}
#endregion
