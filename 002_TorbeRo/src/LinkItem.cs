using System;
using System.Drawing;
using System.Windows.Forms;

public class LinkItem : ListViewItem
{
    private readonly string m_linkText;
    private readonly EventHandler m_clickHandler;
    private Rectangle m_linkRectangle;

    public LinkItem(string text, string linkText, EventHandler clickHandler)
        : base(text)
    {
        m_linkText = linkText;
        m_clickHandler = clickHandler;
    }

    public string GetLinkText()
    {
        return m_linkText;
    }

    public EventHandler GetClickHandler()
    {
        return m_clickHandler;
    }

    public Rectangle GetLinkRectangle()
    {
        return m_linkRectangle;
    }

    public void SetLinkRectangle(Rectangle rectangle)
    {
        m_linkRectangle = rectangle;
    }
}
