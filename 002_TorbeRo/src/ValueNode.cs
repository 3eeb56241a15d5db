/*
 * Tree node for one value of a condition. It sits under a ConditionNode and is kept in step with
 * that condition's Values list by position. Its label and icon come from the ConditionInfo set
 * through SetValueInfo, which must happen before any SetValue. Session, state and clicks are
 * passed up to the parent.
 */
using System;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.PolicyEditor;
using Localization;

public class ValueNode : BaseNode, IDocumentHost
{
    private ConditionInfo m_conditionVariable;

    private object m_data;

    public ConditionInfo GetValueInfo()
    {
        return m_conditionVariable;
    }

    public void SetValueInfo(ConditionInfo conditionVariable)
    {
        m_conditionVariable = conditionVariable;
    }

    public object GetValue()
    {
        return m_data;
    }

    public void SetValue(object data)
    {
        m_data = data;
        SetText();
    }

    protected override void SetText()
    {
        // Index 1 is the first value and gets one prefix; later values, at Index 2 and up, get the
        // GetAndText prefix.
        Text = (Index > 1 ? StringTable.GetAndText() : StringTable.CachedString161())
               + m_conditionVariable.ConditionKey + StringTable.CachedString47() + m_data;
        ImageIndex = m_conditionVariable.ImageIndex;
        SelectedImageIndex = ImageIndex;
    }

    public void SetValueFromInput(object tueData)
    {
        // For the AccessDenied template kind the input must be a DateTime, which is stored as
        // text. Any other input must already be a string.
        if (GetValueInfo().StringConditionTemplate == ErrorKind.AccessDenied)
        {
            SetValue(ConfigContentProcessor.ConvertDateToString((DateTime)tueData));
            return;
        }

        SetValue((string)tueData);
    }

    /// <summary>
    /// A node at sibling Index k writes Values[k - 1]; for example, Index 2 updates Values[1].
    /// </summary>
    public void UpdateValue(object data)
    {
        if (GetValueInfo().StringConditionTemplate == ErrorKind.AccessDenied)
        {
            SetValue(ConfigContentProcessor.ConvertDateToString((DateTime)data));
        }
        else
        {
            SetValue(data.ToString());
        }

        ((ConditionNode)Parent).GetCondition().Values[Index - 1] = GetValue();
    }

    public void RemoveValue()
    {
        ((ConditionNode)Parent).GetCondition().Values.RemoveAt(Index - 1);
        // Removing the last value removes the whole condition instead of leaving an empty one.
        if (((ConditionNode)Parent).GetCondition().Values.Count == 0)
        {
            ((ConditionNode)Parent).RemoveCondition();
            return;
        }

        Remove();
    }

    public override void Click(object sender, TreeNodeMouseClickEventArgs e)
    {
        if (Parent == null)
        {
            return;
        }

        ((BaseNode)Parent).Click(sender, e);
    }

    public ConditionKey GetSession()
    {
        return ((IDocumentHost)Parent).GetSession();
    }

    public ConditionInfo GetState()
    {
        return ((IDocumentHost)Parent).GetState();
    }

    public object GetTag()
    {
        return GetValue();
    }
}
