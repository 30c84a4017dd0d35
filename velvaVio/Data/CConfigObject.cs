/*
 * Describes one configuration entry whose value and default are stored as strings and converted to
 * int, float or double on every read, according to Type. Its name and description text are looked
 * up through oXMultiLang.Language.GetString, keyed by ImeID and Opis. KonfigCollumnAttribute marks
 * the properties a grid shows, with header key, Index and Width; the Index values put name (10),
 * description (20) and value (30) in that order.
 */
using System;
using System.Globalization;
using ZalmeDor;
using ZalmeDor.DataBinding;

namespace velvaVio.Data
{
    /// <summary>
    /// A configuration entry: its value and default are kept as strings and read as Type.
    /// </summary>
    public class CConfigObject : IConfigObject
    {
        private string m_ImeID = "";
        private string m_Vrednost = "";
        private ConfigObjectEnumeration m_Type;
        private int m_Dolzina;
        private string m_Opis = "";
        private int m_Ogranicuvanje;
        private string m_DefaultVrednost = "";

        public CConfigObject()
        {
        }

        public string ImeID
        {
            get { return m_ImeID; }
            set { m_ImeID = value; }
        }

        [KonfigCollumnAttribute("STR_Vrednost", Index = 30, Width = 150)]
        public string Vrednost
        {
            get { return m_Vrednost; }
            set { m_Vrednost = value; }
        }

        public ConfigObjectEnumeration Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public int Dolzina
        {
            get { return m_Dolzina; }
            set { m_Dolzina = value; }
        }

        public string Opis
        {
            get { return m_Opis; }
            set { m_Opis = value; }
        }

        public int Ogranicuvanje
        {
            get { return m_Ogranicuvanje; }
            set { m_Ogranicuvanje = value; }
        }

        public string DefaultVrednost
        {
            get { return m_DefaultVrednost; }
            set { m_DefaultVrednost = value; }
        }

        public object ObjectVrednost
        {
            // Conversion runs on each read rather than on set, so a bad stored string only fails
            // here. For example, "abc" or "" with Type Int throws FormatException.
            get { return ToObject(m_Vrednost); }
        }

        public object ObjectDefaultVrednost
        {
            get { return ToObject(m_DefaultVrednost); }
        }

        [KonfigCollumnAttribute("STR_Ime", Index = 10, Width = 150)]
        public string MultilangIme
        {
            get { return oXMultiLang.Language.GetString(m_ImeID); }
        }

        [KonfigCollumnAttribute("STR_Opis", Index = 20, Width = 250)]
        public string MultilangOpis
        {
            get { return oXMultiLang.Language.GetString(m_Opis); }
        }

        /// <summary>
        /// Parsing uses the invariant culture, so "1.5" with Type Double gives 1.5 whatever the
        /// current culture's decimal separator is. With Type Int, "1.5" throws instead.
        /// </summary>
        private object ToObject(string value)
        {
            switch (m_Type)
            {
                case ConfigObjectEnumeration.Int:
                    return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                case ConfigObjectEnumeration.Float:
                    return Convert.ToSingle(value, CultureInfo.InvariantCulture);
                case ConfigObjectEnumeration.Double:
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            // Any Type other than Int, Float or Double returns the string unchanged.
            return value;
        }
    }

    /// <summary>
    /// Grid column setting for the configuration list.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KonfigCollumnAttribute : oXDataGridCollumnAttribute
    {
        public KonfigCollumnAttribute()
        {
        }

        public KonfigCollumnAttribute(string headerText)
        {
            // The header text is stored in the inherited m_HeaderText. Index and Width are set as
            // named arguments, as in the usages above.
            m_HeaderText = headerText;
        }
    }
}
