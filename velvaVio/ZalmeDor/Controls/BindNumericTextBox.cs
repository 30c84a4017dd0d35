/*
 * Numeric text box bound to data through a CBindingControl tied to its Text property. It starts
 * read-only. Pressing Escape cancels the binding's pending edit, and the binding helper is
 * disposed along with the control.
 */
namespace ZalmeDor.Controls
{
  using System.ComponentModel;
  using System.Windows.Forms;

  public class BindNumericTextBox : oXNumericTextBox, ISupportBinding
  {
    #region Fields

    private System.ComponentModel.IContainer components;
    private CBindingControl m_iBindingControl;

    #endregion Fields

    #region Methods

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.m_iBindingControl != null)
      {
        this.m_iBindingControl.Dispose();
        // The field is cleared so that a later Escape press finds no helper and skips the cancel.
        this.m_iBindingControl = null;
      }
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    public BindNumericTextBox()
      : base()
    {
      this.InitializeComponent();
      this.ReadOnly = true;
      this.m_iBindingControl = new CBindingControl(this, "Text");
    }

    protected override void OnEscapeKey()
    {
      base.OnEscapeKey();
      // The helper can be null after Dispose or after being set to null through the property, and
      // its EditNavigate can be null too, so both are checked. The base Escape handling runs first
      // either way.
      if (this.m_iBindingControl != null &&
          this.m_iBindingControl.EditNavigate != null)
      {
        this.m_iBindingControl.EditNavigate.CancelEdit();
      }
    }

    #endregion Methods

    #region Properties

    [
    Browsable(true),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
    ]
    public CBindingControl iBindingControl
    {
      get { return this.m_iBindingControl; }
      set { this.m_iBindingControl = value; }
    }

    #endregion Properties
  }
}
