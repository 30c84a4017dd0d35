using System.Collections;
using ZalmeDor.MultiLanguage;

namespace ZalmeDor.Services
{
    public interface ILanguageService
    {
        /// <summary>
        /// Load language with name. Driectory must contain language directory with langName Name
        /// </summary>
        /// <param name="langName"></param>
        void Load(string langName);

        /// <summary>
        /// Loaded language
        /// </summary>
        Language Language
        {
            get;
        }

        /// <summary>
        /// Return string with given string id.
        /// </summary>
        /// <param name="stringID"></param>
        /// <returns></returns>
        string GetString(string stringID);

        string GetLanguageImagePath();

        /// <summary>
        /// The loaded language's string table.
        /// </summary>
        Hashtable Strings
        {
            get;
        }
    }
}
