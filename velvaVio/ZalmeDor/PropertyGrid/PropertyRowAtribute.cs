/*
 * An attribute placed on a property to describe how it appears as a grid row. It sets format and
 * alignment for the name, value and Edmerka cells, plus row height, null value, read-only flag and
 * sort index. Three helpers are named by type strings and created by reflection: a display-name
 * provider, an Edmerka provider and a value validator. Each helper receives the PropertyInfo,
 * which callers must assign first. Rows sort by Index through the explicit IComparable
 * implementation.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace ZalmeDor.PropertyGrid
{
    /// <summary>
    /// At most one per property; Inherited lets lookups that ask for inherited attributes find it
    /// on overriding properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class PropertyRowAtribute : Attribute, IComparable<PropertyRowAtribute>
    {

        /// <summary>
        /// PropertyInfo cannot be given in attribute syntax, so code that reads the attribute must
        /// assign it before calling GetEdmerka, ValidateValue or GetDisplayName, which pass it on
        /// or read its Name.
        /// </summary>
        private PropertyInfo m_PropertyInfo;
        private string m_NameFormat = "";
        private DataGridViewContentAlignment m_NameAligment = DataGridViewContentAlignment.MiddleLeft;
        private string m_ValueFormat = "";
        private DataGridViewContentAlignment m_ValueAligment = DataGridViewContentAlignment.MiddleRight;
        private string m_EdmerkaFormat = "";
        /// <summary>
        /// This and the other type-name fields are resolved with Type.GetType, so they must be
        /// assembly-qualified unless the type lives in this assembly or mscorlib.
        /// </summary>
        private string m_DisplayPropertyNameType;
        private string m_PropertyEdmerkaNameType;
        private DataGridViewContentAlignment m_EdmerkaAligment = DataGridViewContentAlignment.MiddleLeft;
        private int m_RowHeight = 18;
        /// <summary>
        /// Defaults to a boxed int 0, not null.
        /// </summary>
        private object m_NullValue = 0;
        private string m_ValueValidatorType;
        /// <summary>
        /// Caches the resolved display name; it is filled on the first GetDisplayName call.
        /// </summary>
        private string m_DisplayName;
        private bool m_ReadOnly;
        private int m_Index;

        public PropertyRowAtribute()
        {
        }

        public PropertyInfo PropertyInfo
        {
            get { return m_PropertyInfo; }
            set { m_PropertyInfo = value; }
        }

        /// <summary>
        /// Vrati retezec Edmerka
        /// </summary>
        public virtual string GetEdmerka()
        {
            // With no type name, or one that Type.GetType cannot resolve, the result is an empty
            // string. A resolved type is created anew on each call, so it needs a parameterless
            // constructor and must derive from PropertyEdmerkaName, or the cast throws
            // InvalidCastException.
            if (!string.IsNullOrEmpty(m_PropertyEdmerkaNameType))
            {
                Type type = Type.GetType(m_PropertyEdmerkaNameType);
                if (type != null)
                {
                    PropertyEdmerkaName obj = (PropertyEdmerkaName)Activator.CreateInstance(type);
                    return obj.GetEdmerka(PropertyInfo);
                }
            }

            return "";
        }

        /// <summary>
        /// Validuje hodnotu pomoci validatoru typu ValueValidatorType.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="parentObj"></param>
        public virtual bool ValidateValue(object value, object parentObj)
        {
            // Only null is checked here, unlike GetEdmerka, which also skips an empty name. A name
            // that Type.GetType cannot resolve also accepts the value.
            if (m_ValueValidatorType == null) return true;
            Type type = Type.GetType(m_ValueValidatorType);
            if (type != null)
            {
                // A new validator is created on each call and receives the value, this attribute's
                // PropertyInfo and the object that owns the property.
                BaseValueValidator obj = (BaseValueValidator)Activator.CreateInstance(type);
                return obj.ValidValue(value, this.PropertyInfo, parentObj);
            }
            return true;
        }

        /// <summary>
        /// Vrací název
        /// </summary>
        public virtual string GetDisplayName()
        {
            // A stored name wins; otherwise the provider type in m_DisplayPropertyNameType is
            // used; otherwise PropertyInfo.Name. The result is stored, so the provider is created
            // again only while the stored name is null or empty. For example, with no provider
            // type and a property named Width, the first call stores and returns "Width".
            if (string.IsNullOrEmpty(m_DisplayName))
            {
                if (!string.IsNullOrEmpty(m_DisplayPropertyNameType))
                {
                    Type type = Type.GetType(m_DisplayPropertyNameType);
                    if (type == null)
                    {
                        // A type name that cannot be resolved falls back to the property name,
                        // just as a missing type name does.
                        m_DisplayName = PropertyInfo.Name;
                        return m_DisplayName;
                    }
                    else
                    {
                        BaseDisplayPropertyName obj = (BaseDisplayPropertyName)Activator.CreateInstance(type);
                        m_DisplayName = obj.GetDisplayName(PropertyInfo);
                    }
                }
                else
                {
                    m_DisplayName = PropertyInfo.Name;
                }
            }
            return m_DisplayName;
        }

        public string NameFormat
        {
            get { return m_NameFormat; }
            set { m_NameFormat = value; }
        }

        public DataGridViewContentAlignment NameAligment
        {
            get { return m_NameAligment; }
            set { m_NameAligment = value; }
        }

        public string ValueFormat
        {
            get { return m_ValueFormat; }
            set { m_ValueFormat = value; }
        }

        public DataGridViewContentAlignment ValueAligment
        {
            get { return m_ValueAligment; }
            set { m_ValueAligment = value; }
        }

        public string EdmerkaFormat
        {
            get { return m_EdmerkaFormat; }
            set { m_EdmerkaFormat = value; }
        }

        public DataGridViewContentAlignment EdmerkaAligment
        {
            get { return m_EdmerkaAligment; }
            set { m_EdmerkaAligment = value; }
        }

        public int RowHeight
        {
            get { return m_RowHeight; }
            set { m_RowHeight = value; }
        }

        public object NullValue
        {
            get { return m_NullValue; }
            set { m_NullValue = value; }
        }

        /// <summary>
        /// Typ validatoru
        /// </summary>
        public string ValueValidatorType
        {
            get { return m_ValueValidatorType; }
            set { m_ValueValidatorType = value; }
        }

        /// <summary>
        /// Type of DisplayPropertyName
        /// </summary>
        public string DisplayPropertyNameType
        {
            get { return m_DisplayPropertyNameType; }
            set { m_DisplayPropertyNameType = value; }
        }

        /// <summary>
        /// Type of PropertyEdmerkaName
        /// </summary>
        public string PropertyEdmerkaNameType
        {
            get { return m_PropertyEdmerkaNameType; }
            set { m_PropertyEdmerkaNameType = value; }
        }

        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set { m_ReadOnly = value; }
        }

        /// <summary>
        /// The sort key used by CompareTo.
        /// </summary>
        public int Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }

        #region IComparable<PropertyRowAtribute> Members


        /// <summary>
        /// Sorting a List&lt;PropertyRowAtribute&gt; reaches this method through the default
        /// comparer, but a direct CompareTo call needs a cast to the interface. The order is
        /// ascending Index: rows with Index 2, 0, 1 sort to 0, 1, 2. Equal indexes leave the order
        /// unspecified because List.Sort is not stable, and a null other throws.
        /// </summary>
        int IComparable<PropertyRowAtribute>.CompareTo(PropertyRowAtribute other)
        {
            return this.Index.CompareTo(other.Index);
        }

        #endregion
    }
}
