/*
 * Dialog that hosts one popup control filling its client area and closes with OK or Cancel. Two
 * ButtonControl objects are registered as AcceptButton and CancelButton, so the form's accept and
 * cancel keys close it without any visible button. The hosted control's AllowClose can veto any
 * close whose result is not Cancel. A lock-guarded polling routine reads the owner's AcceptKey and
 * CancelKey with GetAsyncKeyState while the form is active, then closes the form on its own
 * thread.
 */
namespace ZalmeDor.Controls.Popup
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Threading;
  using System.Reflection;
  using System.Runtime.InteropServices;

  public class FrmPopupForm : Form
  {
    internal class ButtonControl : IButtonControl
    {
      Form m_Form;
      private DialogResult m_DialogResult = DialogResult.No;

      public ButtonControl(Form frm, DialogResult dgResult)
      {
        this.m_Form = frm;
        this.m_DialogResult = dgResult;
      }

      #region IButtonControl

      public DialogResult DialogResult
      {
        get
        {
          return m_DialogResult;
        }
        set
        {
          m_DialogResult = value;
        }
      }

      public void NotifyDefault(bool value)
      {
      }

      /// <summary>
      /// Copies this object's result onto the form and closes it. Form calls this for its
      /// AcceptButton and CancelButton.
      /// </summary>
      public void PerformClick()
      {
        if (this.m_Form != null)
        {
          this.m_Form.DialogResult = DialogResult;
          this.m_Form.Close();
        }
      }
      #endregion
    }

    #region Fields

    private System.Threading.Timer m_KeyStateTimer;

    // Guards the key state polling.
    private object lockObject = new object();
    private ButtonControl btnAccept;
    private ButtonControl btnCancel;
    private IPopupControl m_iPopupControl;
    private IPopupForm m_PopupForm;

    ///<summary>
    ///Whether this form is the active form. When it is not,
    ///KeyStateTimerEntry exits immediately without invoking
    ///the accept or cancel handlers.
    ///</summary>
    private bool ActivForm;

    private System.ComponentModel.IContainer components;

    #endregion

    #region Methods

    /// <summary>
    /// Imports GetAsyncKeyState from user32.dll, which checks the
    /// keyboard state for a given key at poll time.
    /// </summary>
    /// <returns>The key state flags for the given key.</returns> 
    [DllImport("user32.dll")]
    public static extern ushort GetAsyncKeyState(int vKey);


    public FrmPopupForm()
    {
      InitializeComponent();
      btnAccept = new ButtonControl(this, DialogResult.OK);
      btnCancel = new ButtonControl(this, DialogResult.Cancel);
      this.CancelButton = btnCancel;
      this.AcceptButton = btnAccept;
    }

    /// <summary>
    /// Keeps the owner so the key lookups can read its AcceptKey and CancelKey, then docks the
    /// owner's control to fill the form.
    /// </summary>
    public void AddPopupControl(IPopupForm popupForm)
    {
      m_PopupForm = popupForm;
      m_iPopupControl = popupForm.PopupControl;
      this.Controls.Add(m_iPopupControl.Control);
      m_iPopupControl.Control.Dock = DockStyle.Fill;
    }

    public void RemovePopupControl()
    {
      if (m_iPopupControl != null)
      {
        this.Controls.Remove(m_iPopupControl.Control);
        m_iPopupControl = null;
      }
      // Until AddPopupControl runs again, OnActivated and KeyStateTimerEntry have no owner to read
      // keys from.
      m_PopupForm = null;
    }


    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      base.OnFormClosing(e);

      // If the FormClosing handlers, such as the CPopupForm hook, have already cancelled the
      // close, it stays cancelled and AllowClose is not consulted.
      if (e.Cancel)
      {
        return;
      }

      // A Cancel result always closes. Any other result, OK included, needs AllowClose to agree,
      // and with no hosted control the close goes ahead.
      if (this.DialogResult != System.Windows.Forms.DialogResult.Cancel)
      {
        bool cancel = false;
        if (m_iPopupControl != null)
        {
          cancel = !m_iPopupControl.AllowClose();
        }

        if (cancel)
        {
          e.Cancel = true;
          return;
        }
      }
      StopTimer();
    }

    private void StartTimer()
    {
    }

    private void StopTimer()
    {
    }

    private void KeyStateTimerEntry(object obj)
    {
      lock (lockObject)
      {
        if (!ActivForm)
        {
          // Don't do anything obtrusive to the user if
          // the form is no longer active.
          return;
        }
        UInt16 MSB = 0x8001;
        UInt16 retval;

        try
        {
          retval = GetAsyncKeyState((int)this.m_PopupForm.CancelKey);
          // If MSB is set, the key was pressed after the previous
          // call to GetAsyncKeyState, so we check to see if 
          // the key was pressed after that last call.
          if ((retval & MSB) > 0)
          {
            // Invoke runs the close on the form's thread. Cancel is tested first, so when both
            // keys show as pressed only cancel is handled.
            this.Invoke(new MethodInvoker(this.OnCancelKey));
          }
          else
          {
            retval = GetAsyncKeyState((int)this.m_PopupForm.AcceptKey);
            if ((retval & MSB) > 0)
            {
              this.Invoke(new MethodInvoker(this.OnAcceptKey));
            }
          }
        }
        catch (Exception ex)
        {
          throw ex;
        }
      }
    }

    public void OnAcceptKey()
    {
      //-- Acepta los datos --

      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    public void OnCancelKey()
    {
      //-- Cancela los datos --
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    #region Window Overrides

    protected override void OnActivated(EventArgs e)
    {
      // The results are discarded. Reading each key once on activation clears its state since the
      // last call, so a press made before activation is not taken later as accept or cancel.
      GetAsyncKeyState((int)m_PopupForm.AcceptKey);
      GetAsyncKeyState((int)m_PopupForm.CancelKey);
      StartTimer();
      this.ActivForm = true;
      base.OnActivated(e);
    }

    protected override void OnDeactivate(EventArgs e)
    {
      StopTimer();
      // Clearing the flag under no lock means a poll already inside the lock still finishes its
      // check.
      this.ActivForm = false;
      base.OnDeactivate(e);
    }

    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Manual start position lets the Location that CPopupForm.PrepareForm sets take effect.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // FrmPopupForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(460, 311);
      this.ControlBox = false;
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "FrmPopupForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.ResumeLayout(false);
    }

    #endregion
  }
}
