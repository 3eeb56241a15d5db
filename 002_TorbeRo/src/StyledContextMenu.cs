/*
 * Provides a context menu that paints its own flat background and a 2px frame, and draws each
 * pressed item with a gradient inside an outlined chamfered shape. The Paint handler attaches
 * Item_Paint to every item present at the first paint. Item_Paint redraws an item only while it is
 * Pressed, painting background, highlight, a 16x16 image and the text over the default rendering.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class StyledContextMenu : ContextMenuStrip
{
    #region Objects and variables

    private System.ComponentModel.IContainer components;

    public Brush BackgroundBrush = new SolidBrush(Color.FromArgb(237, 237, 237));
    
    /// <summary>
    /// Handlers are attached once on the first paint, so items added to the menu after that get no
    /// Item_Paint handler.
    /// </summary>
    private bool isFirstPaint = true;

    #endregion

    public StyledContextMenu()
    {
        InitializeComponent();
        Paint += DrawContextMenu;
    }

    private void Item_Paint(object sender, PaintEventArgs e)
    {
        if (((ToolStripItem)sender).Pressed)
        {
            e.Graphics.FillRectangle(BackgroundBrush, Bounds);
            PaintPressedItem(e, (ToolStripItem)sender);
            if (((ToolStripItem)sender).Image != null)
                e.Graphics.DrawImage(((ToolStripItem)sender).Image, new Rectangle(6, 4, 16, 16));
            float h = e.Graphics.MeasureString(((ToolStripItem)sender).Text, ((ToolStripItem)sender).Font).Height;
            // The text starts 2px after the image's own width, or at x 2 without an image, and is
            // centred vertically plus 1px; for example, item height 22 and text height 13 give y
            // 5.5.
            e.Graphics.DrawString(((ToolStripItem)sender).Text, ((ToolStripItem)sender).Font, new SolidBrush(((ToolStripItem)sender).ForeColor), (((ToolStripItem)sender).Image != null ? ((ToolStripItem)sender).Image.Width : 0) + 2, (((ToolStripItem)sender).Height - h) / 2 + 1);
        }
    }

    private void DrawContextMenu(object sender, PaintEventArgs e)
    {
        e.Graphics.FillRectangle(BackgroundBrush, ClientRectangle);
        // The 2px pen straddles the rectangle, which is shrunk by one pixel so the frame stays
        // inside the client area.
        e.Graphics.DrawRectangle(new Pen(Color.FromArgb(192, 190, 190), 2), new Rectangle(ClientRectangle.Left, ClientRectangle.Top,
            ClientRectangle.Width - 1, ClientRectangle.Height - 1));

        if (isFirstPaint)
        {
            foreach (ToolStripItem item in Items)
            {
                item.Paint += Item_Paint;
            }
            isFirstPaint = false;
        }
    }

    protected virtual void PaintPressedItem(PaintEventArgs e, ToolStripItem buttonMenu)
    {
        Brush backgroundBrush = new LinearGradientBrush(buttonMenu.Bounds, Color.FromArgb(250, 244, 149), Color.FromArgb(244, 213, 8), LinearGradientMode.Vertical);
        // Clears the whole menu client area to the plain background before drawing the highlight.
        e.Graphics.FillRectangle(BackgroundBrush, ClientRectangle);
        e.Graphics.FillPath(backgroundBrush, GetBorderGraphicsPath(buttonMenu.Width - 2, buttonMenu.Height - 1));
        e.Graphics.DrawPath(new Pen(Color.FromArgb(164, 164, 164)), GetBorderGraphicsPath(buttonMenu.Width - 2, buttonMenu.Height - 1));
    }


    /// <summary>
    /// The left edge is inset 2px and each corner is cut 3px. For example, width 100 and height 21
    /// give a top line (5,0)-(97,0), a right line (100,3)-(100,18), a bottom line (97,21)-(5,21)
    /// and a left line (2,18)-(2,3).
    /// </summary>
    private System.Drawing.Drawing2D.GraphicsPath GetBorderGraphicsPath(int width, int height)
    {
        int d = 3; //3px to round corner
        int x = 0;
        int y = 0;

        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        path.StartFigure();

        path.AddLine(d + 2, y, width - d, y);
        path.AddLine(width, d, width, height - d);
        path.AddLine(width - d, height, d + 2, height);
        path.AddLine(x + 2, height - d, x + 2, d);
        path.CloseFigure();

        return path;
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
