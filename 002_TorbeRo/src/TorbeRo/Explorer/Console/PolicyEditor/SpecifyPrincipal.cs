using System.Collections.Generic;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.PolicyEditor
{
    public class SpecifyPrincipal : SpecifyResource
    {
        public SpecifyPrincipal()
        {
            Text = Resources.strPrincipal;
            DescriptionText = Resources.strPrincipal;
        }

        public void SetAccountEditor(List<string> accounts)
        {
            AddService(accounts);
        }
    }
}
