using System.Collections.Generic;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class ACLOptions : BaseOptions
    {
        private List<CloudItem> m_items;

        public bool IsOptions { get; set; }

        public void InitControls(List<CloudItem> items)
        {
            m_items = items;
        }
    }
}
