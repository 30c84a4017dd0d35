/*
 * Base for menu entries that build their child commands at run time. It holds the same display and
 * state fields as a menu command and leaves Run abstract. Setting IsEnabled or IsChecked raises
 * PropertyChanged by name. BuildSubmenu yields no items unless a subclass overrides it.
 */
namespace ZalmeDor.Commands
{
  using System;

  //--*****************************************************************************
  /// <summary>
  /// Abstract class for build dynamic commands for menu
  /// </summary>
  public abstract class AbstractSubmenuBuilder : ISubmenuBuilder
  {
    #region Fields

    protected string m_Path = "";

    protected string m_Text = "";
    protected string m_CommandID = "";

    protected bool m_IsEnabled = true;

    protected object m_Owner;

    protected bool m_IsChecked;

    protected int m_Index;

    protected string m_ImageID = "";

    #endregion

    public AbstractSubmenuBuilder()
    {
    }

    //--*****************************************************************************
    ///<summary>
    ///Virtual method to execute the action
    ///</summary>
    public abstract object Run();

    /// <summary>
    /// Unlike AbstractMenuCommand, these properties are not virtual, so subclasses cannot change
    /// how they get or set values.
    /// </summary>
    public string Text
    {
      get
      {
        return m_Text;
      }
      set
      {
        m_Text = value;
      }
    }

    public string Path
    {
      get { return this.m_Path; }
      set { m_Path = value; }
    }

    public bool IsEnabled
    {
      get { return m_IsEnabled; }
      set
      {
        // The old value is boxed before assignment so both values can be passed to
        // OnPropertyChanged.
        object oldValue = m_IsEnabled;
        m_IsEnabled = value;
        OnPropertyChanged("IsEnabled", oldValue, value);

      }
    }

    public bool IsChecked
    {
      get
      {
        return m_IsChecked;
      }
      set
      {
        object oldValue = m_IsChecked;
        m_IsChecked = value;
        OnPropertyChanged("IsChecked", oldValue, value);
      }
    }


    public int Index
    {
      get
      {
        return m_Index;
      }
      set
      {
        m_Index = value;
      }
    }

    public string ImageID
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

    public virtual void OnPopup()
    {
    }


    public virtual void OnParentPopup()
    {
    }

    public object Owner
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

    public string CommandID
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

    /// <summary>
    /// The default returns null rather than an empty array.
    /// </summary>
    public virtual IMenuCommand[] BuildSubmenu(object owner)
    {
      return null;
    }

    public event PropertyChangeDelegate PropertyChanged;

    /// <summary>
    /// Fires only when a handler is attached, and it passes only the property name. The old and new
    /// values serve just for the comparison.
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
  }
}
