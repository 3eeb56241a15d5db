/*
 * Provides an owner-drawn button base that keeps one of three visual states and paints a state
 * gradient, a border of two chamfered lines and a centred caption. Mouse, focus and hover events
 * move the state through SetButtonState, which stores it and invalidates. OnPaint then calls
 * PaintNormal, PaintFocused or PaintPushed, or PaintDisabled when the control is disabled.
 * Subclasses reuse the protected brush and colours and override the Paint and DrawCaption methods,
 * while the static gradient and border colours are shared by every instance.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Localization;

public class StyledButton : Button
{
    #region enums

    /// <summary>
    /// Push is set on mouse down, Focused on hover or keyboard focus, and Normal otherwise.
    /// </summary>
    [Obfuscation]
    public enum ButtonStates
    {
        Normal,
        Push,
        Focused
    }

    #endregion

    #region private variables

    private System.ComponentModel.Container components;

    /// <summary>
    /// Changed only through SetButtonState, so every change triggers a repaint.
    /// </summary>
    private ButtonStates state = ButtonStates.Normal;
    /// <summary>
    /// Null until Text first changes; OnTextChanged disposes and rebuilds it each time.
    /// </summary>
    protected StringFormat textFormat;
    /// <summary>
    /// Fill for the area behind the border; OnPaint here resets it to white before each paint,
    /// while ArrowButton sets its own from the parent's bitmaps.
    /// </summary>
    protected Brush backgroundBrush;
    /// <summary>
    /// Set on mouse enter and cleared on leave; mouse-up uses it to choose Focused or Normal.
    /// </summary>
    protected bool isHovered;
    public Color FocusedTopColor = Color.FromArgb(244, 218, 83);
    public Color FocusedBottomColor = Color.FromArgb(249, 246, 156);
    private Color BorderColorNormal = Color.FromArgb(121, 121, 121);
    private Color HighlightColorNormal = Color.FromArgb(244, 228, 139);
    public Color AccentColor = Color.Red;
    public Color BackdropColor = Color.WhiteSmoke;
    public Color PushedTopColor = Color.FromArgb(246, 178, 0);
    public Color PushedBottomColor = Color.FromArgb(253, 227, 119);

    protected Color BorderColor = Color.FromArgb(188, 188, 188);
    protected Color DisabledLightColor = Color.FromArgb(223, 223, 224);
    protected Color DisabledInnerColor = Color.FromArgb(214, 212, 214);
    protected Color DisabledOuterColor = Color.FromArgb(192, 190, 190);

    protected Color TextColor = Color.Black;

    protected Color PushedTextColor = Color.Black;

    protected Color DisabledTextColor = Color.FromArgb(121, 120, 120);

    /// <summary>
    /// Static, so a change here affects every button and DropDownButton's background fill at once.
    /// </summary>
    public static Color GradientTopColor = Color.FromArgb(188, 188, 188);
    public static Color GradientBottomColor = Color.FromArgb(223, 223, 224);
    public static Color OuterBorderColor = Color.FromArgb(192, 190, 190);
    public static Color InnerHighlightColor = Color.FromArgb(255, 255, 255);

    #endregion

    public StyledButton()
    {
        InitializeComponent();
        // With UserPaint and AllPaintingInWmPaint, OnPaint does all drawing, including the
        // background, and double buffering avoids flicker from the layered fills.
        SetStyle(ControlStyles.DoubleBuffer, true);
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        SetStyle(ControlStyles.UserPaint, true);
        SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        SetStyle(ControlStyles.StandardDoubleClick, false);
        SetStyle(ControlStyles.Selectable, true);
    }

    /// <summary>
    /// Returns the brush used on the last paint, or null before the first one.
    /// </summary>
    public Brush GetBackgroundBrush()
    {
        return backgroundBrush;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager flatButton = new System.ComponentModel.ComponentResourceManager(typeof(StyledButton));
        BackColor = SystemColors.Control;
        flatButton.ApplyResources(this, StringTable.CachedString7());
        Font = new Font(StringTable.CachedString50(), 8.25f, FontStyle.Underline);
        ForeColor = Color.Black;
        UseVisualStyleBackColor = false;
        ResumeLayout(false);
    }

    protected override void OnTextChanged(EventArgs e)
    {
        if (textFormat != null)
        {
            textFormat.Dispose();
        }
        textFormat = new StringFormat();
        // Show makes an ampersand in Text underline the following character instead of printing
        // it.
        textFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
        base.OnTextChanged(e);
    }

    protected override void OnSizeChanged(EventArgs e)
    {
        // The border paths and caption position come from Width and Height, so a resize needs a
        // full repaint.
        Invalidate();
        base.OnSizeChanged(e);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        SetButtonState(ButtonStates.Push);
        base.OnMouseDown(e);
    }

    /// <summary>
    /// Release goes to Focused only if the pointer is still over the button, so dragging off before
    /// releasing leaves it Normal.
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs e)
    {
        if (isHovered)
        {
            SetButtonState(ButtonStates.Focused);
        }
        else
        {
            SetButtonState(ButtonStates.Normal);
        }
        base.OnMouseUp(e);
    }

    /// <summary>
    /// Hover and focus promote only a Normal button; a pushed button stays pushed until mouse-up,
    /// and leave or focus loss demotes only Focused.
    /// </summary>
    protected override void OnMouseEnter(EventArgs e)
    {
        isHovered = true;
        if (GetButtonState() == ButtonStates.Normal)
        {
            SetButtonState(ButtonStates.Focused);
        }
        base.OnMouseEnter(e);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        isHovered = false;
        if (GetButtonState() == ButtonStates.Focused)
        {
            SetButtonState(ButtonStates.Normal);
        }
        base.OnMouseLeave(e);
    }

    protected override void OnGotFocus(EventArgs e)
    {
        if (GetButtonState() == ButtonStates.Normal)
        {
            SetButtonState(ButtonStates.Focused);
        }
        base.OnGotFocus(e);
    }

    protected override void OnLostFocus(EventArgs e)
    {
        if (GetButtonState() == ButtonStates.Focused)
        {
            SetButtonState(ButtonStates.Normal);
        }
        base.OnLostFocus(e);
    }

    protected override void OnParentChanged(EventArgs e)
    {
        Invalidate();
        base.OnParentChanged(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
        // Draw fill & border:
        backgroundBrush = new SolidBrush(Color.White);
        if (Enabled)
        {
            // The plain look is painted for every enabled state, and Focused and Push then draw
            // their gradient over it; Normal is painted twice.
            PaintNormal(e);
            DrawCaption(e, TextColor, Font);

            // Draw state dependent stuff:
            switch (GetButtonState())
            {
                case ButtonStates.Normal:
                    PaintNormal(e);
                    DrawCaption(e, TextColor, Font);
                    break;
                case ButtonStates.Push:
                    PaintPushed(e);
                    break;
                case ButtonStates.Focused:
                    PaintFocused(e);
                    break;
            }
        }
        else
        {
            // Disabled draws the plain border first, then the disabled border and grey caption
            // over it.
            PaintNormal(e);
            PaintDisabled(e);
        }
    }

    public ButtonStates GetButtonState()
    {
        return state;
    }

    /// <summary>
    /// No check for an unchanged value: every call repaints.
    /// </summary>
    public void SetButtonState(ButtonStates value)
    {
        state = value;
        Invalidate();
    }

    /// <summary>
    /// Fills only the clip rectangle, then draws the outer border and the inner highlight one pixel
    /// inside it.
    /// </summary>
    protected virtual void PaintNormal(PaintEventArgs e)
    {
        if (backgroundBrush != null)
            e.Graphics.FillRectangle(backgroundBrush, e.ClipRectangle);

        e.Graphics.DrawPath(new Pen(OuterBorderColor), GetOuterBorderGraphicsPath());
        e.Graphics.DrawPath(new Pen(InnerHighlightColor), GetInnerBorderGraphicsPath());
    }

    protected void PaintFocused(PaintEventArgs e)
    {
        if (backgroundBrush != null)
            e.Graphics.FillRectangle(backgroundBrush, e.ClipRectangle);

        // The gradient spans the full control height but fills only inside the inner border path.
        Brush gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(Point.Empty, Size), FocusedTopColor, FocusedBottomColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
        e.Graphics.FillPath(gradientBrush, GetInnerBorderGraphicsPath());

        e.Graphics.DrawPath(new Pen(OuterBorderColor), GetOuterBorderGraphicsPath());
        e.Graphics.DrawPath(new Pen(InnerHighlightColor), GetInnerBorderGraphicsPath());

        DrawCaption(e, TextColor, Font);
    }

    /// <summary>
    /// Besides its own gradient, the pushed look uses BorderColorNormal and HighlightColorNormal
    /// instead of the shared border colours, and draws the caption in PushedTextColor.
    /// </summary>
    protected virtual void PaintPushed(PaintEventArgs e)
    {
        if (backgroundBrush != null)
            e.Graphics.FillRectangle(backgroundBrush, e.ClipRectangle);

        Brush gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(Point.Empty, Size), PushedTopColor, PushedBottomColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
        e.Graphics.FillPath(gradientBrush, GetInnerBorderGraphicsPath());

        e.Graphics.DrawPath(new Pen(BorderColorNormal), GetOuterBorderGraphicsPath());
        e.Graphics.DrawPath(new Pen(HighlightColorNormal), GetInnerBorderGraphicsPath());
        DrawCaption(e, PushedTextColor, Font);
    }

    protected virtual void PaintDisabled(PaintEventArgs e)
    {
        // Unlike the other Paint methods this one fills without a null check on backgroundBrush.
        e.Graphics.FillRectangle(backgroundBrush, e.ClipRectangle);
        e.Graphics.DrawPath(new Pen(DisabledOuterColor), GetOuterBorderGraphicsPath());
        e.Graphics.DrawPath(new Pen(DisabledInnerColor), GetInnerBorderGraphicsPath());
        DrawCaption(e, DisabledTextColor, Font);
    }

    /// <summary>
    /// Centres the text in the width left after the image and, when there is exactly one child
    /// control, after that child. For example, Width 100, image 16, text 40 and child 18 give x =
    /// (100-16-40-18)/2 + 16 = 29, or 31 and 2px lower when pushed.
    /// </summary>
    protected virtual void DrawCaption(PaintEventArgs e, Color color, Font font)
    {
        if ((!string.IsNullOrEmpty(Text)))
        {
            // The size is measured on Text with one StringTable string replaced by another, while
            // the full Text is what gets drawn.
            float tw = e.Graphics.MeasureString(Text.Replace(StringTable.GetString628(), StringTable.CachedString161()), font).Width;
            float th = e.Graphics.MeasureString(Text.Replace(StringTable.GetString628(), StringTable.CachedString161()), font).Height;
            float iw = 0;

            if (Image != null)
                iw = Image.Width;

            if (Controls.Count == 1)
            {
                PointF location = (GetButtonState() == ButtonStates.Push) ? new PointF((Width - iw - tw - Controls[0].Width) / 2 + iw + 2, (Height - th) / 2 + 2) : new PointF((Width - iw - tw - Controls[0].Width) / 2 + iw, (Height - th) / 2);
                e.Graphics.DrawString(Text, font, new SolidBrush(color), location, textFormat);
            }
            else
            {
                if (GetButtonState() == ButtonStates.Push)
                {
                    e.Graphics.DrawString(Text, font, new SolidBrush(color), new PointF((Width - iw - tw) / 2 + iw + 2, (Height - th) / 2 + 2), textFormat);
                }
                else
                {
                    e.Graphics.DrawString(Text, font, new SolidBrush(color), new PointF((Width - iw - tw) / 2 + iw, (Height - th) / 2), textFormat);
                }
            }
        }

        if (Image != null)
        {
            // Inside a StyledButton the image is centred; otherwise it sits at the left with a
            // left margin equal to its vertical gap.
            if ((Parent != null) && (Parent is StyledButton))
            {
                PointF location = (GetButtonState() == ButtonStates.Push) ? new PointF((Width - Image.Width) / 2 + 2, (Height - Image.Height) / 2 + 2) : new PointF((Width - Image.Width) / 2, (Height - Image.Height) / 2);
                e.Graphics.DrawImage(Image, location.X, location.Y, Image.Width, Image.Height);
            }
            else
            {
                // For example, Height 36 and a 16px image give l = 10, so the image is drawn at
                // (10,10), or at (11,11) when pushed.
                int l = ((Height - Image.Height) / 2);
                PointF location = (GetButtonState() == ButtonStates.Push) ? new PointF(l + 1, l + 1) : new PointF(((Height - Image.Height) / 2), l);
                if (Enabled == false)
                {
                    // A disabled image is copied, and every pixel that is not fully transparent is
                    // given alpha 100 so the image draws faded; this per-pixel pass runs on every
                    // paint.
                    Bitmap disabledImage = new Bitmap(Image);
                    for (int x = 0; x < Image.Width; x++)
                    {
                        for (int y = 0; y < Image.Height; y++)
                        {
                            Color col = disabledImage.GetPixel(x, y);
                            Color newColor = Color.FromArgb(100, col);
                            if (col.A != 0)
                                disabledImage.SetPixel(x, y, newColor);
                        }
                    }

                    e.Graphics.DrawImage(disabledImage, location.X, location.Y, Image.Width, Image.Height);
                }
                else
                    e.Graphics.DrawImage(Image, location.X, location.Y, Image.Width, Image.Height);
            }
        }
    }

    /// <summary>
    /// The edges stop 3px short of each corner, and the figure joins consecutive lines, so the
    /// corners are diagonal cuts. For example, Width 80 gives a top edge from (3,0) to (76,0) that
    /// joins to (79,3).
    /// </summary>
    private System.Drawing.Drawing2D.GraphicsPath GetOuterBorderGraphicsPath()
    {
        int d = 3; //3px to round corner
        int right = Width - 1;
        int bottom = Height - 1;
        int x = 0;
        int y = 0;

        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        path.StartFigure();
        path.AddLine(d, y, right - d, y);
        path.AddLine(right, d, right, bottom - d);
        path.AddLine(right - d, bottom, d, bottom);
        path.AddLine(x, bottom - d, x, d);
        path.CloseFigure();

        return path;
    }

    /// <summary>
    /// The same shape one pixel in on every side, used both as the highlight line and as the area
    /// the gradients fill.
    /// </summary>
    private System.Drawing.Drawing2D.GraphicsPath GetInnerBorderGraphicsPath()
    {
        int d = 3; //3px to round corner
        int right = Width - 2;    //1px border + 1px margin
        int bottom = Height - 2;  //1px border + 1px margin
        int x = 1;
        int y = 1;

        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        path.StartFigure();
        path.AddLine(d, y, right - d, y);
        path.AddLine(right, d, right, bottom - d);
        path.AddLine(right - d, bottom, d, bottom);
        path.AddLine(x, bottom - d, x, d);
        path.CloseFigure();

        return path;
    }
}
