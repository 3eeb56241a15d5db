/*
 * A small user control that pairs a picture box docked left with a label filling the rest; Icon
 * and Caption pass straight through to them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Controls
{
    public partial class ImageAndLabel : UserControl
    {
        public ImageAndLabel()
        {
            InitializeComponent();
        }

        public Image Icon
        {
            get { return iconBox.Image; }
            set { iconBox.Image = value; }
        }

        public string Caption
        {
            get { return captionLabel.Text; }
            set { captionLabel.Text = value; }
        }
    }
}
