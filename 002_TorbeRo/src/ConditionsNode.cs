/*
 * Groups the conditions of a policy statement under one tree node and keeps it in step with the
 * statement's Condition model. Assigning Statement rebuilds the children, one ConditionNode per
 * entry of every operator block. AddCondition appends a new block to the model, shows it as a
 * ConditionNode2 and expands this node if needed. Expanding inserts a shared add-condition node as
 * the next sibling and collapsing removes it. Clicking opens the EditCondition dialog, then
 * rebuilds from the model.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.PolicyEditor;
using Localization;

public class ConditionsNode : BaseNode
{
    public override PolicyStatement Statement
    {
        get => base.Statement;

        set
        {
            base.Statement = value;
            ImageIndex = 7;
            SelectedImageIndex = 7;
            SetText();
            InitConditions();
        }
    }

    /// <summary>
    /// One instance per ConditionsNode, inserted into the parent's nodes on each expand and removed
    /// on each collapse.
    /// </summary>
    private readonly BaseNode m_addCondition = new BaseNode
                                                   {
                                                       Text = StringTable.CachedString161(),
                                                       ImageIndex = 2,
                                                       SelectedImageIndex = 2
                                                   };

    private void InitConditions()
    {
        // Children are cleared before rebuilding, so calling this again after an edit does not
        // duplicate nodes.
        Collapse();
        Nodes.Clear();
        ImageIndex = 7;
        SelectedImageIndex = 7;
        // A missing Condition or Operators list is created on the model itself, so AddCondition
        // later has a list to append to.
        if (m_statement.Condition is null)
        {
            m_statement.Condition = new ConditionBlock2();
        }

        if (m_statement.Condition.Operators == null)
        {
            m_statement.Condition.Operators = new List<ConditionBlock>();
        }

        foreach (var j in m_statement.Condition.Operators)
        {
            AddByFunction(j);
        }
    }

    private void AddByFunction(ConditionBlock block)
    {
        foreach (var entry in block.Entries)
        {
            var ourNode = new ConditionNode();
            Nodes.Add(ourNode);
            // Each ConditionNode gets the container, its block and the single entry it shows, in
            // that order.
            ourNode.SetBlockContainer(m_statement.Condition);
            ourNode.SetConditionGroup(block);
            ourNode.SetCondition(entry);
            ourNode.Expand();
        }
    }

    private void AddOperatorNode(ConditionBlock block)
    {
        var ourNode = new ConditionNode2();
        ourNode.PolicyEditorControl = m_policyEditorControl;
        ourNode.SetEntry(block);
        Nodes.Add(ourNode);
        ourNode.Expand();
    }

    protected override void SetText()
    {
        Text = StringTable.GetConditionsText();
    }

    public override void FillContextMenu(Control control, BaseNode selectedNode, ref ContextMenuStrip contextMenu)
    {
        contextMenu.Items.Add(m_policyEditorControl.m_cmiAdd);
    }

    public override void AfterExpand(object sender, TreeViewEventArgs e)
    {
        ImageIndex = 1;
        SelectedImageIndex = 1;
        Parent.Nodes.Insert(Index + 1, m_addCondition);
    }

    public override void AfterCollapse(object sender, TreeViewEventArgs e)
    {
        ImageIndex = 3;
        SelectedImageIndex = 3;
        m_addCondition.Remove();
    }

    public override void Click(object sender, TreeNodeMouseClickEventArgs e)
    {
        var frm = new EditCondition();
        frm.SetCondition(m_statement.Condition);
        frm.ShowDialog(m_policyEditorControl);
        InitConditions();
    }

    public void AddCondition(string funcName)
    {
        var block = new ConditionBlock();
        block.OperatorName = funcName;
        m_statement.Condition.Operators.Add(block);
        AddOperatorNode(block);
        if (!IsExpanded)
        {
            Expand();
        }
    }
}
