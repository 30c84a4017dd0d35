/*
 * Holds the current language and its table of strings. When it initialises, it restores the last
 * language saved with the memento service, falling back to "English". Load takes both the language
 * and its strings from ILanguageManager and saves a memento each time. GetString looks a string up
 * by ID and returns the ID itself when nothing is found.
 */
#region Using definitions

using System;
using System.Collections;
using System.Windows.Forms;
using ZalmeDor.MultiLanguage;
using ZalmeDor.GUI;
using ZalmeDor.Memento;

#endregion

namespace ZalmeDor.Services.MultiLanguage {
    [Serializable]
    public class LanguageService : AbstractService, ILanguageService {
        #region Constructor

        public LanguageService()
            : base() {

        }

        #endregion

        #region AbstractService

        public override void InitializeService(ConfigCollection config) {
            oXLog.Log.Info("Lang service in....");
            m_isInitialize = true;

            base.InitializeService(config);

            // - langugae memento
            LoadLanguageFromMemnto();

            m_isInitialize = true;
            oXLog.Log.Info("Lang service out....");
        }

        #endregion

        #region ILanguageService

        public void Load(string langName) {
            ILanguageManager iman = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));

            m_Language = iman.GetLanguage(langName);
            // The old table is emptied before it is replaced, so callers still holding the earlier
            // Strings table see it empty.
            m_LangStrigs.Clear();
            m_LangStrigs = iman.GetLangStrings(m_Language);
            //--- Save memento
            IMementoService iMemento = (IMementoService)oXServices.Services.GetService(typeof(IMementoService));
            // The memento is saved on every Load, including the Load made at startup from the
            // memento itself.
            iMemento.SaveMemento(CreateMemento());
        }

        public Language Language {
            get { return m_Language; }
        }

        public string GetString(string stringID)
        {
            // A missing ID or a value that is not a string returns the ID itself. For example, an
            // unknown "Save" returns "Save".
            string ret= this.m_LangStrigs[stringID] as string;
            if (ret == null)
                ret = stringID;
            return ret;
        }

        public string GetLanguageImagePath() {
            ILanguageManager iman = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
            return iman.GetLangugeImage(m_Language);
        }

        public Hashtable Strings{
            get { return m_LangStrigs; }
        }
        #endregion

        #region Memento

        private void LoadLanguageFromMemnto() {
            try {
                IMementoService iMemento = (IMementoService)oXServices.Services.GetService(typeof(IMementoService));

                // No stored memento, or a failure while reading its value, falls back to
                // "English". The finally block makes Load run in every case. Any exception,
                // including one from Load, is shown in a message box instead of being thrown, so
                // InitializeService still completes.
                IMementoState iState = iMemento.GetMemento("LANGUAGE_MEMENTO");
                string curLangName = string.Empty;

                try {
                    if (iState != null)
                        curLangName = iState.GetValue("CURENT_LANGUAGE").ToString();
                    else
                        curLangName = "English";
                }
                catch {
                    curLangName = "English";
                }
                finally {
                    Load(curLangName);
                }
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "LoadLanguageFromMemnto");
            }
        }

        private IMementoState CreateMemento() {
            MementoState memento = new MementoState("LANGUAGE_MEMENTO");
            // Without a language, "Default" is stored. That name is what LoadLanguageFromMemnto
            // passes to Load on the next start.
            if (m_Language == null) {
                memento.AddValue("CURENT_LANGUAGE", "Default");
            }
            else {
                memento.AddValue("CURENT_LANGUAGE", m_Language.Name);
            }
            return memento;
        }
        #endregion

        #region Privated members

        private Language m_Language = null;
        /// <summary>
        /// The table starts empty, so GetString returns IDs unchanged before the first Load.
        /// </summary>
        private Hashtable m_LangStrigs = new Hashtable();
        #endregion


    }
}
