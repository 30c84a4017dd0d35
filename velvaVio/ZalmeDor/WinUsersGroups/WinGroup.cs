/*
 * Holds the name and description of one local Windows group, as filled in by the group listing
 * code; both start as empty strings and the setters store any value given, null included.
 */
namespace ZalmeDor.WinUsersGroups
{
    public class WinGroup
    {

        #region Variable Definition

        private string m_Name = "";
        private string m_Description = "";

        #endregion

        ~WinGroup()
        {
        }

        #region Property

        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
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
