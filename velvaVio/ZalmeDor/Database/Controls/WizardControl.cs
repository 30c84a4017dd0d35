using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalmeDor.Database.Controls
{
  /// <summary>
  /// Base page for wizard steps; the hosting wizard calls Save and Cancel, which subclasses
  /// override.
  /// </summary>
  public class WizardControl : System.Windows.Forms.UserControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // WizardControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(215)), ((System.Byte)(215)));
      this.Name = "WizardControl";
      this.ResumeLayout(false);

    }
    #endregion



    public WizardControl()
    {
      // This call is required by the Windows.Forms Form Designer.
      InitializeComponent();
    }

    /// <summary>
    /// Returning true lets the wizard continue; the base page holds nothing, so it always succeeds.
    /// </summary>
    public virtual bool Save()
    {
	  return true; 
    }
    public virtual bool Cancel()
    {
      return true; 
    }
  }
}
