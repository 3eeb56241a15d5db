/*
 * Keeps a typed list of wizard steps tied to one wizard form, and a launcher that builds and shows
 * such a form. Each insert or removal in the list updates the form's displayed step, and a step's
 * validity changes drive the form's Next button only while that step is current. The launcher
 * creates its form on first use and reuses it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Wizard.Base;
using TorbeRo.Wizard;

public class WizardStepCollection : CollectionBase
{
    private readonly BaseWizardForm wizardForm;

    public WizardStepCollection(BaseWizardForm parent)
    {
        this.wizardForm = parent;
    }

    public BaseWizardForm Wizard
    {
        get { return this.wizardForm; }
    }

    public WizardStep this[int index]
    {
        get { return (WizardStep) base.List[index]; }
        set { base.List[index] = value; }
    }

    public int Add(WizardStep value)
    {
        return base.List.Add(value);
    }

    public void AddRange(WizardStep[] value)
    {
        foreach (WizardStep step in value)
        {
            this.Add(step);
        }
    }

    public int IndexOf(WizardStep value)
    {
        return base.List.IndexOf(value);
    }

    public void Insert(int index, WizardStep value)
    {
        base.List.Insert(index, value);
    }

    public void Remove(WizardStep value)
    {
        base.List.Remove(value);
    }

    public bool Contains(WizardStep value)
    {
        return base.List.Contains(value);
    }

    /// <summary>
    /// Every Add, AddRange or Insert passes through here, so the form jumps to each newly inserted
    /// step; after AddRange, the last added step is shown.
    /// </summary>
    protected override void OnInsertComplete(int index, object value)
    {
        base.OnInsertComplete(index, value);
        ((WizardStep)value).Wizard = this.Wizard;
        ((WizardStep)value).IsValidChanged += new EventHandler(this.OnStepChanged);
        wizardForm.ShowStep(index);
    }

    protected override void OnRemoveComplete(int index, object value)
    {
        base.OnRemoveComplete(index, value);
        ((WizardStep)value).IsValidChanged -= new EventHandler(this.OnStepChanged);
        // Only removing the current step moves the display: with 3 steps and index 2 removed,
        // Count is 2, so step 1 is shown; an emptied list passes -1.
        if (wizardForm.CurrentIndex == index)
        {
            if (index < this.InnerList.Count)
            {
                wizardForm.ShowStep(index);
            }
            else
            {
                wizardForm.ShowStep(this.InnerList.Count - 1);
            }
        }
    }

    private void OnStepChanged(object sender, EventArgs e)
    {
        // Validity changes from steps that are not current are ignored.
        if ((object)wizardForm.CurrentStep == sender)
        {
            wizardForm.NextEnabled = ((WizardStep)sender).IsValid;
        }
    }
}

public class WizardLauncher
{
    private WizardForm form;
    protected WelcomeStep welcomeStep = new WelcomeStep();

    protected WizardForm GetForm()
    {
        if (this.form == null)
        {
            this.form = new WizardForm();
            // GetBannerImage is called twice, so an override should return the same image each
            // time.
            if (this.GetBannerImage() != null)
            {
                form.OptionsPanelRight = this.GetBannerImage();
            }
            form.Icon = TorbeRo.Explorer.Console.Options.OptionsFactory.ProductIcon;
            form.AskBeforeClosing = TorbeRo.Explorer.Console.Options.OptionsFactory.Factory.Serializer.GeneralOptions.AskBeforeClosingTab;
        }
        return this.form;
    }

    public DialogResult ShowDialog(IWin32Window parent)
    {
        return GetForm().ShowDialog(parent);
    }

    protected virtual Image GetBannerImage()
    {
        return null;
    }
}
