/*
 * Read-only description of a language: its name, display name, encoding name and code page.
 */
using System;

namespace ZalmeDor.MultiLanguage
{
    public interface ILanguage
    {
        string Name
        {
            get;
        }

        string EncodingName
        {
            get;
        }

        Int32 CodePage
        {
            get;
        }

        string DisplayName
        {
            get;
        }
    }
}
