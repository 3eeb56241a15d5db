/*
 * A ComboBox that owns a component container, created in its constructor and disposed together
 * with the control.
 */
using System.Windows.Forms;

public class ComboBoxWithContainer : ComboBox
{
    private System.ComponentModel.IContainer components;
    public ComboBoxWithContainer()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // The container is released only on explicit disposal, not during finalization.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }
}
