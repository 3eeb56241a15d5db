/*
 * Defines the child nodes of a statement. PrincipalNode and ResourceNode label themselves with a
 * prefix plus their comma-joined entries, or with a prompt when they have none. When clicked, each
 * opens an editor dialog and rewrites the statement's lists from the dialog's result.
 * ConditionNode shows one ConditionEntry from a ConditionBlock, which in turn sits inside a
 * ConditionBlock2. SetBlockContainer and SetConditionGroup must be called before SetCondition,
 * because SetCondition reads the group's operator name. Removing a group's last entry also removes
 * the group from its container.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.PolicyEditor;
using Localization;

public class PrincipalNode : BaseNode
{
    public override PolicyStatement Statement
    {
        get => base.Statement;
        set
        {
            base.Statement = value;
            ImageIndex = 4;
            SelectedImageIndex = 4;
            SetText();
        }
    }

    /// <summary>
    /// SetText also creates a missing Principal and missing lists, so after Statement is assigned
    /// both lists are non-null for Click. For example, Identifiers ["a"] with no account ARNs gives
    /// strTo + "a" + separator, which is then trimmed.
    /// </summary>
    protected override void SetText()
    {
        Text = TorbeRo.Explorer.Console.Properties.Resources.strTo;
        if (m_statement.Principal == null)
        {
            m_statement.Principal = new PrincipalSet();
        }
        if (m_statement.Principal.Identifiers == null)
        {
            m_statement.Principal.Identifiers = new List<string>();
        }
        if (m_statement.Principal.AccountArns == null)
        {
            m_statement.Principal.AccountArns = new List<string>();
        }

        if (m_statement.Principal.Identifiers.Count < 1 && m_statement.Principal.AccountArns.Count < 1)
        {
            Text += TorbeRo.Explorer.Console.Properties.Resources.strSelectPrincipal;
            return;
        }

        foreach (string account in m_statement.Principal.Identifiers)
        {
            Text += account + StringTable.CachedString185();
        }

        foreach (string account in m_statement.Principal.AccountArns)
        {
            Text += account + StringTable.CachedString185();
        }

        // Strips the surrounding whitespace and the trailing commas left after the last appended
        // entry.
        Text = Text.Trim().TrimEnd(',');
    }

    public override void Click(object s, TreeNodeMouseClickEventArgs args)
    {
        var editor = new SpecifyPrincipal();
        // Both lists are copied into one new list, so the dialog's edits reach the statement only
        // after OK.
        List<string> allPrincipal = new List<string>(m_statement.Principal.Identifiers);
        allPrincipal.AddRange(m_statement.Principal.AccountArns);
        editor.list = allPrincipal;
        editor.SetAccountEditor(m_policyEditorControl.GetAccounts());
        if (editor.ShowDialog(m_policyEditorControl)!= DialogResult.OK)return;

        if (m_statement.Principal == null)
        {
            m_statement.Principal = new PrincipalSet();
        }
        if (m_statement.Principal.Identifiers == null)
        {
            m_statement.Principal.Identifiers = new List<string>();
        }
        if (m_statement.Principal.AccountArns == null)
        {
            m_statement.Principal.AccountArns = new List<string>();
        }
        m_statement.Principal.Identifiers.Clear();
        m_statement.Principal.AccountArns.Clear();

        allPrincipal = editor.list;
        if (allPrincipal.Count >= 1)
        {
            foreach (string arn in allPrincipal)
            {
                // Each entry is trimmed before classification. Values that IsAccountArn accepts go
                // to AccountArns, and all others go to Identifiers.
                string account = arn?.Trim();
                if (ArnValidator.IsAccountArn(account))
                {
                    m_statement.Principal.AccountArns.Add(account);
                }
                else
                {
                    m_statement.Principal.Identifiers.Add(account);
                }
            }
        }
        SetText();
    }
}

public class ResourceNode : BaseNode
{
    public override PolicyStatement Statement
    {
        get => base.Statement;
        set
        {
            base.Statement = value;
            ImageIndex = 5;
            SelectedImageIndex = 5;
            SetText();
        }
    }

    /// <summary>
    /// Works like PrincipalNode.SetText: a missing Resource list is created, and an empty list
    /// shows a selection prompt instead of entries.
    /// </summary>
    protected override void SetText()
    {
        Text = TorbeRo.Explorer.Console.Properties.Resources.strIn;
        if (m_statement.Resource == null)
        {
            m_statement.Resource = new List<string>();
        }
        if (m_statement.Resource.Count < 1 )
        {
            Text += TorbeRo.Explorer.Console.Properties.Resources.strSelectResource;
            return;
        }

        foreach (string arn in m_statement.Resource)
        {
            Text += arn + StringTable.CachedString185();
        }

        Text = Text.Trim().TrimEnd(',');
    }

    public override void Click(object s, TreeNodeMouseClickEventArgs args)
    {
        var editor = new SpecifyResource();
        editor.AddService(m_policyEditorControl.GetServices());
        editor.S3Buckets = m_policyEditorControl.GetBuckets();
        if (m_statement.Resource.Count >= 1)
        {
            editor.list = m_statement.Resource;
        }

        if (editor.ShowDialog(m_policyEditorControl) != DialogResult.OK) return;

        if (m_statement.Resource == null)
        {
            m_statement.Resource = new List<string>();
        }
        // The statement's list is cleared and refilled in the dialog's order; an empty result
        // leaves no resources.
        m_statement.Resource.Clear();
        if (editor.list.Count > 0)
        {
            foreach (string resource in editor.list)
            {
                m_statement.Resource.Add(resource);
            }
        }
        SetText();
    }
}

public class ConditionNode : BaseNode, IDocumentHost
{
    /// <summary>
    /// The outer container whose Operators list holds the condition group; it is needed by
    /// RemoveCondition.
    /// </summary>
    private ConditionBlock2 m_condition;
    private ConditionBlock m_conditionOperators;
    private ConditionEntry m_conditionBlock;

    public void SetBlockContainer(ConditionBlock2 container)
    {
        m_condition = container;
    }

    public ConditionBlock GetConditionGroup()
    {
        return m_conditionOperators;
    }

    public void SetConditionGroup(ConditionBlock conditionGroup)
    {
        m_conditionOperators = conditionGroup;
    }

    public ConditionEntry GetCondition()
    {
        return m_conditionBlock;
    }

    /// <summary>
    /// Builds the children in a fixed order: dayNode first, then one ValueNode per value, then
    /// controlNode last. Values must be a List&lt;object&gt;, or the cast throws.
    /// </summary>
    public void SetCondition(ConditionEntry conditionBlock)
    {
        m_conditionBlock = conditionBlock;

        Nodes.Add(dayNode);
        foreach (var con in (List<object>)m_conditionBlock.Values)
        {
            var node = new ValueNode();
            Nodes.Add(node);
            node.SetValueInfo(EditCondition.GetCondition(m_conditionOperators.OperatorName));
            node.SetValue(con);
        }
        Nodes.Add(controlNode);

        SetText();
    }

    protected override void SetText()
    {
        // The first condition under its parent gets the CachedString161 prefix, and later ones get
        // the AndText prefix, each followed by the entry's pattern.
        Text = (Index > 0 ? StringTable.AndText() : StringTable.CachedString161()) + m_conditionBlock.Pattern;
    }

    /// <summary>
    /// The new value is inserted just before controlNode, so that node stays last. The converted
    /// value from GetValue is appended to Values, keeping the tree and the list in the same order.
    /// </summary>
    public ValueNode AddValue(object con)
    {
        var node = new ValueNode();
        Nodes.Insert(controlNode.Index, node);
        node.SetValueInfo(EditCondition.GetCondition(m_conditionOperators.OperatorName));            
        node.SetValueFromInput(con);
        ((List<object>)m_conditionBlock.Values).Add(node.GetValue());            
        return node;
    }

    public void RemoveCondition()
    {
        m_conditionOperators.Entries.Remove(m_conditionBlock);
        // For example, removing the only entry of a group leaves Entries empty, so the whole group
        // is dropped from the container.
        if (m_conditionOperators.Entries.Count == 0)
        {
            m_condition.Operators.Remove(m_conditionOperators);
        }
        Remove();
    }

    public override void AfterExpand(object s, TreeViewEventArgs e)
    {
        ImageIndex = 23;
        SelectedImageIndex = 23;
    }

    public override void AfterCollapse(object s, TreeViewEventArgs args)
    {
        ImageIndex = 3;
        SelectedImageIndex = 3;
    }

    /// <summary>
    /// Clicks are forwarded to the parent, which must be a BaseNode for the cast to succeed.
    /// </summary>
    public override void Click(object s, TreeNodeMouseClickEventArgs args)
    {
        if (Parent == null) return;

        ((BaseNode)Parent).Click(s, args);
    }

    /// <summary>
    /// Looks up the condition key for this entry's pattern, while GetState looks up the operator's
    /// info by the group's name.
    /// </summary>
    public ConditionKey GetSession()
    {
        return EditCondition.GetConditionKey(m_conditionBlock.Pattern);
    }

    public ConditionInfo GetState()
    {
        return EditCondition.GetCondition(m_conditionOperators.OperatorName);
    }

    public object GetTag()
    {
        return null;
    }

    /// <summary>
    /// dayNode and controlNode are the fixed first and last children that enclose the value nodes.
    /// </summary>
    private readonly BaseNode dayNode = new BaseNode { Text = StringTable.CachedString161(), ImageIndex = 1, SelectedImageIndex = 1 };
    private readonly BaseNode controlNode = new BaseNode { Text = StringTable.CachedString161(), ImageIndex = 2, SelectedImageIndex = 2 };
}
