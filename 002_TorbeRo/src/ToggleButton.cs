/*
 * Provides a button that flips between Push and Normal on each mouse down and reports presses and
 * state changes to handlers added through the Add and Remove methods. OnMouseDown records the
 * prior state, toggles, then raises pressed. OnMouseUp returns to Normal unless the button is
 * checked and ResetOnRelease is false, then raises stateChanged if the state differs from the one
 * before the press. Neither override calls the StyledButton base, so its push and hover logic does
 * not run on clicks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public class ToggleButton : StyledButton
{
    #region Variables

    private IContainer components;

    private EventHandler pressed;

    private EventHandler stateChanged;

    private bool keepPressed;

    private ButtonStates previousState;

    public bool ResetOnRelease = true;

    #endregion

    public ToggleButton()
    {
        InitializeComponent();
    }

    public void SetChecked(bool value)
    {
        keepPressed = value;
    }

    /// <summary>
    /// Hides the base method of the same name and returns the checked flag.
    /// </summary>
    public new bool GetBackgroundBrush()
    {
        return keepPressed;
    }

    public bool IsPushed()
    {
        return GetButtonState() == ButtonStates.Push;
    }

    public void SetPushed(bool value)
    {
        SetButtonState(value ? ButtonStates.Push : ButtonStates.Normal);
        // Pushing clears ResetOnRelease, so a checked button stays pushed through mouse-up;
        // releasing sets it again.
        ResetOnRelease = !value;
    }

    public void AddPressed(EventHandler handler)
    {
        pressed += handler;
    }

    public void RemovePressed(EventHandler handler)
    {
        pressed -= handler;
    }

    public void AddStateChanged(EventHandler handler)
    {
        stateChanged += handler;
    }

    public void RemoveStateChanged(EventHandler handler)
    {
        stateChanged -= handler;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        previousState = GetButtonState();
        SetPushed(!IsPushed());
        if (pressed != null)
        {
            pressed(this, e);
        }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        if (!keepPressed || ResetOnRelease)
        {
            SetButtonState(ButtonStates.Normal);
        }
        if (previousState != GetButtonState() && stateChanged != null)
        {
            stateChanged(this, e);
        }
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
}
