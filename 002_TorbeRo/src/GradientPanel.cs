/*
 * Paints a panel with a vertical two-colour gradient, an optional one-pixel border, and an
 * optional light line just above the bottom border. The constructor's styles give the control all
 * of its own painting. OnPaintBackground forwards to OnPaint, so both paint passes do the same
 * full drawing. Colours and flags are plain fields read at paint time, and none of the setters
 * repaints, so a change appears on the next repaint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class GradientPanel : System.Windows.Forms.Panel
{
    private System.Drawing.Bitmap m_BackImage;
    /// <summary>
    /// Backs HighlightBottom. It is read only inside the border branch, so it has no effect while
    /// ShowBorder is false.
    /// </summary>
    private bool m_BottomShadow = false;
    /// <summary>
    /// Backs ShowBorder and turns on the border lines in OnPaint.
    /// </summary>
    private bool m_ShowShadow;

    private System.ComponentModel.IContainer components;

    public bool HighlightBottom
    {
        get { return m_BottomShadow; }
        set { m_BottomShadow = value; }
    }
    public bool ShowBorder
    {
        get { return m_ShowShadow; }
        set { m_ShowShadow = value; }
    }

    private System.Drawing.Color m_BackColor1 = Color.FromArgb(177, 178, 177);
    private System.Drawing.Color m_BackColor2 = Color.FromArgb(229, 230, 230);
    private System.Drawing.Color m_BorderColor = Color.FromArgb(192, 192, 192);

    // - Constructors

    public GradientPanel()
    {
        InitializeComponent();

        // Opaque stops the base class from clearing the background. ResizeRedraw repaints the
        // whole control on resize, so the gradient always spans the current height.
        this.SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
    }

    public GradientPanel(System.ComponentModel.IContainer container) : this()
    {
        // Adds the panel to a designer container, so the panel is disposed along with that
        // container.
        container.Add(this);
    }

    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
        PanelDraw(e);

        if (this.m_ShowShadow)
        {
            Pen pen = new Pen(this.m_BorderColor);

            // ClientRectangle's Right and Bottom are exclusive, so the right and bottom lines use
            // minus one. For a width of 100, the right line sits at x=99.
            e.Graphics.DrawLine(pen, this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Right, this.ClientRectangle.Top);
            e.Graphics.DrawLine(pen, this.ClientRectangle.Left, this.ClientRectangle.Bottom, this.ClientRectangle.Left, this.ClientRectangle.Top);
            e.Graphics.DrawLine(pen, this.ClientRectangle.Right - 1, this.ClientRectangle.Top, this.ClientRectangle.Right - 1, this.ClientRectangle.Bottom);
            e.Graphics.DrawLine(pen, this.ClientRectangle.Left, this.ClientRectangle.Bottom - 1, this.ClientRectangle.Right, this.ClientRectangle.Bottom - 1);

            // Drawn at Bottom-2, the row just inside the bottom border line.
            if (this.m_BottomShadow)
                e.Graphics.DrawLine(new Pen(Color.FromArgb(239, 239, 239)), this.ClientRectangle.Left, this.ClientRectangle.Bottom - 2, this.ClientRectangle.Right, this.ClientRectangle.Bottom - 2);
        }
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        // Draws the gradient and border in the background pass as well.
        OnPaint(e);
    }

    private void PanelDraw(System.Windows.Forms.PaintEventArgs e)
    {
        // An empty clip means there is nothing to repaint.
        if (e.ClipRectangle.Equals(Rectangle.Empty))
            return;

        // The brush spans the whole control rather than the clip. A repaint of only the lower half
        // therefore still gets the lower-half colours, and the gradient stays aligned.
        using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(Point.Empty, this.Size), this.m_BackColor1, this.m_BackColor2, LinearGradientMode.Vertical))
        {
            e.Graphics.FillRectangle(brush, e.ClipRectangle);
        }
    }

    #region Properties

    public Color GradientTopColor
    {
        get { return m_BackColor1; }
        set { m_BackColor1 = value; }
    }

    public Color GradientBottomColor
    {
        get { return m_BackColor2; }
        set { m_BackColor2 = value; }
    }

    public Color BorderColor
    {
        get { return m_BorderColor; }
        set { m_BorderColor = value; }
    }
    #endregion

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GradientPanel));
        this.SuspendLayout();
        resources.ApplyResources(this, Localization.StringTable.CachedString7());
        this.ResumeLayout(false);

    }
}
