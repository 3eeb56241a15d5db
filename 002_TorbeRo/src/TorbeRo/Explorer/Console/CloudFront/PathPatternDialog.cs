/*
 * Wraps PathPatternControl in a dialog. The caller sets RootFolder and OriginsTable before showing
 * it, and Load passes the root folder to Init. OK is enabled or disabled from the control's
 * IsValid on each Changed event, and the result is read back through CacheBehavior.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.CloudFront
{
  [Obfuscation]
  public class PathPatternDialog : BaseDialog
  {
    private FolderItem m_rootFolder;
    private IContainer components;
    private PathPatternControl pathPatternControl;

    public FolderItem RootFolder
    {
      set { m_rootFolder = value; }
    }

    public DataTable OriginsTable
    {
      set { pathPatternControl.OriginsTable = value; }
    }

    public CacheBehavior CacheBehavior
    {
      get { return pathPatternControl.CacheBehavior; }
    }

    public PathPatternDialog()
    {
      InitializeComponent();
    }

    private void PathPattern_Load(object sender, EventArgs e)
    {
      // A null folder makes Init use the generic identity comment.
      pathPatternControl.Init(m_rootFolder, null);
    }

    private void pathPatternControl_Changed(object sender, EventArgs e)
    {
      btnOK.Enabled = pathPatternControl.IsValid;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(PathPatternDialog));
      pathPatternControl = new PathPatternControl();
      SuspendLayout();
      // 
      // btnCancel
      // 
      resources.ApplyResources(btnCancel, "btnCancel");
      // 
      // btnOK
      // 
      resources.ApplyResources(btnOK, "btnOK");
      // 
      // bottomLine
      // 
      resources.ApplyResources(bottomLine, "bottomLine");
      // 
      // pathPatternControl
      // 
      pathPatternControl.HidePathPattern = false;
      resources.ApplyResources(pathPatternControl, "pathPatternControl");
      pathPatternControl.Name = "pathPatternControl";
      pathPatternControl.Changed += new EventHandler(pathPatternControl_Changed);
      // 
      // PathPatternDialog
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(pathPatternControl);
      Name = "PathPatternDialog";
      Load += new EventHandler(PathPattern_Load);
      Controls.SetChildIndex(pathPatternControl, 0);
      ResumeLayout(false);
    }
  }
}
