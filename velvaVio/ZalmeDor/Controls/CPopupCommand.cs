namespace ZalmeDor.Controls
{
    /// <summary>
    /// Slouzi k definovani prikazu pro Popup menu v CEditControlBase
    /// </summary>
    public class CPopupCommand
    {
        /// <summary>
        /// Name also serves as the string ID for the multilanguage lookup.
        /// </summary>
        private string m_Name = "";
        private string m_Description = "";

        public CPopupCommand()
        {
        }
        /// <summary>
        /// Jmeno prikazu
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Popis prikazu
        /// </summary>
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        /// <summary>
        /// Vice jazyčný název
        /// </summary>
        public string MultiLangName
        {
            // The text is resolved on every read through the current language, so it follows
            // language changes.
            get { return oXMultiLang.Language.GetString(m_Name); }
        }

    }
}
