/*
 * Base tree node for the IAM explorer that holds the AccessManager and fills its child nodes
 * lazily, the first time the node is about to expand.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.IAM
{
    public class BaseNode : TreeNode
    {
        protected AccessManager m_accessManager;
        /// <summary>
        /// FillNodes sets this flag, so HandleBeforeExpand fills the children only once; an
        /// override of FillNodes must call the base or set the flag itself.
        /// </summary>
        protected bool m_isNodesFilled;

        public bool IsNodesFilled
        {
            get { return m_isNodesFilled; }
            set { m_isNodesFilled = value; }
        }

        /// <summary>
        /// By default this returns a new empty list on every read and ignores writes.
        /// </summary>
        public virtual List<PolicyItem> Policies
        {
            get { return new List<PolicyItem>(); }
            set { }
        }

        public BaseNode(string text, AccessManager accessManager) : base(text)
        {
            m_accessManager = accessManager;
        }

        public virtual void FillContextMenu(Control control, BaseNode node, ref ContextMenuStrip menu)
        {
        }

        public virtual void HandleBeforeExpand(TreeViewCancelEventArgs e)
        {
            if (!m_isNodesFilled)
            {
                FillNodes();
            }
        }

        public virtual void Edit()
        {
        }

        public virtual void Delete()
        {
        }

        public virtual void RemovePolicy(PolicyItem policy)
        {
        }

        protected virtual void FillNodes()
        {
            m_isNodesFilled = true;
        }
    }
}
