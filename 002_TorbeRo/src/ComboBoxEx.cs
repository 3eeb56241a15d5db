using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public class ComboBoxEx : ComboBox
{
    private readonly List<int> m_imageIndexes = new List<int>();
    private ImageList m_imageList;

    public void SetImageList(ImageList imageList)
    {
        m_imageList = imageList;
    }

    public void ClearItems()
    {
        Items.Clear();
        m_imageIndexes.Clear();
    }

    public void AddItem(object item, int imageIndex)
    {
        Items.Add(item);
        m_imageIndexes.Add(imageIndex);
    }

    public void InsertItem(int index, object item, int imageIndex)
    {
        Items.Insert(index, item);
        m_imageIndexes.Insert(index, imageIndex);
    }

    public void RemoveItemAt(int index)
    {
        Items.RemoveAt(index);
        m_imageIndexes.RemoveAt(index);
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        e.DrawBackground();
        if (e.Index >= 0 && e.Index < Items.Count)
        {
            int left = e.Bounds.Left + 2;
            int imageIndex = e.Index < m_imageIndexes.Count ? m_imageIndexes[e.Index] : -1;
            if (m_imageList != null)
            {
                if (imageIndex >= 0 && imageIndex < m_imageList.Images.Count)
                {
                    e.Graphics.DrawImage(m_imageList.Images[imageIndex], left, e.Bounds.Top + (e.Bounds.Height - m_imageList.ImageSize.Height) / 2);
                }
                left += m_imageList.ImageSize.Width + 4;
            }
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, new Point(left, e.Bounds.Top + 1), e.ForeColor);
        }
        e.DrawFocusRectangle();
        base.OnDrawItem(e);
    }
}
