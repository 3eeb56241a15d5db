/*
 * Fixed-size, checkable tool-strip button that can paint itself as a rounded tab. PaintButton
 * builds an outline that is open at the bottom and fills it with one of three vertical gradients,
 * chosen from focus, hover and enabled state. It then strokes a dark border, a white inner
 * highlight and the text. InitializeComponent sets the size and left margin that GetPaintWidth
 * reports, and the static TextInset, shared by every instance, sets the text indent.
 * PrepareRender, CanHighlight and RenderOverlay are virtual; only CanHighlight does anything here.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Drawing2D;

#region	Components

/// <summary>
/// ToolStripButton
/// </summary>
[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
public class RoundedToolButton : ToolStripButton
{
    protected bool isHovered = false;
    #region 属性

    private bool m_bIsNativeStyle = false;

    [DefaultValue(false)]
    public bool SuppressHighlight
    {
        get { return m_bIsNativeStyle; }
        set { m_bIsNativeStyle = value; }
    }

    #endregion

    public bool isPressed, useHotGradient, useFlatStyle;

    /// <summary>
    /// 构造方法
    /// </summary>
    public RoundedToolButton()
        : base()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 构造方法
    /// </summary>
    public RoundedToolButton(System.ComponentModel.IContainer container)
    {
        ///
        /// Required for Windows.Forms Class Composition Designer support
        ///
        container.Add(this);

        // This runs after container.Add, so a null container throws before any defaults are
        // applied; otherwise the container disposes this button along with itself.
        InitializeComponent();
    }

    public new int Width
    {
        get { return base.Width; }
        set
        {
            // Skips the base setter when the width is unchanged, so assigning the same value again
            // does nothing.
            if (base.Width != value)
                base.Width = value;
        }
    }

    /// <summary>
    /// Width plus the left margin: with the defaults this is 60 + 6 = 66 pixels.
    /// </summary>
    public virtual int GetPaintWidth(Graphics g)
    {
        //计算后的尺寸
        return Width + Margin.Left;
    }

    public virtual void PrepareRender()
    {
    }

    /// <summary>
    /// Highlighting is allowed exactly when SuppressHighlight is false.
    /// </summary>
    public virtual bool CanHighlight() {
        return !SuppressHighlight;
    }

    public virtual void RenderOverlay(Graphics g)
    {
    }

    public virtual void PaintButton(Graphics g, Rectangle r, int m_nPage_Selected, int nIndex, bool bFocus, bool bMouseIn)
    {
        Pen cBlack = new Pen(Color.FromArgb(96, 96, 96));
        Pen cBlank = new Pen(Color.FromArgb(255, 255, 255));

        GraphicsPath pApp = new GraphicsPath();
        // The text indent is twice the shared TextInset, 8 pixels with the default of 4.
        Int32 nDr = 2 * TextInset;

        //绘制区域
        pApp.AddLine(Bounds.Left, Bounds.Bottom + 7, Bounds.Left, Bounds.Top + 2);
        // The points run from below the bottom edge up the left side, across a top with 2-pixel
        // diagonal corners, and down the right side; no closing segment is added, so the stroked
        // border has no bottom line.
        pApp.AddLine(Bounds.Left, Bounds.Top + 2, Bounds.Left + 2, Bounds.Top);
        pApp.AddLine(Bounds.Left + 2, Bounds.Top, Bounds.Right - 2, Bounds.Top);
        pApp.AddLine(Bounds.Right - 2, Bounds.Top, Bounds.Right, Bounds.Top + 2);
        pApp.AddLine(Bounds.Right, Bounds.Top + 2, Bounds.Right, Bounds.Bottom + 7);

        pApp.FillMode = FillMode.Winding;

        //填充区域
        if (bFocus)
        {
            // Focus is checked first, so a focused button gets the light selected gradient even
            // while the mouse is over it.
            g.FillPath
            (
                new LinearGradientBrush
                (
                    new Rectangle(Bounds.Left, Bounds.Top, Bounds.Right, Bounds.Bottom + 5),
                    Color.FromArgb(229, 230, 229),//selected color
                    Color.FromArgb(255, 255, 255),
                    LinearGradientMode.Vertical
                ),
                pApp
            );
        }
        else if (useHotGradient && Enabled && bMouseIn)
        {
            // The hover gradient needs useHotGradient set, the button enabled and bMouseIn true;
            // otherwise the darker normal gradient is used.
            g.FillPath
            (
                new LinearGradientBrush
                (
                    new Rectangle(r.Left, r.Top, r.Right, r.Bottom - 1), //MIDDLE HOVER
                    Color.FromArgb(181, 181, 181),
                    Color.FromArgb(218, 218, 218),
                    LinearGradientMode.Vertical
                ),
                pApp
            );
        }
        else
        {
            g.FillPath
            (
                new LinearGradientBrush
                (
                    new Rectangle(r.Left, r.Top, r.Right, r.Bottom - 1), //MIDDLE NORMAL
                    Color.FromArgb(158, 158, 158),
                    Color.FromArgb(197, 198, 197),
                    LinearGradientMode.Vertical
                ),
                pApp
            );
        }

        g.DrawPath(cBlack, pApp);

        //绘制子区域
        GraphicsPath pApp2 = new GraphicsPath();
        // The same outline, inset by one pixel and stroked in white, gives an inner highlight
        // along the sides and top.
        pApp2.AddLine(Bounds.Left + 1, Bounds.Bottom + 6, Bounds.Left + 1, Bounds.Top + 3);
        pApp2.AddLine(Bounds.Left + 1, Bounds.Top + 3, Bounds.Left + 3, Bounds.Top + 1);
        pApp2.AddLine(Bounds.Left + 3, Bounds.Top + 1, Bounds.Right - 3, Bounds.Top + 1);
        pApp2.AddLine(Bounds.Right - 3, Bounds.Top + 1, Bounds.Right - 1, Bounds.Top + 3);
        pApp2.AddLine(Bounds.Right - 1, Bounds.Top + 2, Bounds.Right - 1, Bounds.Bottom + 6);

        SizeF Wordsize = g.MeasureString(Text, Font, new SizeF(Bounds.Width, Bounds.Height + 6));

        // Centers the text in the height plus 6. With Bounds.Height 23 and a text height of 15,
        // nPosition = Top + (29 - 15) / 2 = Top + 7.
        float nPosition = Bounds.Top + ((Bounds.Height + 6 - Wordsize.Height) / 2);

        g.DrawPath(cBlank, pApp2);
        g.DrawString
        (
            Text,
            Font,
            new SolidBrush(SystemColors.ControlText),
            Bounds.Left + nDr,
            nPosition
        );
    }
    public static int DefaultImageWidth = 16;
    public static int DefaultImageHeight = 16;
    /// <summary>
    /// This is static, so changing it moves the text of every RoundedToolButton on its next paint.
    /// </summary>
    public static int TextInset = 4;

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

    /// <summary>
    /// AutoSize is off so the 60 x 23 size stays fixed, and CheckOnClick makes each click toggle
    /// Checked.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        AutoSize = false;
        BackColor = Color.Transparent;
        CheckOnClick = true;
        ForeColor = Color.FromArgb(44, 90, 154);
        Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
        Size = new System.Drawing.Size(60, 23);
    }

    private System.ComponentModel.IContainer components;

}
#endregion
