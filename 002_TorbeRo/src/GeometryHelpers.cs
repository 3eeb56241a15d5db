/*
 * Provides rectangle padding and size helpers, plus a tool strip button drawn as a tab that holds
 * an image, two text parts, an arrow or compare image, an optional icon and a close image. While
 * hovered, the tab's width comes from the measured text; otherwise the available width is split
 * evenly among the items. PrepareRender marks the tab as hovered and copies the full tooltip
 * prefix and suffix into TabId and TabTitle. RenderOverlay clears the hover flag and shortens both
 * parts until they fit within a width taken from a sample string. The TooltipPrefix and
 * TooltipSuffix setters rebuild ToolTipText each time they are set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using TorbeRo.Explorer.Console.Properties;

internal static class GeometryHelpers
{
    /// <summary>
    /// Calculates a new rectangle consisting of Rectangle rc inflated by Padding p.
    /// </summary>
    public static Rectangle Inflate(Rectangle rc, Padding p)
    {
        // Horizontal and Vertical are the sums of the opposite sides, so a rectangle at (10,10) of
        // size 100x50 with a padding of 5 on every side becomes (5,5) of size 110x60.
        rc.X -= p.Left;
        rc.Y -= p.Top;
        rc.Width += p.Horizontal;
        rc.Height += p.Vertical;
        return rc;
    }

    /// <summary>
    /// Reduce the Rectangle rc's width and height by the Padding p's Horizontal and Vertical respectively.
    /// The rectangle's top and left properties are incremented by p.Left and p.Top respectively.
    /// </summary>
    public static Rectangle Deflate(Rectangle rc, Padding p)
    {
        // Nothing is clamped, so a padding larger than the rectangle gives a negative width or
        // height.
        rc.X += p.Left;
        rc.Y += p.Top;
        rc.Width -= p.Horizontal;
        rc.Height -= p.Vertical;
        return rc;
    }

    /// <summary>
    /// Returns a new Size encompassing the two sizes. The new width is the result of Max() 
    /// of the widths, and the new height is the result of Max() of the heights.
    /// </summary>
    public static Size GetMaxSize(Size a, Size b)
    {
        // Each dimension is taken on its own, so (30,10) and (20,40) give (30,40).
        return new Size(Math.Max(a.Width, b.Width), Math.Max(a.Height, b.Height));
    }
}

/// <summary>
/// ToolStrip item that looks like a tab.
/// </summary>
[ToolStripItemDesignerAvailability(
	ToolStripItemDesignerAvailability.ToolStrip
 )]
public class TabItem2 : RoundedToolButton
{
	protected string tooltipPrefix;
	protected string tooltipSuffix;
	private string tabId;
	private string tabTitle;
	private Image icon;

	/// <summary>
	/// GetPaintWidth sets this to the text-based width, before the left margin is added.
	/// </summary>
	public int PreferredWidth;

	public ReleaseSources TabMenu;

	public Control HostControl;

	private bool compareMode;
	private IContainer components;

	public bool CompareMode
	{
		get
		{
			return compareMode;
		}
		set
		{
			compareMode = value;
		}
	}

	/// <summary>
	/// Tab's leading part of the text.
	/// </summary>
	public string TooltipPrefix
	{
		get
		{
			return tooltipPrefix;
		}
		set
		{
			// A null value is stored as empty. ToolTipText is rebuilt from both parts, so changing
			// either part keeps the tooltip in step.
			tooltipPrefix = value ?? string.Empty;
			ToolTipText = tooltipPrefix + Localization.StringTable.GetTooltipSeparator() + tooltipSuffix;
		}
	}

	/// <summary>
	/// Tab's text without leading part
	/// </summary>
	public string TooltipSuffix
	{
		get
		{
			return tooltipSuffix;
		}
		set
		{
			tooltipSuffix = value ?? string.Empty;
			ToolTipText = tooltipPrefix + Localization.StringTable.GetTooltipSeparator() + tooltipSuffix;
		}
	}

	/// <summary>
	/// Tab's leading part of the text.
	/// </summary>
	public string TabId
	{
		get
		{
			return tabId;
		}
		set
		{
			tabId = value ?? string.Empty;
			// This tests the incoming value, not the stored field. ToolTipText changes only when
			// the value matches the new-tab id; otherwise it keeps its current text.
			if (value == Localization.StringTable.GetNewTabId())
			{
				ToolTipText = Resources.strNewTab;
			}
		}
	}

	/// <summary>
	/// Tab's text without leading part.
	/// </summary>
	public string TabTitle
	{
		get
		{
			return tabTitle;
		}
		set
		{
			tabTitle = value ?? string.Empty;
		}
	}

	public Image Icon
	{
		get
		{
			return icon;
		}
		set
		{
			icon = value;
		}
	}

	public override void PaintButton(Graphics G, Rectangle clipRect, int availaleWidth, int itemsCount, bool selected, bool focused)
	{
		Pen outlinePen = new Pen(Color.FromArgb(96, 96, 96));
		Pen lightPen = new Pen(Color.FromArgb(255, 255, 255));

		var rectWorking = new GraphicsPath();
		var textLeftSize = G.MeasureString(TabId, Font);
		var textRightSize = G.MeasureString(TabTitle, Font);
		if (!SuppressHighlight)
		{
			// Hovered example: text widths of 40 and 60 give 96+40+60 = 196. Unhovered example: an
			// available width of 610 with 4 items gives (610-10)/4-6 = 144. itemsCount must not be
			// zero.
			int tabWidth = 96 + (int)textLeftSize.Width + (int)textRightSize.Width;
			Width = isHovered ? tabWidth : (availaleWidth - 10) / itemsCount - 6;
		}

		// The outline is open: two sides and a top with 2-pixel cut corners, running 7 pixels
		// below the bottom so no bottom edge is drawn.
		rectWorking.AddLine(Bounds.Left, Bounds.Bottom + 7, Bounds.Left, Bounds.Top + 2);
		rectWorking.AddLine(Bounds.Left, Bounds.Top + 2, Bounds.Left + 2, Bounds.Top);
		rectWorking.AddLine(Bounds.Left + 2, Bounds.Top, Bounds.Right - 2, Bounds.Top);
		rectWorking.AddLine(Bounds.Right - 2, Bounds.Top, Bounds.Right, Bounds.Top + 2);
		rectWorking.AddLine(Bounds.Right, Bounds.Top + 2, Bounds.Right, Bounds.Bottom + 7);
		rectWorking.FillMode = FillMode.Winding;
		if (selected)
		{
			// The selected fill takes its gradient from Bounds, while the unselected fills use
			// clipRect.
			G.FillPath(new LinearGradientBrush(new Rectangle(Bounds.Left, Bounds.Top, Bounds.Right, Bounds.Bottom + 5), Color.FromArgb(229, 230, 229), Color.FromArgb(255, 255, 255), LinearGradientMode.Vertical), rectWorking);
		}
		else
		{
			if (useHotGradient && Enabled && focused)
			{
				G.FillPath(new LinearGradientBrush(new Rectangle(clipRect.Left, clipRect.Top, clipRect.Right, clipRect.Bottom - 1), Color.FromArgb(181, 181, 181), Color.FromArgb(218, 218, 218), LinearGradientMode.Vertical), rectWorking);
			}
			else
			{
				G.FillPath(new LinearGradientBrush(new Rectangle(clipRect.Left, clipRect.Top, clipRect.Right, clipRect.Bottom - 1), Color.FromArgb(158, 158, 158), Color.FromArgb(197, 198, 197), LinearGradientMode.Vertical), rectWorking);
			}
		}

		G.DrawPath(outlinePen, rectWorking);

		// This highlight traces the outline one pixel further in and is drawn in white over the
		// dark outline.
		var lightRectWorking = new GraphicsPath();
		lightRectWorking.AddLine(Bounds.Left + 1, Bounds.Bottom + 6, Bounds.Left + 1, Bounds.Top + 3);
		lightRectWorking.AddLine(Bounds.Left + 1, Bounds.Top + 3, Bounds.Left + 3, Bounds.Top + 1);
		lightRectWorking.AddLine(Bounds.Left + 3, Bounds.Top + 1, Bounds.Right - 3, Bounds.Top + 1);
		lightRectWorking.AddLine(Bounds.Right - 3, Bounds.Top + 1, Bounds.Right - 1, Bounds.Top + 3);
		lightRectWorking.AddLine(Bounds.Right - 1, Bounds.Top + 2, Bounds.Right - 1, Bounds.Bottom + 6);
		G.DrawPath(lightPen, lightRectWorking);

		// This is the top edge for images, centered in an area 6 pixels taller than Bounds. The
		// text top is centered the same way.
		int height = Bounds.Top + (Bounds.Height + 6 - DefaultImageHeight) / 2;
		var textSize = G.MeasureString(TabId, Font, new SizeF(Bounds.Width, Bounds.Height + 6));
		float textHeight = Bounds.Top + (Bounds.Height + 6 - textSize.Height) / 2;
		if (!SuppressHighlight)
		{
			// From left to right, the slots are image, TabId text, arrow, icon, TabTitle and close
			// button. Each slot is drawn only if Width still leaves room after it for roughly one
			// or two more image widths.
			int nStartPos = 2 + TextInset;
			if (Width >= nStartPos + 2 * DefaultImageWidth + 2 + TextInset)
			{
				G.DrawImage(Image, Bounds.Left + nStartPos, height, DefaultImageWidth, DefaultImageHeight);
			}

			int nArLeft = (int)(2 + DefaultImageWidth + textLeftSize.Width + 3 * TextInset);
			if (Width >= nArLeft + 2 * DefaultImageWidth + 2 + TextInset)
			{
				var arrowButton = CompareMode ? Resources.compare_small : Resources.arrow;
				// The arrow or compare image is centered vertically within the image-height slot.
				int nArTop = (DefaultImageHeight - arrowButton.Height) / 2;
				G.DrawImage(arrowButton, Bounds.Left + nArLeft, height + nArTop, arrowButton.Width, arrowButton.Height);
			}

			// Left part of the filepath
			int nFPLeft = (int)(2 + 2 * DefaultImageWidth + textLeftSize.Width + 4 * TextInset);
			if (Width >= nFPLeft + 2 * DefaultImageWidth + 2 + TextInset && Icon != null)
			{
				G.DrawImage(Icon, Bounds.Left + nFPLeft, height, DefaultImageWidth, DefaultImageHeight);
			}

			int leftFilePath = 2 + DefaultImageWidth + 2 * TextInset;
			if (Width >= leftFilePath + textLeftSize.Width + DefaultImageWidth + 2f + TextInset)
			{
				G.DrawString(TabId, Font, new SolidBrush(SystemColors.ControlText), Bounds.Left + leftFilePath, textHeight);
			}

			// Right part of the filepath
			int nFPRight = (int)(2 + 3 * DefaultImageWidth + textLeftSize.Width + 5 * TextInset);
			if (Width >= nFPRight + textRightSize.Width + DefaultImageWidth + 2f + TextInset)
			{
				G.DrawString(TabTitle, Font, new SolidBrush(SystemColors.ControlText), Bounds.Left + nFPRight, textHeight);
			}

			DrawCloseButton(G, height, itemsCount);
		}
		else
		{
			G.DrawImage(Resources.new_tab, Bounds.Left + (Bounds.Width - DefaultImageWidth) / 2, height, DefaultImageWidth, DefaultImageHeight);
		}
	}

	/// <summary>
	/// Drawing the close button.
	/// </summary>
	protected void DrawCloseButton(Graphics G, int height, int itemsCount)
	{
		// When there are two items or fewer, no close image is drawn.
		if (itemsCount <= 2)
		{
			return;
		}

		int left = Bounds.Right - 2 - TextInset - DefaultImageWidth;
		// On a tab too narrow for the inset, the close image sits flush with the right edge.
		if (Width < 2 + TextInset + DefaultImageWidth)
		{
			left = Bounds.Right - DefaultImageWidth;
		}

		G.DrawImage(useFlatStyle ? Resources.close_over : Resources.close, left, height, DefaultImageWidth, DefaultImageHeight);
	}

	public override int GetPaintWidth(Graphics G)
	{
		// This measures the full tooltip parts with the same 96-pixel base that PaintButton
		// applies to TabId and TabTitle. After PrepareRender, both pairs hold the same text.
		SizeF cFText = G.MeasureString(TooltipPrefix, Font);
		SizeF cSText = G.MeasureString(TooltipSuffix, Font);

		if (!SuppressHighlight)
		{
			PreferredWidth = 96 + (int)cFText.Width + (int)cSText.Width;

			return PreferredWidth + Margin.Left;
		}

		return base.GetPaintWidth(G);
	}

	public override void PrepareRender()
	{
		isHovered = true;

		if (!SuppressHighlight)
		{
			TabId = TooltipPrefix;
			TabTitle = TooltipSuffix;
		}
	}


	public override void RenderOverlay(Graphics G)
	{
		// Both shortened parts together must fit within twice the width of the sample string, plus
		// one pixel.
		SizeF sZero = G.MeasureString(Localization.StringTable.GetPathWidthSample(), Font);
		int maxPathLength = (int)(2 * sZero.Width + 1);

		isHovered = false;
		if (SuppressHighlight)
		{
			return;
		}

		string leftPath = TooltipPrefix ?? string.Empty;
		string rightPath = TooltipSuffix ?? string.Empty;

		// Each part first loses its last three characters. A fixed ending is then added to any
		// part with more than one character left, so "abcdefg" becomes "abcd" plus that ending.
		if (leftPath.Length > 3)
		{
			leftPath = leftPath.Remove(leftPath.Length - 3);
		}

		if (rightPath.Length > 3)
		{
			rightPath = rightPath.Remove(rightPath.Length - 3);
		}

		if (leftPath.Length > 1)
		{
			leftPath += Localization.StringTable.CachedString48();
		}

		if (rightPath.Length > 1)
		{
			rightPath += Localization.StringTable.CachedString48();
		}

		SizeF sizeLeft = G.MeasureString(leftPath, Font);
		SizeF sizeRight = G.MeasureString(rightPath, Font);
		// Each pass removes one character from each part. In parts longer than four characters it
		// removes the fourth-from-last, so the last three characters stay. Shorter parts lose
		// their last character, and a part of one character becomes empty. With both parts empty
		// their widths are zero, which ends the loop.
		while (maxPathLength > 0 && sizeLeft.Width + sizeRight.Width > maxPathLength)
		{
			if (leftPath.Length > 4)
			{
				leftPath = leftPath.Remove(leftPath.Length - 4, 1);
			}
			else if (leftPath.Length > 1)
			{
				leftPath = leftPath.Remove(leftPath.Length - 1, 1);
			}
			else
			{
				leftPath = string.Empty;
			}

			if (rightPath.Length > 4)
			{
				rightPath = rightPath.Remove(rightPath.Length - 4, 1);
			}
			else if (rightPath.Length > 1)
			{
				rightPath = rightPath.Remove(rightPath.Length - 1, 1);
			}
			else
			{
				rightPath = string.Empty;
			}

			sizeLeft = G.MeasureString(leftPath, Font);
			sizeRight = G.MeasureString(rightPath, Font);
		}

		// Storing the shortened text through TabId can switch ToolTipText to the new-tab text if
		// it matches the new-tab id.
		TabId = leftPath;
		TabTitle = rightPath;
	}


	public TabItem2()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The tab has a fixed size of 60x23 rather than AutoSize. CheckOnClick makes a click toggle
	/// its checked state.
	/// </summary>
	private void InitializeComponent()
	{
		this.AutoSize = false;
		this.BackColor = System.Drawing.Color.Transparent;
		this.CheckOnClick = true;
		this.ForeColor = System.Drawing.Color.FromArgb(44, 90, 154);
		this.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
		this.Size = new System.Drawing.Size(60, 23);
	}
}
