/*
 * A ListView that paints double-buffered to reduce redraw flicker.
 */
using System.Windows.Forms;

public class DoubleBufferedListView : ListView
{
    public DoubleBufferedListView()
    {
        this.DoubleBuffered = true;
    }
};
