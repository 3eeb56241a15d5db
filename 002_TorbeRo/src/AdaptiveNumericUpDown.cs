/// <summary>
/// A NumericUpDown whose arrows scale the value: up sets Increment to the value, so 5 becomes 10,
/// and down sets it to half, so 8 becomes 4. Below 2 going down, or at 0 or less going up, the last
/// Increment is reused.
/// </summary>
public class AdaptiveNumericUpDown : System.Windows.Forms.NumericUpDown
{
    private System.ComponentModel.IContainer components;

    public AdaptiveNumericUpDown()
    {
        InitializeComponent();
    }

    public override void UpButton()
    {
        if (this.Value > 0)
            this.Increment = this.Value;
        base.UpButton();
    }

    public override void DownButton()
    {
        if (this.Value >= 2)
            this.Increment = this.Value / 2;

        base.DownButton();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
};
