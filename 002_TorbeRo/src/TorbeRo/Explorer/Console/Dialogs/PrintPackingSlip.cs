/*
 * Lets the user fill in packing-slip fields over a background image, then print or preview them.
 * Each toolbar handler builds a new PrintDocument wired to OnPrint. OnPrint draws the
 * packingslip_print image, writes each field's text into fixed rectangles given in that image's
 * pixel coordinates, using the bold font and black brush from the designer file, and scales the
 * result into the page margins. The constructor fills the date with today's short date, and
 * SetLeftFooter, SetRightFooter and SetNotes fill the order number, company and notes.
 */
using System;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Dialogs
{
    /// <summary>
    /// Dialog that is used to print packing slip.
    /// </summary>
    public partial class PrintPackingSlip : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrintPackingSlip"/> class.
        /// </summary>
        public PrintPackingSlip()
        {
            InitializeComponent();
            valDate.Text = DateTime.Now.ToShortDateString();
        }

        #region Private Methods 

		/// <summary>
		/// Draws one page per call. HasMorePages is never set, so each print job has a single page.
		/// </summary>
		private void OnPrint(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // A composite bitmap the same size as the template, so the text coordinates below
            // match the template's pixels.
            System.Drawing.Bitmap temp = new System.Drawing.Bitmap(Properties.Resources.packingslip_print.Width, 
                Properties.Resources.packingslip_print.Height, 
                System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(temp);
            graph.DrawImage(Properties.Resources.packingslip_print, 0, 0, 
                Properties.Resources.packingslip_print.Width, Properties.Resources.packingslip_print.Height);
            System.Drawing.StringFormat format = new System.Drawing.StringFormat();
            format.Alignment = System.Drawing.StringAlignment.Center;
            format.LineAlignment = System.Drawing.StringAlignment.Center;
            format.Trimming = System.Drawing.StringTrimming.None;

			// There are two columns, one at x 31 and 380 wide and one at x 416 and 742 wide,
			// across three rows at y 653, 833 and 1008, each 55 high. Each value is centered both
			// ways with no trimming.
			System.Drawing.RectangleF rect = new System.Drawing.RectangleF(31, 653, 380, 55);
            graph.DrawString(valDate.Text, font, brush, rect, format);
            rect = new System.Drawing.Rectangle(416, 653, 742, 55);
            graph.DrawString(valContName.Text, font, brush, rect, format);
            rect = new System.Drawing.Rectangle(31, 833, 380, 55);
            graph.DrawString(valTransId.Text, font, brush, rect, format);
            rect = new System.Drawing.Rectangle(416, 833, 742, 55);
            graph.DrawString(valShipTo.Text, font, brush, rect, format);
            rect = new System.Drawing.Rectangle(31, 1008, 380, 55);
            graph.DrawString(valOrderNo.Text, font, brush, rect, format);
            rect = new System.Drawing.Rectangle(416, 1008, 742, 55);
            graph.DrawString(valComp.Text, font, brush, rect, format);
        
            // Notes are near-aligned but still vertically centered in a 762 by 161 box at 367,
            // 379.
            format.Alignment = System.Drawing.StringAlignment.Near;
            rect = new System.Drawing.Rectangle(367, 379, 762, 161);
            graph.DrawString(lblNotes.Text, font, brush, rect, format);

			// The template is fitted to the margin's narrower side. With margins of 650 by 900 and
			// a 1200 by 1600 image, ar is 1200 / 650, about 1.846, so the image is drawn 650 by
			// about 866 at the margin origin. Otherwise the scale comes from the height and the
			// width is derived from it.
			int dx = e.MarginBounds.Width;
            int dy = e.MarginBounds.Height;
            float ar;
            System.Drawing.Rectangle rectPr = e.MarginBounds;
            if (dy > dx)
            {
                ar = (float)temp.Width / (float)dx;
                rectPr.Height = (int)(temp.Height / ar);
            }
            else
            {
                ar = (float)temp.Height / (float)dy;
                rectPr.Width = (int)(temp.Width / ar);
            }
            e.Graphics.DrawImage(temp, rectPr);
        
        }

        private void OnPrintClick(object sender, EventArgs e)
        {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(OnPrint);

            PrintDialog dlg = new PrintDialog();
            dlg.Document = pd;

            // The document prints only when the user confirms the print dialog.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                pd.Print();
            }
        }

        private void OnPreviewClick(object sender, EventArgs e)
        {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(OnPrint);

            PrintPreviewDialog dlg = new PrintPreviewDialog();
            dlg.ShowIcon = false;
            dlg.ShowInTaskbar = false;
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Document = pd;

            // The preview dialog calls OnPrint to render the page, so what it shows matches the
            // printed output.
            dlg.ShowDialog(this);
        }

		private void LinkLabelClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A failure to open the buy page is only logged, with the URL as the message, and
                // the user sees nothing.
                System.Diagnostics.Process.Start(Options.OptionsFactory.BuyPage);
            }
            catch (Exception ex)
            {
				ErrorLogger.Error(Options.OptionsFactory.BuyPage, ex);
            }
        }

		/// <summary>
		/// Null becomes an empty string here and in SetRightFooter. SetNotes passes the value
		/// through unchanged.
		/// </summary>
		public void SetLeftFooter(string value) { valOrderNo.Text = value ?? string.Empty; }
		public void SetRightFooter(string value) { valComp.Text = value ?? string.Empty; }
		public void SetNotes(string value) { lblNotes.Text = value; }
        #endregion Properties
    }
}
