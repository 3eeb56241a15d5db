using System.Linq;

namespace TorbeRo.Explorer.Console.PolicyEditor
{
    public class SelectActionsAdvanced : SelectActions
    {
        public SelectActionsAdvanced()
        {
            m_services.AddRange(s_services.Skip(1).Select(CreateService));
        }
    }
}
