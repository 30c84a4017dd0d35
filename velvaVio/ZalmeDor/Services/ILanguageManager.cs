/*
 * Registry of Language objects, each with an image and a table of strings keyed by string ID.
 * String tables and images are looked up per language, and GetLanguage finds a language by name.
 */
using System.Collections;
using System.Drawing;

namespace ZalmeDor.Services
{
    public interface ILanguageManager
    {
        ArrayList Languages
        {
            get;
        }

        void AddLanguage(global::ZalmeDor.MultiLanguage.Language lang, Image langImg);

        void AddString(global::ZalmeDor.MultiLanguage.Language lang, string stringID, string stringValue);

        string GetLangugeImage(global::ZalmeDor.MultiLanguage.Language lang);
        Hashtable GetLangStrings(global::ZalmeDor.MultiLanguage.Language lang);

        global::ZalmeDor.MultiLanguage.Language GetLanguage(string langName);
    }
}
