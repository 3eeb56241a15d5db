/*
 * A user control that lets the user give either a count of days in a numeric box or a specific
 * date, with two radio buttons choosing which input is active. Any change to the mode, the day
 * count or the date raises DateChanged, so a host re-reads UseNumeric, NumericValue or
 * SelectedDate.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace TorbeRo.Explorer.Console.Controls
{
    public partial class DayDateControl : UserControl
    {
        public event EventHandler DateChanged;
        
        [Localizable(false)]
        public bool UseNumeric
        {
            get { return rbByXDay.Checked; }
            // Setting false checks the date button; the radio group unchecks the other, and the
            // CheckedChanged handler then refreshes enabling and raises DateChanged.
            set { if (value) rbByXDay.Checked = true; else rbByDate.Checked = true; }
        }
        [Localizable(false)]
        public int NumericValue
        {
            get { return (int)numDays.Value; }
            // NumericUpDown throws if the value lies outside Minimum..Maximum, so set those bounds
            // first.
            set { numDays.Value = value; }
        }
        [Localizable(false)]
        public DateTime SelectedDate
        { 
            // Only the Kind flag changes: the getter returns the picker's clock time labelled UTC,
            // and the setter labels the given time Local without shifting it.
            get { return DateTime.SpecifyKind(dtpDate.Value, DateTimeKind.Utc); }
            set { dtpDate.Value = DateTime.SpecifyKind(value, DateTimeKind.Local); }
            }

        public DayDateControl()
        {
            InitializeComponent();

            // Starts the picker at today's UTC date, at midnight.
            dtpDate.Value = DateTime.UtcNow.Date;
        }

        void OnChanged()
        {
            if (DateChanged == null)
                return;
            
            DateChanged(this, EventArgs.Empty);
        }

        void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // A switch fires CheckedChanged on both buttons, once for the one losing its check and
            // once for the one gaining it; skipping the unchecked one makes each switch raise
            // DateChanged once.
            if (!((RadioButton)sender).Checked)
                return;
            
            numDays.Enabled = rbByXDay.Checked;
            dtpDate.Enabled = rbByDate.Checked;
            OnChanged();
        }
        public decimal Minimum
        {
            get { return numDays.Minimum; }
            set { numDays.Minimum = value; }
        }
        public decimal Maximum
        {
            get { return numDays.Maximum; }
            set { numDays.Maximum = value; }
        }
        /// <summary>
        /// Raised even while the date mode is active.
        /// </summary>
        void DayValueChanged(object sender, EventArgs e)
        {
            OnChanged();
        }

        void DateValueChanged(object sender, EventArgs e)
        {
            OnChanged();
        }
    }
}
