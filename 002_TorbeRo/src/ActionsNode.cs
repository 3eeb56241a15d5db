/*
 * A tree node for one policy statement, labelled with the statement's effect and, when the
 * statement uses NotAction, an "all except" suffix. Assigning Statement fills in missing action
 * lists and builds the children: the action list node, an optional principal node, a resource node
 * and a conditions node. Clicking toggles Allow and Deny. Expanding inserts a management node
 * after this one and collapsing removes it. EditActions rewrites Action or NotAction from a
 * dialog, and SetPolicy must be called before RemoveStatement, which deletes the statement from
 * that policy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using TorbeRo.Explorer.Console.PolicyEditor;
using Localization;

public class ActionsNode : BaseNode
{
    private PolicyDocument m_policy;
    public bool ShowPrincipal = false;

    public PolicyDocument GetPolicy()
    {
        return m_policy;
    }

    public void SetPolicy(PolicyDocument policy)
    {
        m_policy = policy;
    }

    public override PolicyStatement Statement
    {
        get => base.Statement;
        set
        {
            base.Statement = value;
            // Only a statement with no Action list and a non-empty NotAction is treated as an "all
            // except" statement; every other case keeps isAllow true.
            if (m_statement.Action == null)
            {
                if (m_statement.NotAction is { Count: > 0 } )
                {
                    isAllow = false;
                }
                // Action always becomes an empty list here, so EditActions and SetActions can use
                // it without a null check.
                m_statement.Action = new List<string>();

                if (m_statement.NotAction == null)
                {
                    m_statement.NotAction = new List<string>();
                }
            }

            SetText();

            actionsNode.PolicyEditorControl = m_policyEditorControl;

            // The child node shows whichever list carries the actions: Action when allowing,
            // NotAction when in "all except" mode.
            actionsNode.SetActions(isAllow ? m_statement.Action : m_statement.NotAction);
            Nodes.Add(actionsNode);


            if (ShowPrincipal)
            {
                var principalNode = new PrincipalNode { PolicyEditorControl = m_policyEditorControl, Statement = m_statement };
                Nodes.Add(principalNode);
                principalNode.Expand();
            }

            var resourceNode = new ResourceNode { PolicyEditorControl = m_policyEditorControl, Statement = m_statement };
            Nodes.Add(resourceNode);
            resourceNode.Expand();

            var conditionsNode = new ConditionsNode { PolicyEditorControl = m_policyEditorControl, Statement = m_statement };
            Nodes.Add(conditionsNode);
            conditionsNode.Expand();
        }
    }


    protected override void SetText()
    {            
        Text = TorbeRo.Explorer.Console.IAM.PolicyEditor.GetEffectName(m_statement.Effect);
        if (!isAllow)
        {
            Text += TorbeRo.Explorer.Console.Properties.Resources.strAllExcept;
        }            
    }

    /// <summary>
    /// One management node is reused across expand and collapse. AfterExpand places it at Index + 1
    /// in the tree's root collection, so it follows this node when this node is a root node.
    /// </summary>
    private readonly BaseNode managementNode = new BaseNode { Text = StringTable.CachedString161(), ImageIndex = 2, SelectedImageIndex = 2 };
    public override void AfterExpand(object s, TreeViewEventArgs e)
    {
        ImageIndex = 1;
        SelectedImageIndex = 1;
        TreeView.Nodes.Insert(Index + 1, managementNode);            
    }

    public override void AfterCollapse(object s, TreeViewEventArgs args)
    {
        ImageIndex = 3;
        SelectedImageIndex = 3;
        managementNode.Remove();
    }

    public override void Click(object s, TreeNodeMouseClickEventArgs args)
    {
        // Any effect other than Deny, including Allow, becomes Deny, so repeated clicks alternate
        // between the two.
        if (m_statement.Effect == StatementEffect.Deny)
        {
            m_statement.Effect = StatementEffect.Allow;
        }
        else
        {
            m_statement.Effect = StatementEffect.Deny;
        }
        SetText();
    }

    /// <summary>
    /// True means the statement's actions live in Action. False means they live in NotAction and
    /// the label gets the "all except" suffix.
    /// </summary>
    private bool isAllow = true;
    private readonly ActionNode actionsNode = new ActionNode();

    public override void RemoveStatement()
    {            
        m_policy.Statements.Remove(m_statement);
        // The management node is only in the tree while this node is expanded, so it is removed
        // only in that case.
        if (IsExpanded) managementNode.Remove();
        Remove();
    }

    public void EditActions()
    {
        // SelectActions is used when ShowPrincipal is set, and SelectActionsAdvanced is used
        // otherwise.
        SelectActions dialog = ShowPrincipal ? new SelectActions() : new SelectActionsAdvanced();

        List<string> acts = null;
        if (isAllow)
        {
            acts = m_statement.Action;
        }
        else
        {
            acts = m_statement.NotAction;
        }

        // An empty list is passed to the dialog as null. Otherwise each action string is turned
        // into a ResourceItem through GetActionInfo.
        if (acts.Count < 1)
        {
            dialog.m_actions = null;
        }
        else
        {
            var selected = new List<ResourceItem>();
            foreach (string act in acts)
            {
                selected.Add(SelectActions.GetActionInfo(act));
            }
            dialog.m_actions = selected;
        }
        dialog.SetService(isAllow);

        // Cancelling leaves the statement and the child node unchanged.
        if (dialog.ShowDialog(m_policyEditorControl) != DialogResult.OK) return;

        if (m_statement.Action == null)
        {
            m_statement.Action = new List<string>();
        }
        if (m_statement.NotAction == null)
        {
            m_statement.NotAction = new List<string>();
        }
        // The dialog can switch between allow and "all except" modes. Both lists are cleared, so
        // only the list chosen by the new mode ends up with entries.
        isAllow = dialog.IsAllow();
        m_statement.Action.Clear();
        m_statement.NotAction.Clear();

        var actions = dialog.m_actions;
        if (actions != null && actions.Count > 0)
        {
            foreach (var action in actions)
            {
                if (isAllow)
                    m_statement.Action.Add(action.GetDisplayName());
                else
                    m_statement.NotAction.Add(action.GetDisplayName());
            }
        }

        // The child node is refreshed from the rebuilt list, and the label is then updated for a
        // possible mode change.
        actionsNode.SetActions(isAllow ? m_statement.Action : m_statement.NotAction);

        SetText();
    }
}
