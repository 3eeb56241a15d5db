using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Base.HttpUtil;

namespace TorbeRo.Explorer.Console.Controls
{
    public class KeepHeadersOptions : UserControl
    {
        private IContainer components;
        private GroupBox gbKeepHeaders;
        private RadioButton rbKeepUserDefined;
        private RadioButton rbKeepAny;
        private RadioButton rbReplace;

        public KeepHeadersOptions()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public KeepHeadersType Value
        {
            get
            {
                if (rbKeepAny.Checked)
                    return KeepHeadersType.Any;

                return rbReplace.Checked ? KeepHeadersType.None : KeepHeadersType.kHeaderUserDefined;
            }
            set
            {
                rbKeepAny.Checked = value == KeepHeadersType.Any;
                rbReplace.Checked = value == KeepHeadersType.None;
                rbKeepUserDefined.Checked = value == KeepHeadersType.kHeaderUserDefined;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KeepHeadersOptions));
            this.gbKeepHeaders = new System.Windows.Forms.GroupBox();
            this.rbKeepUserDefined = new System.Windows.Forms.RadioButton();
            this.rbKeepAny = new System.Windows.Forms.RadioButton();
            this.rbReplace = new System.Windows.Forms.RadioButton();
            this.gbKeepHeaders.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbKeepHeaders
            // 
            resources.ApplyResources(this.gbKeepHeaders, "gbKeepHeaders");
            this.gbKeepHeaders.Controls.Add(this.rbKeepUserDefined);
            this.gbKeepHeaders.Controls.Add(this.rbKeepAny);
            this.gbKeepHeaders.Controls.Add(this.rbReplace);
            this.gbKeepHeaders.Name = "gbKeepHeaders";
            this.gbKeepHeaders.TabStop = false;
            // 
            // rbKeepUserDefined
            // 
            resources.ApplyResources(this.rbKeepUserDefined, "rbKeepUserDefined");
            this.rbKeepUserDefined.Checked = true;
            this.rbKeepUserDefined.Name = "rbKeepUserDefined";
            this.rbKeepUserDefined.TabStop = true;
            this.rbKeepUserDefined.UseVisualStyleBackColor = true;
            // 
            // rbKeepAny
            // 
            resources.ApplyResources(this.rbKeepAny, "rbKeepAny");
            this.rbKeepAny.Name = "rbKeepAny";
            this.rbKeepAny.UseVisualStyleBackColor = true;
            // 
            // rbReplace
            // 
            resources.ApplyResources(this.rbReplace, "rbReplace");
            this.rbReplace.Name = "rbReplace";
            this.rbReplace.UseVisualStyleBackColor = true;
            // 
            // KeepHeadersOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbKeepHeaders);
            this.Name = "KeepHeadersOptions";
            this.gbKeepHeaders.ResumeLayout(false);
            this.gbKeepHeaders.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
