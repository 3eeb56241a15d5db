/*
 * Draws a rounded tab header and derives the label it shows from the tooltip prefix. RenderOverlay
 * clears the isHovered flag, shortens TooltipPrefix until it fits the current Width and stores the
 * result in TabId. The next PaintButton uses TabId and isHovered to size the tab and draw its
 * icon, label and close button. A tab whose TabId equals the localized add-tab text is drawn as a
 * centred new-tab image instead, and its Width is left unchanged. Setting TooltipPrefix also
 * resets ToolTipText.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;

public class LabelTab : TabItem2
{
    #region Designer variables

    private System.ComponentModel.IContainer components = null;

    #endregion
   
    #region Properties

    /// <summary>
    /// Hides the base property; a null value is stored as an empty string, and every assignment
    /// also resets ToolTipText to the prefix alone.
    /// </summary>
    public new string TooltipPrefix
    {
        set
        {
            base.TooltipPrefix = value ?? string.Empty;
            ToolTipText = base.TooltipPrefix;
        }
        get
        {
            return base.TooltipPrefix;
        }
    }

    /// <summary>
    /// The getter always returns an empty string and the setter ignores its value, so in this class
    /// the suffix adds nothing to the tooltip, to the tab width or to the text built in
    /// RenderOverlay.
    /// </summary>
    public new string TooltipSuffix
    {
        get
        {
            return string.Empty;
            
        }
        set
        {
            base.TooltipSuffix = string.Empty;
            ToolTipText = base.TooltipPrefix;
        }
    }

    #endregion

    #region Constructors

    public LabelTab()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The tab is added to the container before the components are created, so disposing the
    /// container also disposes this tab.
    /// </summary>
    public LabelTab(System.ComponentModel.IContainer container)
    {
        container.Add(this);
        InitializeComponent();
    }
  
    #endregion
   
    #region Painting tab
    /// <summary>
    /// Works in three passes: it sets Width, then fills and outlines the tab shape, then draws
    /// either the icon, label and close button or the add-tab image. Every shape is placed from
    /// Bounds. The outline reaches 7 pixels below Bounds.Bottom, and the vertical centring below
    /// adds 6 to the height to account for that.
    /// </summary>
    public override void PaintButton(Graphics gr, Rectangle rectangle, int tabWidth, int tabsCount, bool isActive, bool mouseInClientRectangle)
    {
        var tabPen = new Pen(Color.FromArgb(96, 96, 96));
        var tabTopPen = new Pen(Color.FromArgb(255, 255, 255));

        var tab = new GraphicsPath();
        var costsSize = gr.MeasureString(TabId, Font);
        var errorsSize = gr.MeasureString(TooltipSuffix, Font);

        // When hovered, the tab grows to fit its label plus 56 pixels. Otherwise it gets an equal
        // share of tabWidth, using integer division. For example, tabWidth 610 and tabsCount 4
        // give (600 / 4) - 6 = 144. A tabsCount of zero on this branch throws
        // DivideByZeroException.
        if (!string.IsNullOrEmpty(TabId) && !TabId.Equals(Localization.StringTable.AddTabText()))
        {
            const int width = 56;

            Width = isHovered ? width + (int)costsSize.Width + (int)errorsSize.Width : (tabWidth - 10) / tabsCount - 6;
        }

        // Builds an open outline: up the left side, a 2-pixel bevelled corner, across the top, the
        // other corner, then down the right side. The bottom is left open, so DrawPath strokes no
        // bottom edge, while FillPath still fills the closed area.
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

        // An active tab gets the lightest gradient. A hovered, enabled tab gets a mid gradient,
        // but only when useHotGradient is set. Any other tab gets the darkest one.
        if (isActive)
        {
            gr.FillPath(
                new LinearGradientBrush(
                    new Rectangle(Bounds.Left, Bounds.Top, Bounds.Right, Bounds.Bottom + 5), Color.FromArgb(229, 230, 229),  Color.FromArgb(255, 255, 255), LinearGradientMode.Vertical),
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

        // Traces the same shape 1 pixel inside the outline and draws it in white, which gives a
        // highlight along the inner edge.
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

        if (!TabId.Equals(Localization.StringTable.AddTabText()))
        {
            // Centres the icon within Bounds.Height + 6. For example, with Top 0, Height 18 and a
            // 16-pixel image, iconY = (24 - 16) / 2 = 4.
            int iconY = Bounds.Top + (Bounds.Height + 6 - DefaultImageHeight) / 2;
            var statusTextSize = gr.MeasureString(TabId, Font,
                new SizeF(Bounds.Width, Bounds.Height + 6));
            float allTextY = Bounds.Top + (Bounds.Height + 6 - statusTextSize.Height) / 2;

            int fromLeft = 2 + TextInset;

            // The icon is drawn only if the tab is wide enough for the icon plus one more image
            // width, which leaves space for the close button at the right.
            if (Width >= fromLeft + 2 * DefaultImageWidth + 2 + TextInset)
            {
                gr.DrawImage(
                    Image,
                    Bounds.Left + fromLeft,
                    iconY,
                    DefaultImageWidth,
                    DefaultImageHeight);
            }

            // The label starts after the icon and two text insets. It is drawn only if the label
            // and a close-button width still fit, so a narrow tab shows no label rather than
            // clipped text.
            int tmpx = 2 + DefaultImageWidth + 2 * TextInset;

            // current state
            if (Width >= tmpx + costsSize.Width + DefaultImageWidth + 2 + TextInset)
            {
                gr.DrawString(
                    TabId,
                    Font,
                    new SolidBrush(SystemColors.ControlText),
                    Bounds.Left + tmpx,
                    allTextY);
            }

            // Receives the same iconY, so the close button lines up with the icon.
            DrawCloseButton(gr, iconY, tabsCount);
        }
        else
        {
            // The add-tab tab shows only the new-tab image, centred both ways within the extended
            // height.
            gr.DrawImage(
                Resources.new_tab,
                Bounds.Left+(Bounds.Width - DefaultImageWidth) / 2,
                Bounds.Top+(Bounds.Height + 6 - DefaultImageHeight) / 2,
                DefaultImageWidth,
                DefaultImageHeight);
        }
    }
    #endregion

    /// <summary>
    /// Starts again from the full TooltipPrefix on every call, so shortening never builds on an
    /// earlier result. The tab is marked not hovered, so the next PaintButton uses the equal-share
    /// width.
    /// </summary>
    public override void RenderOverlay(Graphics graphics)
    {
        isHovered = false;

        int width = Width - 50;

        // text will be displayed
        string tabHeaderText = TooltipPrefix ?? string.Empty;
        string tabErrorsText = TooltipSuffix ?? string.Empty;

        // Drops the last three characters. For example, "Report.txt" becomes "Report.". A text of
        // three characters or fewer is kept whole.
        if (tabHeaderText.Length > 3)
        {
            tabHeaderText = tabHeaderText.Remove(tabHeaderText.Length - 3);
        }

        if (tabErrorsText.Length > 3)
        {
            tabErrorsText = tabErrorsText.Remove(tabErrorsText.Length - 3);
        }

        // The localized string is appended only when at least two characters remain.
        if (tabHeaderText.Length > 1)
        {
            tabHeaderText += Localization.StringTable.CachedString48();
        }

        if (tabErrorsText.Length > 1)
        {
            tabErrorsText += Localization.StringTable.CachedString48();
        }

        // measure its width including header and errors
        SizeF tabTextSize = graphics.MeasureString(tabHeaderText, Font);
        SizeF tabErrorsSize =graphics.MeasureString(tabErrorsText, Font);

        // Shortens the label until it fits in Width - 50. While the text is longer than four
        // characters, it removes the fourth character from the end, so the last three characters
        // (the appended text, for instance) stay in place. Texts of two to four characters lose
        // their last character. Anything shorter becomes empty. When Width is 50 or less, no
        // shortening happens.
        while (width > 0 && tabTextSize.Width + tabErrorsSize.Width > width)
        {
            if (tabHeaderText.Length > 4)
            {
                tabHeaderText = tabHeaderText.Remove(tabHeaderText.Length - 4, 1);
            } 
            else if (tabHeaderText.Length > 1)
            {
                tabHeaderText = tabHeaderText.Remove(tabHeaderText.Length - 1, 1);
            } 
            else
            {
                tabHeaderText = string.Empty;
            }
            tabTextSize = graphics.MeasureString(
                tabHeaderText,
                Font);
            tabErrorsSize = graphics.MeasureString(
                tabErrorsText,
                Font);
        }

        // The shortened text becomes TabId, which the next PaintButton measures and draws.
        TabId = tabHeaderText;
    }

    /// <summary>
    /// Disposes the designer container, then lets the base class release its own resources.
    /// </summary>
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
}
