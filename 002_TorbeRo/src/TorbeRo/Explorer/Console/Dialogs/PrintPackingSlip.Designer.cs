namespace TorbeRo.Explorer.Console.Dialogs
{
    partial class PrintPackingSlip
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPackingSlip));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.previewButton = new System.Windows.Forms.ToolStripButton();
            this.panel = new System.Windows.Forms.Panel();
            this.lblNotes = new System.Windows.Forms.Label();
            this.linkLabelWeb = new System.Windows.Forms.LinkLabel();
            this.valContName = new System.Windows.Forms.TextBox();
            this.valOrderNo = new System.Windows.Forms.TextBox();
            this.valTransId = new System.Windows.Forms.TextBox();
            this.valShipTo = new System.Windows.Forms.TextBox();
            this.valComp = new System.Windows.Forms.TextBox();
            this.valDate = new System.Windows.Forms.TextBox();
            this.toolStrip.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printButton,
            this.previewButton});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // printButton
            // 
            this.printButton.Image = global::TorbeRo.Explorer.Console.Properties.Resources.print;
            resources.ApplyResources(this.printButton, "printButton");
            this.printButton.Name = "printButton";
            this.printButton.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // previewButton
            // 
            this.previewButton.Image = global::TorbeRo.Explorer.Console.Properties.Resources.search;
            resources.ApplyResources(this.previewButton, "previewButton");
            this.previewButton.Name = "previewButton";
            this.previewButton.Click += new System.EventHandler(this.OnPreviewClick);
            // 
            // panel
            // 
            this.panel.BackgroundImage = global::TorbeRo.Explorer.Console.Properties.Resources.packingslip_background;
            resources.ApplyResources(this.panel, "panel");
            this.panel.Controls.Add(this.lblNotes);
            this.panel.Controls.Add(this.linkLabelWeb);
            this.panel.Controls.Add(this.valTransId);
            this.panel.Controls.Add(this.valShipTo);
            this.panel.Controls.Add(this.valOrderNo);
            this.panel.Controls.Add(this.valComp);
            this.panel.Controls.Add(this.valDate);
            this.panel.Controls.Add(this.valContName);
            this.panel.Name = "panel";
            // 
            // lblNotes
            // 
            this.lblNotes.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.Name = "lblNotes";
            // 
            // linkLabelWeb
            // 
            resources.ApplyResources(this.linkLabelWeb, "linkLabelWeb");
            this.linkLabelWeb.BackColor = System.Drawing.Color.White;
            this.linkLabelWeb.Name = "linkLabelWeb";
            this.linkLabelWeb.TabStop = true;
            this.linkLabelWeb.UseCompatibleTextRendering = true;
            this.linkLabelWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelClick);
            // 
            // valContName
            // 
            this.valContName.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.valContName, "valContName");
            this.valContName.Name = "valContName";
            // 
            // valOrderNo
            // 
            this.valOrderNo.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.valOrderNo, "valOrderNo");
            this.valOrderNo.Name = "valOrderNo";
            // 
            // valTransId
            // 
            this.valTransId.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.valTransId, "valTransId");
            this.valTransId.Name = "valTransId";
            // 
            // valShipTo
            // 
            this.valShipTo.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.valShipTo, "valShipTo");
            this.valShipTo.Name = "valShipTo";
            // 
            // valComp
            // 
            this.valComp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.valComp, "valComp");
            this.valComp.Name = "valComp";
            // 
            // valDate
            // 
            this.valDate.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.valDate, "valDate");
            this.valDate.Name = "valDate";
            // 
            // PrintPackingSlip
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.toolStrip);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintPackingSlip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.TextBox valContName;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.TextBox valOrderNo;
        private System.Windows.Forms.TextBox valTransId;
        private System.Windows.Forms.TextBox valShipTo;
        private System.Windows.Forms.TextBox valComp;
        private System.Windows.Forms.TextBox valDate;
        private System.Windows.Forms.LinkLabel linkLabelWeb;
        private System.Windows.Forms.ToolStripButton previewButton;
        private System.Windows.Forms.Label lblNotes;
		    private readonly System.Drawing.Font font = new System.Drawing.Font(global::Localization.StringTable.CachedString50(), 16, System.Drawing.FontStyle.Bold);
        private readonly System.Drawing.Brush brush = System.Drawing.Brushes.Black;
    }
}
