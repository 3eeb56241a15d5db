/*
 * Draws a toggle button that shows only its centred image and takes its backdrop from the parent
 * drop-down button's state. When hosted in a StyledButton, OnPaint reads the parent's state and
 * picks the parent's matching background bitmap. It samples that bitmap at column 0 at this
 * control's Top and Bottom to build a vertical gradient in backgroundBrush, which the inherited
 * Paint methods then fill with. Mouse enter and leave also set the parent's state to Focused or
 * Normal, so hovering the arrow highlights the whole parent button.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class ArrowButton : ToggleButton
{
    #region Objects and variables

    /// <summary>
    /// Created in InitializeComponent and disposed in Dispose; nothing is added to it in this
    /// class.
    /// </summary>
    private System.ComponentModel.IContainer components;

    #endregion

    public ArrowButton()
    {
        InitializeComponent();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

        // Decide what color backcolor:
        if (Parent != null && Parent is StyledButton)
        {
            // The state comes from the parent, not from this control, so the arrow's backdrop
            // follows the look of the button it sits in; the bitmaps read below are the three
            // exposed by DropDownButton.
            switch (((DropDownButton)Parent).GetButtonState())
            {
                case StyledButton.ButtonStates.Normal:
                    if (((DropDownButton)Parent).NormalBackground != null)
                    {
                        // Taking x = 0 at this control's Top and Bottom picks the parent-bitmap
                        // colours behind the arrow's own vertical span. For example, Top 4 and
                        // Height 36 read rows 4 and 40, so the bitmap must be at least 41 pixels
                        // tall. If the bitmap is null, backgroundBrush keeps whatever it held
                        // before.
                        Color ColorBottom = ((DropDownButton) Parent).NormalBackground.GetPixel(0, Bottom);
                        Color ColorTop = ((DropDownButton) Parent).NormalBackground.GetPixel(0, Top);

                        backgroundBrush = new LinearGradientBrush(new Rectangle(Point.Empty, Size), ColorTop, ColorBottom,
                            LinearGradientMode.Vertical);
                    }
                    break;
                case StyledButton.ButtonStates.Focused:
                    if (((DropDownButton)Parent).FocusedBackground != null)
                    {
                        Color ColorBottom = ((DropDownButton) Parent).FocusedBackground.GetPixel(0, Bottom);
                        Color ColorTop = ((DropDownButton) Parent).FocusedBackground.GetPixel(0, Top);

                        backgroundBrush = new LinearGradientBrush(new Rectangle(Point.Empty, Size), ColorTop, ColorBottom,
                            LinearGradientMode.Vertical);
                    }
                    break;
                case StyledButton.ButtonStates.Push:
                    if (((DropDownButton)Parent).PushedBackground != null)
                    {
                        Color ColorBottom = ((DropDownButton) Parent).PushedBackground.GetPixel(0, Bottom);
                        Color ColorTop = ((DropDownButton) Parent).PushedBackground.GetPixel(0, Top);

                        backgroundBrush = new LinearGradientBrush(new Rectangle(Point.Empty, Size), ColorTop, ColorBottom,
                            LinearGradientMode.Vertical);
                    }
                    break;
                default:
                    // Any state outside the three named ones falls back to a black fill.
                    backgroundBrush = new SolidBrush(Color.Black);
                    break;
            }
        }

        // Draw fill & border:
        if (Enabled)
        {
            // The plain look and caption are drawn for every enabled state first; the switch then
            // paints the state-specific look over them, so Normal is drawn twice.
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
            PaintDisabled(e);
    }

    /// <summary>
    /// Replaces the base caption drawing: Text, color and font are ignored and only the image is
    /// drawn. It is centred by integer division and shifted 1px right and down while pushed; for
    /// example, a 10x6 image on an 18x36 arrow lands at (4,15), or (5,16) when pushed.
    /// </summary>
    protected override void DrawCaption(PaintEventArgs e, Color color, Font font)
    {
        if (Image != null)
        {
            PointF location = (GetButtonState() == ButtonStates.Push) ? new PointF((Width - Image.Width) / 2 + 1, (Height - Image.Height) / 2 + 1) : new PointF((Width - Image.Width) / 2, (Height - Image.Height) / 2);
            e.Graphics.DrawImage(Image, location.X, location.Y, Image.Width, Image.Height);
        }
    }

    /// <summary>
    /// After the base hover handling, the parent is also put into Focused so both controls light up
    /// together; leaving puts it back to Normal regardless of its previous state.
    /// </summary>
    protected override void OnMouseEnter(EventArgs e)
    {
        base.OnMouseEnter(e);
        if (Parent != null && Parent is StyledButton)
        {
            ((StyledButton)Parent).SetButtonState(StyledButton.ButtonStates.Focused);
        }
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);
        if (Parent != null && Parent is StyledButton)
        {
            ((StyledButton)Parent).SetButtonState(StyledButton.ButtonStates.Normal);
        }
    }

    #region Extra functions

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }

    #endregion
}
