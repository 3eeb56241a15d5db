/*
 * Event data holding a step index resolved against a step collection, so handlers can read or
 * reassign the step itself.
 */
using System;
using TorbeRo.Explorer.Console.Wizard.Base;

public class WizardStepEventArgs : EventArgs  {
    private int mStepIndex;
    private readonly WizardStepCollection mStepCollection;

    public WizardStepEventArgs(int index, WizardStepCollection collection)
    {
        mStepIndex = index;
        mStepCollection = collection;
    }

    public WizardStep Step {
        get {
            // An index outside the collection, such as -1 or Count, yields null rather than
            // throwing.
            if (mStepIndex >= 0 && mStepIndex < mStepCollection.Count)
                return mStepCollection[mStepIndex];
            return null;
        }
        set {
            // A step missing from the collection throws, leaving the index unchanged.
            if (mStepCollection.Contains(value))
                mStepIndex = mStepCollection.IndexOf(value);
            else
                throw new ArgumentOutOfRangeException();
        }
    }

    public int Index {
        get { return mStepIndex; }
    }
}
