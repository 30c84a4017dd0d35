using System.Collections;

namespace ZalmeDor.Addin
{
    public interface IPortalAddinManager
    {
        /// 
        /// Koncovka s kterou jsou Addiny soubory 
        /// 
        string AddinExtension { get; set; }
        /// <summary>
        /// Folder from which ReadAddins loads files with AddinExtension.
        /// </summary>
        string AddinPath { get; set; }
        /// 
        /// Obsahuje prave nactene Addiny
        /// 
        ArrayList Addins { get; }
        /// <summary>
        /// This presumably must run before BuildAddins so that Addins is filled.
        /// </summary>
        void ReadAddins();
        void BuildAddins();
        /// 
        /// Event pro zpracovani mezi-aplikacni zpravy 
        /// 
        event SendMessageEventHandler OnSendMessage;
        /// 
        /// Posle mezi-aplikacni zpravu 
        /// 
        /// Zprava 
        void SendMessage(string msg);
    }

    /// <summary>
    /// Handler for a message broadcast between addins.
    /// </summary>
    public delegate void SendMessageEventHandler(string msg);
}
