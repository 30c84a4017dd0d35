using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// Settings page. Applay commits the changes and Save persists them. Cancel discards them.
    /// </summary>
    public interface IConfigPad : IDisposable
    {
        string Title { get; }
        Bitmap Icon { get; }

        Control Control { get; }

        void RedrawContent();

        void Initialize();

        void Close();

        /// <summary>
        /// Zaneseni zmen, ale nemusi byt nutne ulozeno. 
        /// </summary>
        /// <returns>Vraci uspech</returns>
        bool Applay();

        /// <summary>
        /// Zrusi zmeny
        /// </summary>
        void Cancel();

        /// <summary>
        /// Ulozi zmeny
        /// </summary>
        /// <returns>Vraci uspech</returns>
        bool Save();

        /// <summary>
        /// Raises DirtyChanged when this changes.
        /// </summary>
        bool isDirty { get; }

        bool IsInitialize { get; }

        event EventHandler DirtyChanged;

        string Description { get; }
        /// <summary>
        /// Sort order of the pages.
        /// </summary>
        int Index { get; }
    }
}
