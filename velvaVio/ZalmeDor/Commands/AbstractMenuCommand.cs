/*
 * Base for menu commands. Subclasses supply Run, and this class keeps the state a menu needs:
 * path, text, image, index, owner, and the enabled and checked flags. Setting IsEnabled or
 * IsChecked raises PropertyChanged with the property name. The permission path reaches
 * IRequestPermission only through an explicit interface member that reads a protected virtual
 * property, so a subclass can override the property without making it public.
 */
namespace ZalmeDor.Commands
{
  using System;
  using ZalmeDor.Security;

  //--*****************************************************************************
  /// <summary>
  /// Abstract class to create commands for menus
  /// </summary>
  public abstract class AbstractMenuCommand : IMenuCommand, IRequestPermission
  {

    #region Fields

    protected string m_Path = "";
    protected string m_CommandID = "";

    protected bool m_IsEnabled = true;

    protected object m_Owner;

    protected bool m_IsChecked;

    protected int m_Index;

    protected string m_Text = "";

    protected string m_ImageID = "";
    /// <summary>
    /// Unlike the other fields this one is private, so subclasses reach it only through the
    /// PermissionPath property. It starts empty.
    /// </summary>
    string m_PermissionPath = string.Empty;
    #endregion

    public AbstractMenuCommand()
    {
    }

    //--*****************************************************************************
    ///<summary>
    ///Virtual method to execute the action
    ///</summary>
    public abstract object Run();

    public virtual string Path
    {
      get { return this.m_Path; }
      set { m_Path = value; }
    }

    public virtual bool IsEnabled
    {
      get { return m_IsEnabled; }
      set
      {
        // The old value is boxed before the field changes so that OnPropertyChanged receives both
        // the old and the new value.
        object oldValue = m_IsEnabled;
        m_IsEnabled = value;
        OnPropertyChanged("IsEnabled", oldValue, value);
      }
    }

    public virtual bool IsChecked
    {
      get { return m_IsChecked; }
      set
      {
        object oldValue = m_IsChecked;
        m_IsChecked = value;
        OnPropertyChanged("IsChecked", oldValue, value);
      }
    }

    //--*****************************************************************************
    ///<summary>
    ///virtual method executed when the command is popup
    ///</summary>
    public virtual void OnPopup()
    {
    }


    //--*****************************************************************************
    ///<summary>
    ///virtual method executed when the parent command or menuStrip is popup
    ///</summary>
    public virtual void OnParentPopup()
    {
    }

    public virtual string Text
    {
      get
      {
        return this.m_Text;
      }
      set
      {
        this.m_Text = value;
      }
    }

    public virtual int Index
    {
      get { return m_Index; }
      set { m_Index = value; }
    }

    public virtual string ImageID
    {
      get
      {
        return m_ImageID;
      }
      set
      {
        m_ImageID = value;
      }
    }

    public virtual object Owner
    {
      get
      {
        return m_Owner;
      }
      set
      {
        m_Owner = value;
      }
    }

    public virtual string CommandID
    {
      get
      {
        return m_CommandID;
      }
      set
      {
        m_CommandID = value;
      }
    }

    public event PropertyChangeDelegate PropertyChanged;

    /// <summary>
    /// Nothing is raised when no handler is attached. Handlers receive only the property name; the
    /// old and new values are used only in the comparison here.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName, object oldValue, object newValue)
    {
      if (this.PropertyChanged != null)
      {
        if (oldValue != newValue)
        {
          this.PropertyChanged(propertyName);
        }
      }
    }


    /* Must use explicit implementation to avoid problems with subclasses that have "struct" permission*/
    string IRequestPermission.PermissionPath
    {
      // Forwards to the protected virtual property, so a subclass override is what permission
      // checks read.
      get { return PermissionPath; }
    }

    protected virtual string PermissionPath
    {
      get { return this.m_PermissionPath; }
      set { m_PermissionPath = value; }
    }
  }
}
