/*
 * A settings pad that lets the user pick a language from a ucLanguageList. Choosing a language
 * different from the current one marks the pad dirty. Applying while dirty loads that language
 * through ILanguageService and redraws every workspace component. OnInitialize and OnClose create
 * the list and drop it along with its handler.
 */
using System;
using ZalmeDor.GUI;

namespace ZalmeDor.Services.MultiLanguage.Config {
    public class LanguageConfig : CBaseConfigPad {
        private ucLanguageList m_LangList;

        public LanguageConfig()
            : base("Language", 0) {
            m_Title = "Language";
        }

        protected override void OnCancel() {
            Cancel();
        }

        protected override bool OnApplay() {
            // A language is loaded only when the pad is dirty. The dirty flag is then cleared in
            // every case before the base Applay result is returned.
            if (isDirty) {
                ILanguageService iLang = (ILanguageService)(oXServices.Services.GetService(typeof(ILanguageService)));
                iLang.Load(m_LangList.SelectedLanguage.Name);
                calreNiaSingleton.WorkSpace.RedrawAllComponents();
            }
            OnDirtyChanged(false);

            return Applay();
        }

        protected override void OnClose() {
            Close();

            if (m_LangList != null)
                m_LangList.SelectedLanguageChanged -= new EventHandler(m_LangList_SelectedLanguageChanged);

            m_LangList = null;
            m_IsInitialize = false;
        }

        protected override void OnInitialize() {

            Initialize();

            m_LangList = new ucLanguageList();
            m_LangList.SelectedLanguageChanged += new EventHandler(m_LangList_SelectedLanguageChanged);
            m_IsInitialize = true;

            this.Controls.Clear();
            this.Controls.Add(m_LangList);
        }

        void m_LangList_SelectedLanguageChanged(object sender, EventArgs e) {
            ILanguageService iLang = (ILanguageService)(oXServices.Services.GetService(typeof(ILanguageService)));
            // Choosing the current language again does not mark the pad dirty.
            if (iLang.Language != m_LangList.SelectedLanguage)
                OnDirtyChanged(true);
        }
    }
}
