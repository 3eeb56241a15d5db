using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

public class InspectorBarCaption2 : Panel
{
	public static int LEFT_OFFSET = 16;
	public static int RIGHT_OFFSET = 16;
	#region Fields

	public static int CLOSE_SIZE = 16;
	public static int PADDING = 6;
	public static int PADDING_HALF = 4;
	public static int BUTTON_SIZE = 24;
		
	#endregion

	/// <summary>
	/// Colors of header gradient background when highlighted
	/// </summary>
	Color gradFromHL = Color.FromArgb(255, 200, 78);
	Color gradToHL = Color.FromArgb(255, 230, 150);

	/// <summary>
	/// Colors of header border
	/// </summary>
	Color borderColor = Color.FromArgb(192, 192, 192);

	LinearGradientBrush lgb;
	bool	hover;
	private IContainer components;

	#region Properties

    [
        Category("Appearance"),
        Description("Close event handler")
    ]
	public event EventHandler CloseClicked;

	#endregion

	#region Overridden Properties

    [
        Category("Appearance"),
        Description("Hover")
    ]
    protected bool Hover
    {
		get { return hover; }
		set 
		{
			if (hover != value)
			{
				hover = value;
				Invalidate();
			}
      	}
 	}
    [
    Category("Appearance"),
    Description("Close button area")
    ]
	protected Rectangle buttonArea
	{
		get
		{
			return new Rectangle(this.Size.Width - CLOSE_SIZE - PADDING_HALF, PADDING, CLOSE_SIZE, CLOSE_SIZE);
		}
	}

	protected Rectangle forwardButtonArea
	{
		get
		{
			return new Rectangle(this.Size.Width - CLOSE_SIZE - 2 * PADDING - BUTTON_SIZE, PADDING, BUTTON_SIZE, BUTTON_SIZE);
		}
	}

	#endregion

	#region Constructors
    public InspectorBarCaption2()
    {
		Init();
    }
    public InspectorBarCaption2(IContainer container)
    {
        // Required for Windows.Forms Class Composition Designer support
		container.Add(this);
		Init();
    }
    #endregion

	void Init()
	{
		components = new Container();
	}
	#region Paint
    protected override void OnPaint(PaintEventArgs e)
    {
		CreateGradient(e);

		Pen p = new Pen(borderColor);

		e.Graphics.DrawLine(p, 0, 0, this.Size.Width, 0);
		e.Graphics.DrawLine(p, 0, this.Size.Height, 0, 0);
		e.Graphics.DrawLine(p, this.Size.Width - 1, 0, this.Size.Width - 1, this.Size.Height);
		e.Graphics.DrawLine(p, 0, this.Size.Height - 1, this.Size.Width, this.Size.Height - 1);

		DrawImage(e.Graphics);
    }

	void DrawImage(Graphics g ) 
	{
		if (Hover)
		{
			g.DrawImage(TorbeRo.Explorer.Console.Properties.Resources.close_over, buttonArea.X, buttonArea.Y, buttonArea.Width, buttonArea.Height);
		}
		else
		{
			g.DrawImage(TorbeRo.Explorer.Console.Properties.Resources.close, buttonArea.X, buttonArea.Y, buttonArea.Width, buttonArea.Height);
		}
	}

	protected override void OnPaintBackground(PaintEventArgs e)
	{
		OnPaint(e);
	}
	
	protected override void OnMouseClick(MouseEventArgs e)
	{
		base.OnMouseClick(e);

		if (e.Button == MouseButtons.Left)
		{
			if (buttonArea.Contains(e.Location))
			{
				if (this.CloseClicked != null)
					CloseClicked(this, EventArgs.Empty);
			}
		}
	}

	private void CreateGradient(PaintEventArgs e)
	{
		if (!e.ClipRectangle.Equals(Rectangle.Empty))
		{
			// draw background 
			lgb = new LinearGradientBrush(new Rectangle(Point.Empty, this.Size), this.gradFromHL, this.gradToHL, LinearGradientMode.Vertical);
			
			e.Graphics.FillRectangle(lgb, e.ClipRectangle);
		}
	}

	#endregion

	protected override void OnMouseHover(EventArgs e)
	{
		base.OnMouseHover (e);

	}
	protected override void OnMouseMove(MouseEventArgs e)
	{
		base.OnMouseMove (e);
		Hover = buttonArea.Contains(e.Location);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
