using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorbeRo.Shared.Controls
{
    public class WarningPrompt : UserControl
    {
        private readonly PictureBox m_picture;
        private readonly Label m_label;

        public WarningPrompt()
        {
            m_picture = new PictureBox { Dock = DockStyle.Left, Width = 44, SizeMode = PictureBoxSizeMode.CenterImage };
            m_label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(m_label);
            Controls.Add(m_picture);
        }

        public Image Image
        {
            get { return m_picture.Image; }
            set { m_picture.Image = value; }
        }

        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return m_label.Text; }
            set { m_label.Text = value; }
        }
    }
}
