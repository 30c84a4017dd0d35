/*
 * Extends ICommand with the state a menu item shows: text, path, enabled and checked flags, a
 * position index and an image ID. It also has a PropertyChanged event that passes the changed
 * property's name, and two hooks named for a popup of the item itself and of its parent.
 */
using System;

namespace ZalmeDor.Commands
{
    public delegate void PropertyChangeDelegate(string propertyName);

    public interface IMenuCommand : ICommand
    {

        event PropertyChangeDelegate PropertyChanged;

        string Text
        {
            get;
            set;
        }

        string Path
        {
            get;
            set;
        }

        bool IsEnabled
        {
            get;
            set;
        }

        bool IsChecked
        {
            get;
            set;
        }

        int Index
        {
            get;
            set;
        }

        /// <summary>
        /// Image ID. Use Resource service
        /// </summary>
        string ImageID
        {
            get;
            set;
        }

        void OnPopup();

        void OnParentPopup();
    }
}
