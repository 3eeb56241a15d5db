/*
 * Combines a StyledButton with an ArrowButton embedded at its right edge that opens and closes a
 * StyledContextMenu. Pressing the arrow toggles its Push state, and GoButton_Click then shows the
 * menu below this button or hides it; closing the menu clears the arrow's push again. This
 * button's mouse and focus handlers copy their state onto the arrow, while the arrow's hover
 * handlers write back into this button. The public bitmaps are what the arrow samples for its
 * gradient.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Localization;

public class DropDownButton : StyledButton
{
    private ArrowButton _goButton = new ArrowButton();
    /// <summary>
    /// Set from outside; the arrow reads its gradient colours from the bitmap matching the current
    /// state, and a null one leaves the arrow's brush unchanged.
    /// </summary>
    public Bitmap NormalBackground;
    public Bitmap FocusedBackground;
    public Bitmap PushedBackground;
    private System.ComponentModel.IContainer components;
    private StyledContextMenu ctMenu;

    /// <summary>
    /// Ensures NormalBackground is filled only once, on the first paint at which it is non-null.
    /// </summary>
    private bool isFirstPaint = true;

    public DropDownButton()
    {
        InitializeComponent();

        _goButton.Image = TorbeRo.Explorer.Console.Properties.Resources.arrowDown;
        // Checked means the arrow stays pushed on mouse-up as long as ResetOnRelease is false,
        // which SetPushed arranges when pushing.
        _goButton.SetChecked(true);
        _goButton.Width = 18;
        _goButton.Height = 36;
        _goButton.BringToFront();
        Controls.Add(_goButton);

        // Placed 4px in from the right and the top using the width at construction time; the
        // Top|Right anchor then keeps that gap when this button is resized.
        _goButton.Left = this.Width - _goButton.Width - 4;
        _goButton.Top = 4;
        _goButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        _goButton.Enabled = true;
        // The arrow raises this handler after flipping its own state, so IsPushed in
        // GoButton_Click already reports the new state.
        _goButton.AddPressed(GoButton_Click);
        // ctMenu is created in InitializeComponent, so this subscription has to come after that
        // call.
        ctMenu.Closed += ctMenu_Closed;
    }

    /// <summary>
    /// Hides the base method of the same name and returns the drop-down menu rather than a brush.
    /// </summary>
    public new StyledContextMenu GetBackgroundBrush()
    {
        return ctMenu;
    }

    private void ctMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
        // SetPushed(false) also sets ResetOnRelease back to true, so the next press on the arrow
        // shows the menu again.
        _goButton.SetPushed(false);
    }

    private void GoButton_Click(object sender, EventArgs e)
    {
        Point menuLocation = new Point();

        // PointToScreen of (Left, Bottom) minus Location gives this control's screen left edge and
        // screen bottom edge. For example, a screen origin of (500,300), Location (20,10) and
        // Height 44 give (520,354) - (20,10) = (500,344), then 503 after the offset.
        menuLocation.X = PointToScreen(new Point(Left, Bottom)).X - Location.X + 3; //3 is offset
        menuLocation.Y = PointToScreen(new Point(Left, Bottom)).Y - Location.Y;

        if (_goButton.IsPushed())
        {
            ctMenu.Show(menuLocation);
        }
        else
        {
            ctMenu.Hide();
        }
        // Keeps the arrow drawn above the button after the menu opens or closes.
        _goButton.BringToFront();
    }
    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        
            // While the body is pressed the arrow shows only Focused; the base call has already
            // put this button in Push.
            _goButton.SetButtonState(ButtonStates.Focused);

        
        _goButton.Invalidate();
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        // After release the arrow copies whatever state the base mouse-up chose, Focused or
        // Normal.
        _goButton.SetButtonState(GetButtonState());
    }

    protected override void OnMouseEnter(EventArgs e)
    {
        base.OnMouseEnter(e);
        
            _goButton.SetButtonState(ButtonStates.Focused);


    }

    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);
        
            _goButton.SetButtonState(ButtonStates.Normal);
    }

    protected override void OnGotFocus(EventArgs e)
    {
        _goButton.SetButtonState(ButtonStates.Focused);
     
        Invalidate();
        base.OnGotFocus(e);
    }

    protected override void OnLostFocus(EventArgs e)
    {
       _goButton.SetButtonState(ButtonStates.Normal);
        
        _goButton.Invalidate();
        base.OnLostFocus(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        // Paints the shared grey gradient into NormalBackground once, over this control's current
        // size; later paints leave the bitmap's contents as they are.
        if (isFirstPaint && NormalBackground != null)
        {
            Graphics graph = Graphics.FromImage(NormalBackground);
            Brush backgroundBrush = new LinearGradientBrush(ClientRectangle, StyledButton.GradientTopColor, StyledButton.GradientBottomColor, LinearGradientMode.Vertical);
            graph.FillRectangle(backgroundBrush, new Rectangle(0, 0, Width, Height));

            isFirstPaint = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.ctMenu = new StyledContextMenu();
        System.ComponentModel.ComponentResourceManager flatMoreButton = new System.ComponentModel.ComponentResourceManager(typeof(DropDownButton));
        this.SuspendLayout();
        flatMoreButton.ApplyResources(ctMenu, StringTable.Tz());

        this.ctMenu.DropShadowEnabled = false;
        this.ctMenu.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
        this.ctMenu.Name = StringTable.Tz();

        flatMoreButton.ApplyResources(this, StringTable.CachedString7());
        this.ResumeLayout(false);
    }
}
