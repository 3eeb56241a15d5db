/*
 * Adapts the Glacier edit dialog for LeoNovus. The overrides supply the Leonovus cloud type, its
 * edit and add descriptions, and a new LeoNovusSettings object. The layout code hides controls
 * that this variant doesn't show.
 */
using System;
using System.ComponentModel;
using TorbeRo.Base;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Properties;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class LeoNovusEditForm : GlacierEditForm
    {
        private IContainer components = null;

        public LeoNovusEditForm()
        {
            InitializeComponent();
        }

        public override CloudType GetCloudType()
        {
            return CloudType.Leonovus;
        }

        protected override string GetDescription()
        {
            return Resources.strEditLeoNovusDescription;
        }

        protected override string GetNewDescription()
        {
            return Resources.strAddNewLeoNovusDescription;
        }

        protected override GlacierSettings CreateSettings()
        {
            return new LeoNovusSettings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the notice panel and the GovCloud checkbox and moves the bottom line up to y 301.
        /// The panel's y of 345 also lies below the 341-pixel client height.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            noticePanel.Location = new System.Drawing.Point(12, 345);
            noticePanel.Visible = false;
            GovCloudCheckBox.Visible = false;
            bottomLine.Location = new System.Drawing.Point(12, 301);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(349, 341);
            Name = "LeoNovusEditForm";
            Text = "LeoNovusEditForm";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
