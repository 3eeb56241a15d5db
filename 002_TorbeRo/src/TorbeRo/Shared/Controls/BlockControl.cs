using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorbeRo.Shared.Controls
{
    public class BlockControl : Label
    {
        [Localizable(true)]
        public ContentAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }
    }
}
