/*
 * Component that attaches a modal popup to a parent control. The popup opens when Show is called,
 * or when a parent that is not read-only receives exactly AutoShowKey. Opening raises Popup, which
 * may cancel. It then builds the FrmPopupForm once and reuses it, places the form under the
 * parent, initializes the popup control and shows the form as a dialog. An OK result raises Accept
 * with the control's Item; any other result raises Cancel. An attempt to close raises Closing, and
 * an uncancelled close returns focus to the parent.
 */
namespace ZalmeDor.Controls.Popup
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
  using ZalmeDor.Log;
  using System.Drawing;
  using System.Reflection;

  public abstract class CPopupForm : Component, IPopupForm
  {
    #region Fields

    protected Control m_ParentControl;
    protected bool m_AutoShow;
    protected Keys m_AutoShowKey;
    protected Size m_FormSize;
    protected Keys m_AcceptKey;
    protected Keys m_CancelKey;
    protected FrmPopupForm m_PopupForm;
    protected IPopupControl m_PopupControl;

    #endregion

    public CPopupForm()
    {
      this.m_ParentControl = null;
      this.m_PopupControl = null;
      // This size is copied onto the form in every PrepareForm, so a later change takes effect the
      // next time the popup is shown.
      this.m_FormSize = new Size(300, 300);
      this.m_CancelKey = Keys.Escape;
      // OnParentKeyDown requires e.KeyData to equal this whole combined value exactly; a key that
      // matches only one of the flags does not trigger the popup.
      this.m_AutoShowKey = Keys.MButton |
                           Keys.RButton |
                           Keys.LButton |
                           Keys.ShiftKey |
                           Keys.Space |
                           Keys.Back |
                           Keys.F17 |
                           Keys.Control;
      this.m_AutoShow = true;
      this.m_AcceptKey = Keys.Return;
    }

    #region Events

    public event PopupFormEventHandler Cancel;
    public event PopupFormEventHandler Accept;
    public event CancelEventHandler Popup;
    public event CancelEventHandler Closing;

    #endregion

    #region IPopupForm Members

    #region Properties

    public Control ParentControl
    {
      get { return this.m_ParentControl; }
      set
      {
        // The setter only delegates. Moving the key handler from the old parent to the new one
        // happens in OnParentControlChanging.
        this.OnParentControlChanging(value);
      }
    }

    public void Show()
    {
      try
      {
        this.ShowForm();
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    public bool AutoShow
    {
      get
      {
        return this.m_AutoShow;
      }
      set
      {
        this.m_AutoShow = value;
      }
    }

    public System.Windows.Forms.Keys AutoShowKey
    {
      get
      {
        return this.m_AutoShowKey;
      }
      set
      {
        this.m_AutoShowKey = value;
      }
    }

    public System.Drawing.Size FormSize
    {
      get
      {
        return this.m_FormSize;
      }
      set
      {
        this.m_FormSize = value;
      }
    }

    public System.Windows.Forms.Keys AcceptKey
    {
      get
      {
        return this.m_AcceptKey;
      }
      set
      {
        this.m_AcceptKey = value;
      }
    }

    public System.Windows.Forms.Keys CancelKey
    {
      get
      {
        return this.m_CancelKey;
      }
      set
      {
        this.m_CancelKey = value;
      }
    }

    public IPopupControl PopupControl
    {
      get { return this.m_PopupControl; }
      set
      {
        OnPopupControlChanging(value);
      } 
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// If the form already exists, the old control is removed from it and the new one is added at
    /// once. The field must be assigned before AddPopupControl, because that method reads
    /// PopupControl back through this object.
    /// </summary>
    protected virtual void OnPopupControlChanging(IPopupControl newPopupControl)
    {
      if (this.m_PopupForm != null)
      {
        m_PopupForm.RemovePopupControl();
        m_PopupControl = null;
      }
      m_PopupControl = newPopupControl;

      if (m_PopupForm != null)
      {
        m_PopupForm.AddPopupControl(this);
      }

    }

    protected virtual void OnParentControlChanging(Control newParent)
    {
      if (this.m_ParentControl != null)
      {
        // Unhooking the old parent keeps at most one parent hooked. Setting the same parent again
        // removes the handler and then re-adds it, so it is not attached twice.
        this.m_ParentControl.KeyDown -= new KeyEventHandler(m_ParentControl_KeyDown);
        this.m_ParentControl = null;
      }
      m_ParentControl = newParent;
      if (this.m_ParentControl != null)
      {
        this.m_ParentControl.KeyDown += new KeyEventHandler(m_ParentControl_KeyDown);
      }

    }

    protected void m_ParentControl_KeyDown(object sender, KeyEventArgs e)
    {
      bool isReadOnly = false;
      // ReadOnly is looked up by reflection, so any control type can be the parent. A control with
      // no ReadOnly property counts as editable.
      PropertyInfo pInfo = sender.GetType().GetProperty("ReadOnly");
      if (pInfo != null)
      {
        isReadOnly = (bool)pInfo.GetValue(sender, null);
      }

      if (!isReadOnly)
      {
        this.OnParentKeyDown(sender, e);
      }
    }

    protected virtual bool OnParentKeyDown(object sender, KeyEventArgs e)
    {
      bool keyHandled = false;
      try
      {
        // This is an exact match on the full key data, and it also needs AutoShow to be on.
        if (e.KeyData == this.m_AutoShowKey &&
            this.m_AutoShow == true)
        {
          keyHandled = true;
          Show();
        }
      }
      catch (Exception ex)
      {
        // An exception from Show goes to a message box instead of escaping the key event;
        // keyHandled is already true by then.
        MessageBox.Show(ex.ToString());
      }

      return keyHandled;
    }

    protected virtual void ShowForm()
    {
      try
      {
        // A cancelled Popup event stops here, before the control is initialized. Initialize runs
        // on every show.
        if (!this.PrepareForm())
        {
          return;
        }

        this.m_PopupControl.Initialize();
        this.ShowFormDialog();
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    protected bool PrepareForm()
    {
      // Launch Popup Event
      CancelEventArgs popupArgs = new CancelEventArgs(false);
      this.OnPopup(popupArgs);

      if (popupArgs.Cancel)
      {
        return false;
      }

      // The form, its FormClosing hook and its hosted control are set up only the first time.
      // After that, control swaps go through OnPopupControlChanging.
      if (this.m_PopupForm == null)
      {
        this.m_PopupForm = new FrmPopupForm();
        this.m_PopupForm.FormClosing += new FormClosingEventHandler(m_PopupForm_FormClosing);
        this.m_PopupForm.Size = new Size(m_FormSize.Width, m_FormSize.Height);
        this.m_PopupForm.AddPopupControl(this);
      }

      // Place the form on the correct place
      Point popupFormLocation = new Point(0,0); // Location by default
      if (this.m_ParentControl != null)
      {// Derive the location from the parentControl
        // The parent's Location is mapped as if it were its own client point, then Left and Top
        // are taken off again. This leaves the parent's client origin on screen. For example,
        // Location (12,40) with the origin at (300,150) gives (312,190), then (300,150). The
        // parent's Height then puts the form below the box instead of over it.
        popupFormLocation = m_ParentControl.PointToScreen(m_ParentControl.Location);
        popupFormLocation.X -= m_ParentControl.Left;
        popupFormLocation.Y -= m_ParentControl.Top;
        popupFormLocation.Y += m_ParentControl.Height;
      }

      this.m_PopupForm.Location = popupFormLocation;
      this.m_PopupForm.Size = new Size(m_FormSize.Width, m_FormSize.Height);
      return true;
    }


    protected virtual void ShowFormDialog()
    {
      // ShowDialog blocks until the form closes. The result comes from the form's accept or cancel
      // handling.
      if (this.m_PopupForm.ShowDialog() == DialogResult.OK)
      {
        // Ejecutamos el evento de aceptar
        PopupFormEventArgs e = null;
        if (m_PopupControl != null)
        {
          // Item is read after the dialog has closed, so it holds the control's state at close
          // time.
          e = new PopupFormEventArgs(PopupFormStatus.Accept, m_PopupControl.Item);
        }
        else
        {
          e = new PopupFormEventArgs(PopupFormStatus.Accept, null);
        }
        this.OnAccept(e);
      }
      else
      {
        this.OnCancel(new PopupFormEventArgs());
      }
    }

    private void m_PopupForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        CancelEventArgs cancelEvent = new CancelEventArgs();
        this.OnClosing(cancelEvent);
        // Copying Cancel back lets a Closing handler keep the form open.
        e.Cancel = cancelEvent.Cancel;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.ToString());
      }
    }

    #endregion Private Methods

    #region OnEvent Methods

    protected virtual void OnCancel(PopupFormEventArgs e)
    {
      if (Cancel != null)
      {
        Cancel(this, e);
      }
    }

    protected virtual void OnAccept(PopupFormEventArgs e)
    {
      if (Accept != null)
      {
        Accept(this, e);
      }
    }

    protected virtual void OnPopup(CancelEventArgs e)
    {
      if (Popup != null)
      {
        Popup(this, e);
      }
    }

    protected virtual void OnClosing(CancelEventArgs e)
    {
      if (this.Closing != null)
      {
        this.Closing(this, e);
      }

      // Focus returns to the parent only when no Closing handler cancelled the close.
      if (!e.Cancel && this.m_ParentControl != null)
      {
        this.m_ParentControl.Focus();
      }
    }

    #endregion

    #endregion
  }
}
