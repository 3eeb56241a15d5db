using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Wizard.Base
{
    public class WizardStep : UserControl
    {
        protected BaseWizardForm mWizard;
        private bool m_isActive = true;

        public event EventHandler StepEntered;

        public event EventHandler StepShow;

        public event ClosingHandler StepHide;

        public event ClosingHandler ButtonNextClick;

        public event ClosingHandler ButtonPreviousClick;

        public event ClosingHandler BeforeMoveForward;

        public event EventHandler Changed;

        public event EventHandler IsValidChanged;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Title { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Description { get; set; }

        [DefaultValue(true)]
        public bool IsActive
        {
            get { return m_isActive; }
            set { m_isActive = value; }
        }

        [DefaultValue(true)]
        public bool CanBack { get; set; } = true;

        [Browsable(false)]
        public virtual bool IsValid
        {
            get { return true; }
        }

        [Browsable(false)]
        public virtual string SummaryText
        {
            get { return string.Empty; }
        }

        public BaseWizardForm Wizard
        {
            get { return mWizard; }
            set { mWizard = value; }
        }

        public virtual void OnShowFromNext(BaseWizardForm form)
        {
        }

        public virtual void Selected()
        {
        }

        protected void UpdateIsValid()
        {
            if (IsValidChanged != null)
            {
                IsValidChanged(this, EventArgs.Empty);
            }
        }

        protected void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
            UpdateIsValid();
        }

        internal void RaiseStepEntered()
        {
            if (StepEntered != null)
            {
                StepEntered(this, EventArgs.Empty);
            }
            if (StepShow != null)
            {
                StepShow(this, EventArgs.Empty);
            }
        }

        internal bool RaiseStepHide()
        {
            return Raise(StepHide);
        }

        internal bool RaiseButtonNextClick()
        {
            return Raise(BeforeMoveForward) && Raise(ButtonNextClick);
        }

        internal bool RaiseButtonPreviousClick()
        {
            return Raise(ButtonPreviousClick);
        }

        private static bool Raise(ClosingHandler handler)
        {
            var e = new CancelEventArgs();
            if (handler != null)
            {
                handler(e);
            }
            return !e.Cancel;
        }
    }
}
