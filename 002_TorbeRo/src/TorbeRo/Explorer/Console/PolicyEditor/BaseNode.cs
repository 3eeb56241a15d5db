/*
 * Base for the policy editor's tree nodes. Each node carries a statement, the owning editor
 * control and do-nothing hooks for text, context menus, clicks and expand or collapse events,
 * which subclasses override. Expansion is allowed only through its own Expand, which raises a flag
 * that BeforeExpand checks.
 */
using System.Reflection;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.PolicyEditor
{
    [Obfuscation]
    public class BaseNode : TreeNode
    {
        protected PolicyStatement m_statement;
        protected TorbeRo.Explorer.Console.IAM.PolicyEditor m_policyEditorControl;
        protected bool m_allowExpand;
        public virtual PolicyStatement Statement
        {
            get => m_statement;

            set => m_statement = value;
        }

        public virtual TorbeRo.Explorer.Console.IAM.PolicyEditor PolicyEditorControl
        {
            get => m_policyEditorControl;

            set => m_policyEditorControl = value;
        }

        public new void Expand()
        {
            // The flag is reset right after, so BeforeExpand cancels any expansion it sees at any
            // other time.
            m_allowExpand = true;
            base.Expand();
            m_allowExpand = false;
        }

        protected virtual void SetText()
        {
        }

        public virtual void FillContextMenu(Control control, BaseNode selectedNode, ref ContextMenuStrip contextMenu)
        {
        }

        public virtual void BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            e.Cancel = !m_allowExpand;
        }

        public virtual void RemoveStatement()
        {
            // The request climbs from parent to parent until some subclass handles it. Every
            // parent must be a BaseNode, or the cast throws.
            if (Parent != null)
            {
                ((BaseNode)Parent).RemoveStatement();
            }
        }

        public virtual void AfterExpand(object sender, TreeViewEventArgs e)
        {
        }

        public virtual void AfterCollapse(object sender, TreeViewEventArgs e)
        {
        }

        public virtual void Click(object sender, TreeNodeMouseClickEventArgs e)
        {
        }
    }
}
