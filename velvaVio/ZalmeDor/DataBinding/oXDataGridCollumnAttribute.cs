/*
 * Attribute that can be placed on a property several times to describe a grid column. It carries
 * header text, order, visibility, sort mode, width, format, sub-property, the column and comparer
 * type names, and constructor arguments for the column type. Instances sort by Index. PropertyName
 * and PropertyType are internal, so only code in the same assembly can set them.
 */
namespace ZalmeDor.DataBinding
{
  using System;
  using ZalmeDor.Controls;
  using System.Windows.Forms;
  using System.ComponentModel;

  [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
  public class oXDataGridCollumnAttribute : Attribute, IComparable<oXDataGridCollumnAttribute>, IComparable
  {
    #region Fields

    protected int m_Index;
    protected string m_ColumnType;
    protected string m_ColumnComparerType;
    protected Type m_PropertyType;
    protected object[] m_ColumnTypeConstructorValues;

    protected bool m_ReadOnly;
    
    /// <summary>
    /// Defaults are: visible, automatic sorting, width 50, and empty header, format and
    /// sub-property. ColumnType, ColumnComparerType and the constructor values start null.
    /// </summary>
    protected string m_HeaderText = "";
    protected bool m_Visible = true;
    protected DataGridViewColumnSortMode m_SortMode = DataGridViewColumnSortMode.Automatic;
    protected int m_Width = 50;
    protected string m_Formating = "";
    protected string m_SubProperty = "";
    protected string m_PropertyName = "";

    #endregion

    /// <summary>
    /// Chains to the header-text constructor with an empty header.
    /// </summary>
    public oXDataGridCollumnAttribute()
      : this(string.Empty)
    {
    }
    
    public oXDataGridCollumnAttribute(string headerText)
      : base()
    {
      this.m_HeaderText = headerText;
    }

    public string HeaderText
    {
      get
      {
        return m_HeaderText;
      }
      set
      {
        m_HeaderText = value;
      }
    }

    public int Index
    {
      get
      {
        // The getter returns ten times the stored value, so setting 3 reads back 30. Order is
        // preserved unless a stored value above int.MaxValue / 10 wraps when multiplied.
        return m_Index*10;
      }
      set
      {
        m_Index = value;
      }
    }

    public bool Visible
    {
      get
      {
        return m_Visible;
      }
      set
      {
        m_Visible = value;
      }
    }

    public DataGridViewColumnSortMode SortMode
    {
      get
      {
        return m_SortMode;
      }
      set
      {
        m_SortMode = value;
      }
    }

    public string ColumnType
    {
      get
      {
        return m_ColumnType;
      }
      set
      {
        m_ColumnType = value;
      }
    }

    public int Width
    {
      get
      {
        return m_Width;
      }
      set
      {
        m_Width = value;
      }
    }

    public string ColumnComparerType
    {
      get
      {
        return m_ColumnComparerType;
      }
      set
      {
        m_ColumnComparerType = value;
      }
    }

    public string Formating
    {
      get
      {
        return m_Formating;
      }
      set
      {
        m_Formating = value;
      }
    }

    public string SubProperty
    {
      get
      {
        return m_SubProperty;
      }
      set
      {
        m_SubProperty = value;
      }
    }

    #region Properties Internal

    internal string PropertyName
    {
      get
      {
        return m_PropertyName;
      }
      set
      {
        m_PropertyName = value;
      }
    }

    internal Type PropertyType
    {
      get
      {
        return m_PropertyType;
      }
      set
      {
        m_PropertyType = value;
      }
    }

    public object[] ColumnTypeConstructorValues
    {
      get
      {
        return m_ColumnTypeConstructorValues;
      }
      set
      {
        m_ColumnTypeConstructorValues = value;
      }
    }

    #endregion Properties Internal

    #region IsReadOnly

    public bool ReadOnly
    {
      get
      {
        return m_ReadOnly;
      }
      set
      {
        m_ReadOnly = value;
      }

    }
    #endregion IsReadOnly

    #region IComparable<oXDataGridCollumnAttribute> Members

    public int CompareTo(oXDataGridCollumnAttribute other)
    {
      // Compares the scaled Index values. A null other throws NullReferenceException.
      return this.Index.CompareTo(other.Index);
    }

    #endregion

    #region IComparable Members

    public int CompareTo(object obj)
    {
      // An object of another type throws InvalidCastException. A null casts without error and then
      // fails in the typed CompareTo.
      return this.CompareTo((oXDataGridCollumnAttribute)obj);
    }

    #endregion
  }
}
