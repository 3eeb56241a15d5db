/*
 * Provides two tool-strip items. StatusTab paints a rounded tab that shows an ok icon with "ok of
 * total" counts, an error icon with the error count when there are errors, and a close image at
 * the right. Its width is computed from its content. ExtendedSplitButton is a split button that
 * can be forced hidden through IsHidden. Visibility changes go through SetVisibleCore, and Refresh
 * raises its Click event. The ShowLabel, Limit and ShowBadge values are only stored on the button,
 * with designer defaults that match their field initializers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;

public class StatusTab : RoundedToolButton
{
    private System.ComponentModel.IContainer components;

    #region Properties

    public int OkCount { get; set; }

    public int ErrorCount { get; set; }

    public int PendingCount { get; set; }

    public int SkippedCount { get; set; }

    /// <summary>
    /// Total of all four counters. It is passed as the second value in the counts text, with
    /// OkCount as the first.
    /// </summary>
    protected int SumCounts
    {
        get { return OkCount + ErrorCount + PendingCount + SkippedCount; }
    }

    #endregion

    #region Constructors

    public StatusTab()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Registering with the container means the tab is disposed along with the container.
    /// </summary>
    public StatusTab(System.ComponentModel.IContainer container)
    {
        container.Add(this);
        InitializeComponent();
    }

    #endregion

    /// <summary>
    /// Draws the same bevelled outline, gradient fill and white inner highlight as the other tabs.
    /// Then, from left to right, it lays out the ok icon, the counts text, and, when ErrorCount is
    /// positive, the error icon and error count. The close image is drawn last at the right edge.
    /// Each item is drawn only if the space left after it still fits a close-button width.
    /// </summary>
    public override void PaintButton(Graphics gr, Rectangle rectangle, int tabWidth, int tabsCount, bool IsActive, bool mouseInClientRectangle)
    {
        // Because the hovered flag is set here, the width expression below always takes its first
        // branch. The width is therefore driven by the text sizes, not by tabWidth or tabsCount.
        isHovered = true;
        int border = 2;
        int spacer = 3;
        int margins = border + spacer;

        var tabPen = new Pen(Color.FromArgb(96, 96, 96));
        var tabTopPen = new Pen(Color.FromArgb(255, 255, 255));

        string itemsCountText = string.Format(Resources.str0of1, OkCount, SumCounts);

        var tab = new GraphicsPath();

        var itemsCountSize = gr.MeasureString(itemsCountText, Font);
        // Uses a zero size when there are no errors, so the error text adds no width.
        var errorsCountSize = (ErrorCount > 0) ? gr.MeasureString(ErrorCount.ToString(), Font) : new SizeF(0, 0);

        // Reserves room for the images, insets and margins. For example, with 16-pixel images, a
        // TextInset of 4 and margins of 5, a tab with errors gets 48 + 12 + 10 = 70 pixels, and
        // one without errors gets 32 + 12 + 5 = 49. The measured text widths are then added to
        // this.
        int width = (DefaultImageWidth * ((ErrorCount > 0) ? 3 : 2)) + (TextInset * ((ErrorCount > 0) ? 3 : 3)) + (margins * ((ErrorCount > 0) ? 2 : 1));

        Width = isHovered ? width + (int)itemsCountSize.Width + (int)errorsCountSize.Width : (tabWidth - 10) / tabsCount -6 ;

        // The outline starts below Bounds.Bottom and stays open at the bottom, so the fill reaches
        // under the strip edge while no bottom line is drawn.
        tab.AddLine(
            Bounds.Left,
            Bounds.Bottom + 7,
            Bounds.Left,
            Bounds.Top + 2);
        tab.AddLine(Bounds.Left,
            Bounds.Top + 2,
            Bounds.Left + 2,
            Bounds.Top
            );
        tab.AddLine(
            Bounds.Left + 2,
            Bounds.Top,
            Bounds.Right - 2,
            Bounds.Top
            );
        tab.AddLine(
            Bounds.Right - 2,
            Bounds.Top,
            Bounds.Right,
            Bounds.Top + 2
            );
        tab.AddLine(
            Bounds.Right,
            Bounds.Top + 2,
            Bounds.Right,
            Bounds.Bottom + 7
            );
        tab.FillMode = FillMode.Winding;

        // The fill is chosen by state: an active tab gets the lightest gradient, a hovered enabled
        // tab gets a mid gradient when useHotGradient is set, and any other tab gets the darkest
        // one.
        if (IsActive)
        {
            gr.FillPath(
                new LinearGradientBrush(
                    new Rectangle(Bounds.Left, Bounds.Top, Bounds.Right, Bounds.Bottom + 5), Color.FromArgb(229, 230, 229), Color.FromArgb(255, 255, 255), LinearGradientMode.Vertical),
                tab);
        }
        else if (useHotGradient && Enabled && mouseInClientRectangle)
        {
            gr.FillPath(
                new LinearGradientBrush(
                    new Rectangle(rectangle.Left,
                        rectangle.Top,
                        rectangle.Right,
                        rectangle.Bottom - 1), Color.FromArgb(181, 181, 181), Color.FromArgb(218, 218, 218), LinearGradientMode.Vertical), tab);
        } 
        else
        {
            gr.FillPath(
                new LinearGradientBrush(
                    new Rectangle(rectangle.Left,
                        rectangle.Top,
                        rectangle.Right,
                        rectangle.Bottom - 1), Color.FromArgb(158, 158, 158), Color.FromArgb(197, 198, 197), LinearGradientMode.Vertical), tab);
        }

        gr.DrawPath(tabPen, tab);

        // Traces the outline again 1 pixel inside it, drawn in white as an inner highlight.
        var tabTop = new GraphicsPath();

        tabTop.AddLine(
            Bounds.Left + 1,
            Bounds.Bottom + 6,
            Bounds.Left + 1,
            Bounds.Top + 3);
        tabTop.AddLine(
            Bounds.Left + 1,
            Bounds.Top + 3,
            Bounds.Left + 3,
            Bounds.Top + 1);
        tabTop.AddLine(
            Bounds.Left + 3,
            Bounds.Top + 1,
            Bounds.Right - 3,
            Bounds.Top + 1);
        tabTop.AddLine(
            Bounds.Right - 3,
            Bounds.Top + 1,
            Bounds.Right - 1,
            Bounds.Top + 3);
        tabTop.AddLine(
            Bounds.Right - 1,
            Bounds.Top + 2,
            Bounds.Right - 1,
            Bounds.Bottom + 6);
        gr.DrawPath(tabTopPen, tabTop);

        // Centres icons and text within Bounds.Height + 6, which matches the 7-pixel extension of
        // the outline. The localized status text is measured only to get the line height.
        int iconY = Bounds.Top + (Bounds.Height + 6 - DefaultImageHeight) / 2;
        var statusTextSize = gr.MeasureString(
                Localization.StringTable.StatusText(),
                Font,
                new SizeF(Bounds.Width, Bounds.Height + 6)
                );
        float allTextY = Bounds.Top + (Bounds.Height + 6 - statusTextSize.Height) / 2;

        int fromLeft = border + TextInset;

        if (Width >= fromLeft + 2 * DefaultImageWidth + 2 + TextInset)
        {
            gr.DrawImage(
                Resources.ok,
                Bounds.Left + fromLeft,
                iconY,
                DefaultImageWidth,
                DefaultImageHeight
                );
        }

        // The counts text starts right after the ok icon, separated by the border width.
        int tmpx = fromLeft + DefaultImageWidth + border;

        // current state
        if (Width >= tmpx + itemsCountSize.Width + DefaultImageWidth + 2 + TextInset)
        {
            gr.DrawString(
                itemsCountText,
                Font,
                new SolidBrush(SystemColors.ControlText),
                Bounds.Left + tmpx,
                allTextY);
        }

        // errors
        if (ErrorCount > 0)
        {
            // The error icon is placed after the counts text plus the spacer, with the position
            // truncated to whole pixels.
            var currestState1 = (int)(tmpx + itemsCountSize.Width + spacer);
            if (Width >= currestState1 + 2 * DefaultImageWidth + 2 + TextInset)
            {
                gr.DrawImage(
                    Resources.error1,
                    Bounds.Left + currestState1,
                    iconY,
                    DefaultImageWidth,
                    DefaultImageHeight
                    );
            }

            // The error count follows its icon with the same border gap used after the ok icon.
            int currestState2 = currestState1 + DefaultImageWidth + border;

            if (Width >= currestState2 + errorsCountSize.Width + DefaultImageWidth + 2 + TextInset)
            {
                gr.DrawString(
                    ErrorCount.ToString(),
                    Font,
                    new SolidBrush(SystemColors.ControlText),
                    Bounds.Left + currestState2,
                    allTextY);
            }
        }

        // close button
        int closeButtonXPos = Bounds.Right - (2 + TextInset + DefaultImageWidth);
        // On a tab narrower than one image plus its insets, the close image is placed flush
        // against the right edge.
        if (Width < 2 + TextInset + DefaultImageWidth)
        {
            closeButtonXPos = Bounds.Right - DefaultImageWidth;
        }

        // useFlatStyle selects the close_over image; otherwise the normal close image is used.
        if (useFlatStyle)
        {
            gr.DrawImage(
                Resources.close_over,
                closeButtonXPos,
                iconY,
                DefaultImageWidth,
                DefaultImageHeight);
        } 
        else
        {
            gr.DrawImage(
                Resources.close,
                closeButtonXPos,
                iconY,
                DefaultImageWidth,
                DefaultImageHeight);
        }
    }

    /// <summary>
    /// Disposes the designer container before the base class cleans up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Sets fixed defaults for the item: a transparent background, a set size and margin, no
    /// auto-sizing, and checking on click.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoSize = false;
        this.BackColor = System.Drawing.Color.Transparent;
        this.CheckOnClick = true;
        this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(90)))), ((int)(((byte)(154)))));
        this.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
        this.Size = new System.Drawing.Size(60, 18);
    }
}

/// <summary>
/// The designer attribute makes this item available only on a plain ToolStrip.
/// </summary>
[System.Windows.Forms.Design.ToolStripItemDesignerAvailability(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.ToolStrip)]
public class ExtendedSplitButton:ToolStripSplitButton, IRefreshable
{
    /// <summary>
    /// Backs IsHidden; while true, it overrides every request to show the button.
    /// </summary>
    bool mustHide = false;
    bool showLabel = false;
    bool showBadge = false;
    System.ComponentModel.IContainer components = null;

    int limit = 100;

    #region Properties


    [System.ComponentModel.DefaultValue(false)]
    public bool IsHidden
    {
        get
        {
 
            return mustHide;
        }
        // Setting true hides the button at once. Setting false does not show it again, so Visible
        // has to be set afterwards.
        set
        {
            mustHide = value;
            if (value)
            {
                Visible = false;
            }
        }
    }

    [System.ComponentModel.DefaultValue(false)]
    public bool ShowLabel
    {
        get { return showLabel; }
        set
        {
            showLabel = value;
        }
    }

    [System.ComponentModel.DefaultValue(100)]
    public int Limit
    {
        get { return limit; }
        set { limit = value; }
    }

    [System.ComponentModel.DefaultValue(false)]
    public bool ShowBadge
    {
        get { return showBadge; }
        set { showBadge = value; }
    }

    #endregion

    #region Constructors

    public ExtendedSplitButton()
    {
        InitializeComponent();
    }

    #endregion

    /// <summary>
    /// Lets callers of IRefreshable trigger the same Click handlers as a user click, using empty
    /// event data.
    /// </summary>
    public void Refresh()
    {
        OnClick(new EventArgs());
    }

    /// <summary>
    /// Every visibility change passes through here, so Visible = true has no effect while IsHidden
    /// is set.
    /// </summary>
    protected override void SetVisibleCore(bool value)
    {
        base.SetVisibleCore(!IsHidden && value);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        this.BackColor = System.Drawing.Color.Transparent;
    }

    #endregion
}
