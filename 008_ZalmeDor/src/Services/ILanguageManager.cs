using System.Collections;
using System.Drawing;

namespace ZalmeDor.Services
{
    /// <summary>
    /// Registry of languages with their images and string tables.
    /// </summary>
    public interface ILanguageManager
    {
        ArrayList Languages
        {
            get;
        }

        void AddLanguage(MultiLanguage.Language lang, Image langImg);

        void AddString(MultiLanguage.Language lang, string stringID, string stringValue);

        /// <summary>
        /// Returns a string and not an Image.
        /// </summary>
        string GetLangugeImage(MultiLanguage.Language lang);
        Hashtable GetLangStrings(MultiLanguage.Language lang);

        MultiLanguage.Language GetLanguage(string langName);
    }
}
