using System.Windows.Forms;

namespace TorbeRo.Shared.Controls
{
    public class TextBoxReadOnly : RichTextBox
    {
        public TextBoxReadOnly()
        {
            ReadOnly = true;
            DetectUrls = true;
        }

        public void AppendLink(string text)
        {
            AppendText(text);
        }
    }
}
