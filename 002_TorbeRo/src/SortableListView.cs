/*
 * List view that sorts when a column header is clicked and draws LinkItem rows itself as an icon,
 * plain text and an underlined blue link. Each header click builds a ColumnSorter for that column,
 * gives it the direction held in the column's Tag and then flips the Tag, so repeated clicks
 * alternate between ascending and descending. OnDrawItem stores the link's on-screen rectangle in
 * the item. OnMouseMove and OnMouseClick test the pointer against that stored rectangle, so a link
 * reacts to the mouse only after its row has been drawn. Other items and all headers use default
 * drawing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Localization;
using TorbeRo.Client.IO;

/// <summary>
/// 添加自动调整列宽功能
/// </summary>
public class SortableListView : System.Windows.Forms.ListView
{
    private IContainer components = null;

    /// <summary>
    /// Stays true until the first header click, which seeds every column's Tag with 1.
    /// </summary>
    bool flag = true;
		
    /// <summary>
    /// 构造方法
    /// </summary>
    public SortableListView( )
    {
        InitializeComponent( );
        AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        this.SetStyle(ControlStyles.UserMouse | ControlStyles.CacheText | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
    }

    /// <summary>
    /// 处理Column被点击
    /// </summary>
    private void ListViewColumnClick(object sender, ColumnClickEventArgs e) {

        if (flag) {
            foreach (ColumnHeader ch in Columns) {
                ch.Tag = 1;
            }
            flag = false;
        }

        // For example, the first click on a column sorts with direction 1 and leaves Tag at -1;
        // the next click sorts with -1 and sets it back to 1. Each column keeps its own direction.
        IComparer myComparer = new ColumnSorter(e.Column);
        ((ColumnSorter)myComparer).sortDirection = (int)(Columns[e.Column].Tag);
        // Assigning ListViewItemSorter makes the ListView re-sort its items with the new comparer.
        ListViewItemSorter = myComparer;
        Columns[e.Column].Tag = -1 * (int)(Columns[e.Column].Tag);
    }

    protected override void OnMouseMove(MouseEventArgs e)
	{
		base.OnMouseMove(e);
		// Skipped while the control is disabled or holds the mouse capture.
		if (Enabled && !Capture)
		{
            try
            {
                ListViewHitTestInfo info = this.HitTest(e.Location);
                if (info.Item is LinkItem)
                {
                    LinkItem item = (LinkItem)info.Item;
                    if (item.GetLinkRectangle().Contains(e.Location))
                    {
                        SetCursor(Cursors.Hand);
                    }
                    else
                    {
                        SetCursor(Cursors.Default);
                    }
                }
                else {
                    SetCursor(Cursors.Default);
                }

            }
            catch (Exception ex) {
                // A failure during hit testing is logged and the cursor falls back to the default,
                // so the exception does not leave the mouse event.
                ErrorLogger.Error(StringTable.ListViewSourceName(), ex);
                SetCursor(Cursors.Default);
            }
		}
	}

	private void SetCursor(Cursor cursor)
	{
        // Assigns only on a change, since OnMouseMove calls this on every pointer move.
        if (this.Cursor != cursor)
        {
            this.Cursor = cursor;
        }
	}

	protected override void OnMouseClick(MouseEventArgs e)
	{
		ListViewHitTestInfo info = HitTest(e.Location);
		if (info.Item is LinkItem)
		{
			LinkItem item = (LinkItem)info.Item;
            if (item.GetLinkRectangle().Contains(e.Location))
            {
                // Items without a click handler ignore clicks on their link.
                if (item.GetClickHandler() != null)
                {
                    item.GetClickHandler().Invoke(this, EventArgs.Empty);
                }
            }
		}
	}

    protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
    {
        e.DrawDefault = true;
    }

    protected override void OnDrawItem(DrawListViewItemEventArgs e)
    {
        if (e.Item is LinkItem)
        {
            LinkItem item = (LinkItem)e.Item;

            Bitmap memoryImage;
            // Draws the row into an off-screen bitmap the size of the item bounds, then copies it
            // with one DrawImage; coordinates below are relative to the bitmap's origin.
            memoryImage = new Bitmap(e.Bounds.Width, e.Bounds.Height);
            Graphics memoryGraphics = Graphics.FromImage(memoryImage);
            string leftString = item.Text;
            Font linkFont = new Font(this.Font, FontStyle.Underline);
            SizeF leftsize = memoryGraphics.MeasureString(leftString, item.Font);
            Int32 startx = 4;
            Int32 starty = 0;

            //draw Background color
            using (SolidBrush backBrush = new SolidBrush(item.BackColor)) memoryGraphics.FillRectangle(backBrush, 0, 0, memoryImage.Width, memoryImage.Height);

            //draw the small icon
            memoryGraphics.DrawImage(
                this.SmallImageList.Images[e.Item.ImageIndex],
                startx,
                starty,
                this.SmallImageList.ImageSize.Width,
                this.SmallImageList.ImageSize.Height);
            // A LinkItem needs a SmallImageList and a valid ImageIndex. With 16-pixel icons,
            // startx goes from 4 to 20, and starty of 2 lowers the text to line up with the icon.
            startx += this.SmallImageList.ImageSize.Width;
            starty += 2;//make them align

            //draw the left string
            using (SolidBrush foreBrush = new SolidBrush(this.ForeColor)) memoryGraphics.DrawString(leftString, item.Font, foreBrush, startx, starty);
            // The link starts 2 pixels after the truncated text width: a 50.6-pixel label moves
            // startx from 20 to 20 + 50 + 2 = 72.
            startx += (


                Int32)leftsize.Width + 2;

            //draw the link text
            memoryGraphics.DrawString(item.GetLinkText(), linkFont, Brushes.Blue, startx, starty);
            // Measured with the underlined font so the stored rectangle matches the link's drawn
            // size.
            leftsize = memoryGraphics.MeasureString(item.GetLinkText(), linkFont);

            //draw the result
            e.Graphics.DrawImage(memoryImage, e.Bounds.Left, e.Bounds.Top);

            // Adding the item bounds converts bitmap coordinates into control coordinates for the
            // mouse handlers.
            item.SetLinkRectangle(new Rectangle(e.Bounds.Left + startx, e.Bounds.Top + starty, (Int32)leftsize.Width, (Int32)leftsize.Height));   //record the rectangle of the link
            linkFont.Dispose();
            memoryGraphics.Dispose();
            memoryImage.Dispose();
        }
        else
        {
            e.DrawDefault = true;
        }
    }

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

        this.SuspendLayout();

        this.OwnerDraw = true;

        this.ColumnClick += new ColumnClickEventHandler(this.ListViewColumnClick);


        this.ResumeLayout(false);
    }
}

/// <summary>
/// Orders list items in three tiers, whatever the sortDirection: the parent-folder entry comes
/// first, then, on every column except 2, StorageFolder items come before the rest. Remaining pairs
/// are compared by column, and the result is multiplied by sortDirection.
/// </summary>
class ColumnSorter : IComparer
{
    private int m_col;
    /// <summary>
    /// 1 sorts ascending and -1 descending; the list view copies it from the column Tag.
    /// </summary>
    public int sortDirection = 1;

    public ColumnSorter(int col)
    {
        m_col = col;
    }

    public int Compare(object x, object y)
    {
        int retVal = 0;


        // Throws if either item has fewer than m_col + 1 sub-items.
        string xx = ((ListViewItem)x).SubItems[m_col].Text;
        string yy = ((ListViewItem)y).SubItems[m_col].Text;


        bool xIsFolder = ((ListViewItem)x).Tag is StorageFolder;
        bool yIsFolder = ((ListViewItem)y).Tag is StorageFolder;

        if (((ListViewItem)x).Text.Equals(StringTable.ParentFolderText()) && !((ListViewItem)y).Text.Equals(StringTable.ParentFolderText()))
        {
            return -1;
        }
        if (((ListViewItem)y).Text.Equals(StringTable.ParentFolderText()) && !((ListViewItem)x).Text.Equals(StringTable.ParentFolderText()))
        {
            return 1;
        }

        if (m_col != 2) {
            if (xIsFolder && !yIsFolder) {
                return -1;
            }

            if (yIsFolder && !xIsFolder) {
                return 1;
            }
        }
        
        if (m_col == 0)
        {
            return String.Compare(xx, yy, true) * this.sortDirection;
        }
        else if (m_col == 1)
        {

            // On the size column, tags that are not StorageFile count as size 0. Sizes 100 and 250
            // give a negative difference, so -1, which becomes 1 when sorting descending.
            long xxl = 0;
            if (((ListViewItem)x).Tag != null && ((ListViewItem)x).Tag is StorageFile) {
                xxl = ((StorageFile)(((ListViewItem)x).Tag)).GetSize();
            }
            long yyl = 0;
            if (((ListViewItem)y).Tag != null && ((ListViewItem)y).Tag is StorageFile) {
                yyl = ((StorageFile)(((ListViewItem)y).Tag)).GetSize();
            }

            retVal = (xxl - yyl == 0) ? 0 : ((xxl - yyl < 0) ? -1 : 1);
            return retVal * this.sortDirection;
        }else if (m_col == 2){
            return String.Compare(xx, yy, true) * this.sortDirection;
        }else if (m_col == 3)
        {
            DateTime xxt;
            // Text that fails to parse leaves DateTime.MinValue, so such rows sort before every
            // valid date in ascending order.
            DateTime.TryParse(xx,out xxt);
            DateTime yyt ;
            DateTime.TryParse(yy, out yyt);


            return DateTime.Compare(xxt,yyt)* this.sortDirection;
        }
        // Columns beyond 3 compare as equal here.
        return retVal * this.sortDirection;
    }
}
