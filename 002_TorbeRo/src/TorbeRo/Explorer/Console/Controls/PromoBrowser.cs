using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Controls
{
	public class PromoBrowser : WebBrowser
	{
	}
}
