/*
 * Holds a user name, a full name and a description as three plain settable strings; nothing
 * checks, links or changes them.
 */
namespace ZalmeDor.WinUsersGroups
{
    /// <summary>
    /// No constructor is declared, so callers fill the properties one by one after creating the
    /// object.
    /// </summary>
    public class WinUser
    {

        #region Variable Definition

        /// <summary>
        /// All fields start as empty strings, so an object whose properties were never set reads
        /// "" instead of null.
        /// </summary>
        private string m_UserName = "";
        private string m_FullName = "";
        private string m_Description = "";

        #endregion

        #region Property

        public string UserName
        {
            get
            {
                return m_UserName;
            }
            set
            {
                // A value is stored as given, null included, so a property can read null once a
                // setter has run.
                m_UserName = value;
            }
        }

        public string FullName
        {
            get
            {
                return m_FullName;
            }
            set
            {
                m_FullName = value;
            }
        }

        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }

        #endregion
    }
}
