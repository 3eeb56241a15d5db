/*
 * Edits a list of CNAMEs, one per text-box line. The Cnames getter splits the text on
 * Environment.NewLine and drops empty lines, so the lines "a", "" and "b" yield two entries. The
 * setter joins the array back with the same separator.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TorbeRo.Shared.Controls;

namespace TorbeRo.Explorer.Console.CloudFront
{
  [Obfuscation]
  public class CNameControl : UserControl
  {
    private IContainer components;
    private NoteControl noteCnames;
    protected TextBox txtCnames;
    protected Label lblCnames;

    public string[] Cnames
    {
      get
      {
        return txtCnames.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
      }
      set
      {
        txtCnames.Text = string.Join(Environment.NewLine, value);
      }
    }

    public CNameControl()
    {
      InitializeComponent();
    }

    private void txtCnames_KeyDown(object sender, KeyEventArgs e)
    {
      // Once the box holds ten or more lines, Enter is swallowed, so typing a new line stops
      // there.
      if (e.KeyCode == Keys.Return && txtCnames.Lines.Length > 9)
      {
        e.SuppressKeyPress = true;
      }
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
      ComponentResourceManager resources = new ComponentResourceManager(typeof(CNameControl));
      txtCnames = new TextBox();
      lblCnames = new Label();
      noteCnames = new NoteControl();
      SuspendLayout();
      // 
      // txtCnames
      // 
      txtCnames.AcceptsReturn = true;
      resources.ApplyResources(txtCnames, "txtCnames");
      txtCnames.Name = "txtCnames";
      txtCnames.KeyDown += new KeyEventHandler(txtCnames_KeyDown);
      // 
      // lblCnames
      // 
      resources.ApplyResources(lblCnames, "lblCnames");
      lblCnames.Name = "lblCnames";
      // 
      // noteCnames
      // 
      noteCnames.BackColor = Color.Transparent;
      resources.ApplyResources(noteCnames, "noteCnames");
      noteCnames.Name = "noteCnames";
      noteCnames.TabStop = false;
      // 
      // CNameControl
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      Controls.Add(txtCnames);
      Controls.Add(noteCnames);
      Controls.Add(lblCnames);
      Name = "CNameControl";
      resources.ApplyResources(this, "$this");
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
