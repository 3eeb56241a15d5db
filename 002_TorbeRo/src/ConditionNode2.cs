/*
 * Tree node for one ConditionBlock. It is labelled with the block's operator name and gets an icon
 * chosen from the template kind of the matching ConditionInfo. Its context menu offers the
 * editor's add, remove and clear items, and clicks are passed to the parent node.
 */
using System.Windows.Forms;
using TorbeRo.Explorer.Console.PolicyEditor;

public class ConditionNode2 : BaseNode
{
    private ConditionInfo m_conditionVariable;

    private ConditionBlock m_entry;

    public ConditionBlock GetEntry()
    {
        return m_entry;
    }

    public void SetEntry(ConditionBlock entry)
    {
        m_entry = entry;
        // SetText reads m_entry, so the entry is stored first; a null entry fails here.
        SetText();

        m_conditionVariable = EditCondition.GetCondition(m_entry.OperatorName);

        int index;
        // Each known template kind gets its own icon index, and any other value falls to the
        // default case.
        switch (m_conditionVariable.StringConditionTemplate)
        {
            case ErrorKind.InvalidInput:
                index = 8;
                break;
            case ErrorKind.Timeout:
                index = 9;
                break;
            case ErrorKind.AccessDenied:
                index = 11;
                break;
            case ErrorKind.NetworkFailure:
                index = 12;
                break;
            case ErrorKind.NotFound:
                index = 13;
                break;
            case ErrorKind.None:
                index = 14;
                break;
            default:
                index = 7;
                break;
        }

        ImageIndex = index;
        SelectedImageIndex = index;
    }

    protected override void SetText()
    {
        Text = m_entry.OperatorName;
    }

    public override void FillContextMenu(Control control, BaseNode selectedNode, ref ContextMenuStrip contextMenu)
    {
        // PolicyEditorControl must already be set, as AddOperatorNode does before calling
        // SetEntry.
        contextMenu.Items.Add(m_policyEditorControl.m_cmiAdd);
        contextMenu.Items.Add(m_policyEditorControl.m_cmiRemove);
        contextMenu.Items.Add(m_policyEditorControl.m_cmiClear);
    }

    public override void Click(object sender, TreeNodeMouseClickEventArgs e)
    {
        ((BaseNode)Parent).Click(sender, e);
    }
}
