/*
 * Shows a list of action names as one tree node. The text joins the display form of each action,
 * or shows a prompt when none are set. Clicking hands editing to the parent ActionsNode.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.PolicyEditor;
using Localization;

public class ActionNode : BaseNode
{
    private List<string> actions;

    public List<string> GetActions()
    {
        return actions;
    }

    public void SetActions(List<string> value)
    {
        actions = value;
        ImageIndex = 6;
        SelectedImageIndex = 6;
        SetText();
    }

    protected override void SetText()
    {
        if ((actions == null) || (actions.Count < 1))
        {
            Text = TorbeRo.Explorer.Console.Properties.Resources.strSelectAction;
            return;
        }

        Text = string.Empty;
        foreach (var action in actions)
        {
            // Each name is looked up through SelectActions, and the shared separator string is
            // appended after it.
            Text = Text + SelectActions.GetByName(action).GetAction() + StringTable.CachedString185();
        }

        // Outer whitespace is stripped first, then any trailing commas, so the separator after the
        // last action does not end the label.
        Text = Text.Trim().TrimEnd(',');
    }

    public override void Click(object sender, TreeNodeMouseClickEventArgs e)
    {
        ((ActionsNode)Parent).EditActions();
    }
}
