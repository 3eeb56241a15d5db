using System.Drawing;
using System.Windows.Forms;

public class CommandToolStrip : ToolStrip
{
    private Color m_borderColor = SystemColors.ControlDark;
    private Color m_lineColor = SystemColors.ControlLight;

    public CommandToolStrip()
    {
        this.Renderer = new CommandToolStripRenderer(this);
    }

    public Color BorderColor
    {
        get { return m_borderColor; }
        set { m_borderColor = value; Invalidate(); }
    }

    public Color LineColor
    {
        get { return m_lineColor; }
        set { m_lineColor = value; Invalidate(); }
    }

    private class CommandToolStripRenderer : ToolStripSystemRenderer
    {
        private readonly CommandToolStrip m_owner;

        public CommandToolStripRenderer(CommandToolStrip owner)
        {
            m_owner = owner;
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            using (var pen = new Pen(m_owner.BorderColor))
            {
                e.Graphics.DrawLine(pen, 0, e.ToolStrip.Height - 1, e.ToolStrip.Width, e.ToolStrip.Height - 1);
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            using (var pen = new Pen(m_owner.LineColor))
            {
                int x = e.Item.Width / 2;
                e.Graphics.DrawLine(pen, x, 4, x, e.Item.Height - 4);
            }
        }
    }
}
