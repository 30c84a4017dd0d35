/*
 * Wires each input to a property of the shared binding source's current candidate, attaches lookup
 * popups that store a chosen related object and its ID on that candidate, and builds one set of
 * points panels that are shown or hidden by the candidate's scoring type. The navigator's events
 * drive the flow: Editing gives a new record its ID, EndingEdit calculates points, checks the
 * rules and saves or updates, and EndedEdit refreshes the created/changed label. The scoring-type
 * combo and the binding source's CurrentChanged both re-run panel selection. The search popup
 * swaps the bound list for one candidate read fresh from the database. The handlers read fields
 * that only the two-argument constructor sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZalmeDor;
using ZalmeDor.Controls;
using ZalmeDor.Controls.Popup;
using velvaVio.Data;
using velvaVio.DatabseProviders;
using NovKandidat;
using NovKandidat.Bodiranje;

namespace velvaVio.Kandidat
{
    /// <summary>
    /// The candidate entry form: the candidate's fields, the study choices and the points panels
    /// of the chosen scoring type. It shares the binding source and the navigator of ucKandidat,
    /// whose buttons run New/Edit/Save/Cancel; saving is done here.
    /// </summary>
    public partial class ucNovKandidat : UserControl
    {
        /// <summary>
        /// Shared navigator; its IsNew and IsEditMode flags choose between save and update, and
        /// block the search popup while a record is open.
        /// </summary>
        private oXEditNavigateEx m_EditNavigate;
        /// <summary>
        /// Its Current is the candidate that every binding, popup handler and points panel reads
        /// and writes.
        /// </summary>
        private KandidatBindingSource m_BindingSource;
        /// <summary>
        /// Checked in EndingEdit; it is given the same binding source so it checks the candidate
        /// being edited.
        /// </summary>
        private KandidatRules m_Rules;

        /// <summary>
        /// Search popup on the unbound txtBaraj box; accepting from it loads a whole candidate
        /// instead of filling one field.
        /// </summary>
        private KandidatPopup m_KandidatPopup;
        /// <summary>
        /// Lookup popups, one per related table; each Accept handler stores the picked object and
        /// its ID on Current.
        /// </summary>
        private velvaVio.Nacionalnost.NacionalnostPopup m_NacionalnostPopup;
        private velvaVio.KategorijaNaKandidat.KategorijaNaKandidatPopup m_KategorijaNaKandidatPopup;
        private velvaVio.GradNaStudiranje.GradNaStudiranjePopup m_GradNaStudiranjePopup;
        private velvaVio.Opstina.OpstinaPopup m_OpstinaPopup;
        private velvaVio.StrednoUciliste.StrednoUcilistePopup m_StrednoUcilistePopup;
        private velvaVio.Struka.StrukaPopup m_StrukaPopup;

        /// <summary>
        /// Study-choices editor placed in groupNasoki; it gets the same binding source and
        /// navigator, so it edits the same candidate.
        /// </summary>
        private ucNasokaEditor m_NasokaEditor;
        /// <summary>
        /// Kept as a field because one instance is shared by six of the eight entries in m_Paneli.
        /// </summary>
        private ucBrojNaOcenki m_BrojNaOcenki;
        /// <summary>
        /// The points panels each scoring type shows (the grade counts block first where the
        /// calculator reads it).
        /// </summary>
        private Dictionary<KandidatTipNaBoduvanjeEnum, Control[]> m_Paneli = new Dictionary<KandidatTipNaBoduvanjeEnum, Control[]>();
        /// <summary>
        /// Widest designed panel width, used as the horizontal scroll size whenever at least one
        /// panel is shown.
        /// </summary>
        private int m_SirinaBodiranje;

        public ucNovKandidat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the rules get the binding source first, and bindings, popups and panels
        /// are all built before PrikaziBodiranje runs at the end, since it reads m_Paneli and the
        /// panels already in pnlBodiranje.
        /// </summary>
        public ucNovKandidat(oXEditNavigateEx editNavigate, KandidatBindingSource bindingSource)
            : this()
        {
            m_EditNavigate = editNavigate;
            m_BindingSource = bindingSource;

            m_Rules = new KandidatRules();
            m_Rules.BindingSource = m_BindingSource;

            InitializeDataBinding();
            InitializePopups();
            InitializeBodiranje();

            m_NasokaEditor = new ucNasokaEditor(m_BindingSource, m_EditNavigate);
            m_NasokaEditor.Dock = DockStyle.Fill;
            groupNasoki.Controls.Add(m_NasokaEditor);
            // A control docked Fill takes the space left by the other docked controls only when it
            // is docked last, which bringing it to the front of the z-order ensures.
            m_NasokaEditor.BringToFront();

            // Subscribed only after every control exists, so no handler runs against a half-built
            // form.
            m_EditNavigate.Editing += new EventHandler(m_EditNavigate_Editing);
            m_EditNavigate.EndingEdit += new CancelEventHandler(m_EditNavigate_EndingEdit);
            m_EditNavigate.EndedEdit += new EventHandler(m_EditNavigate_EndedEdit);
            m_BindingSource.CurrentChanged += new EventHandler(m_BindingSource_CurrentChanged);

            PrikaziBodiranje();
        }

        /// <summary>
        /// Points one control at a property path on Current; dotted paths such as
        /// "Nacionalnost.Oznaka" are read through the related object, not its ID column.
        /// </summary>
        private void Bind(ISupportBinding control, string valueMember)
        {
            control.iBindingControl.BindingSource = m_BindingSource;
            control.iBindingControl.EditNavigate = m_EditNavigate;
            control.iBindingControl.ValueMember = valueMember;
        }

        private void InitializeDataBinding()
        {
            Bind(btxtUpisenBroj, "UpisenBroj");
            btxtUpisenBroj.Zadolzitelno = true;
            Bind(btxtEMBG, "EMBG");
            btxtEMBG.Zadolzitelno = true;
            Bind(btxtPrezime, "Prezime");
            btxtPrezime.Zadolzitelno = true;
            Bind(btxtTatkovoIme, "TatkovoIme");
            btxtTatkovoIme.Zadolzitelno = true;
            Bind(btxtIme, "Ime");
            btxtIme.Zadolzitelno = true;
            Bind(btxtAdresa, "Adresa");
            btxtAdresa.Zadolzitelno = true;
            Bind(btxtTelefon, "Telefon");
            Bind(btxtDatumNaRajgnje, "DatumNaRajgnje");
            Bind(btxtMestoNaRajgajne, "MestoNaRajgajne");
            Bind(btxtDrazavaNaRajgajne, "DrazavaNaRajgajne");
            Bind(btxtMestoNaZaiveenje, "MestoNaZaiveenje");
            Bind(btxtDrzavjanstvo, "Drzavjanstvo");
            Bind(btxtPrethodnoObrazovanie, "PrethodnoObrazovanie");
            Bind(btxtDatumNaPrijavuvanje, "DatumNaPrijavuvanje");
            btxtDatumNaPrijavuvanje.Zadolzitelno = true;

            // Each combo gets its enum type before it is bound, so its items come from that enum.
            bcmbPol.EnummerationType = typeof(KandidatPolEnum);
            Bind(bcmbPol, "Pol");
            bcmbStatus.EnummerationType = typeof(KandidatStatusEnum);
            Bind(bcmbStatus, "Status");
            bcmbTipNaBodiranje.EnummerationType = typeof(KandidatTipNaBoduvanjeEnum);
            Bind(bcmbTipNaBodiranje, "TipNaBodiranje");
            // Picking a new scoring type swaps the visible panels at once, before the edit is
            // saved.
            bcmbTipNaBodiranje.SelectedEnumValueChanged += new EventHandler(bcmbTipNaBodiranje_SelectedEnumValueChanged);

            // Each lookup is a pair: the text box shows the related object's Oznaka and the label
            // its Ime, so a lookup must set the object, not only the ID, for both to update.
            Bind(btxtNacionalnost, "Nacionalnost.Oznaka");
            Bind(blblNacionalnost, "Nacionalnost.Ime");
            Bind(btxtKategorijaNaKandidat, "KategorijaNaKandidat.Oznaka");
            Bind(blblKategorijaNaKandidat, "KategorijaNaKandidat.Ime");
            Bind(btxtGradNaStudiranje, "GradNaStudiranje.Oznaka");
            Bind(blblGradNaStudiranje, "GradNaStudiranje.Ime");
            Bind(btxtOpstina, "Opstina.Oznaka");
            Bind(blblOpstina, "Opstina.Ime");
            Bind(btxtStrednoUciliste, "StrednoUciliste.Oznaka");
            Bind(blblStrednoUciliste, "StrednoUciliste.Ime");
            Bind(btxtStruka, "Struka.Oznaka");
            Bind(blblStruka, "Struka.Ime");
        }

        /// <summary>
        /// ParentControl is set before PopupForm, so the popup hooks the code box's keys.
        /// </summary>
        private void InitializePopups()
        {
            // The same pattern repeats for every popup: create it, set ParentControl, subscribe
            // Accept, then hand it to its pfc control.
            m_KandidatPopup = new KandidatPopup();
            m_KandidatPopup.ParentControl = txtBaraj;
            m_KandidatPopup.Accept += new PopupFormEventHandler(m_KandidatPopup_Accept);
            pfcKandidat.PopupForm = m_KandidatPopup;

            m_NacionalnostPopup = new velvaVio.Nacionalnost.NacionalnostPopup();
            m_NacionalnostPopup.ParentControl = btxtNacionalnost;
            m_NacionalnostPopup.Accept += new PopupFormEventHandler(m_NacionalnostPopup_Accept);
            pfcNacionalnost.PopupForm = m_NacionalnostPopup;

            m_KategorijaNaKandidatPopup = new velvaVio.KategorijaNaKandidat.KategorijaNaKandidatPopup();
            m_KategorijaNaKandidatPopup.ParentControl = btxtKategorijaNaKandidat;
            m_KategorijaNaKandidatPopup.Accept += new PopupFormEventHandler(m_KategorijaNaKandidatPopup_Accept);
            pfcKategorijaNaKandidat.PopupForm = m_KategorijaNaKandidatPopup;

            m_GradNaStudiranjePopup = new velvaVio.GradNaStudiranje.GradNaStudiranjePopup();
            m_GradNaStudiranjePopup.ParentControl = btxtGradNaStudiranje;
            m_GradNaStudiranjePopup.Accept += new PopupFormEventHandler(m_GradNaStudiranjePopup_Accept);
            pfcGradNaStudiranje.PopupForm = m_GradNaStudiranjePopup;

            m_OpstinaPopup = new velvaVio.Opstina.OpstinaPopup();
            m_OpstinaPopup.ParentControl = btxtOpstina;
            m_OpstinaPopup.Accept += new PopupFormEventHandler(m_OpstinaPopup_Accept);
            pfcOpstina.PopupForm = m_OpstinaPopup;

            m_StrednoUcilistePopup = new velvaVio.StrednoUciliste.StrednoUcilistePopup();
            m_StrednoUcilistePopup.ParentControl = btxtStrednoUciliste;
            m_StrednoUcilistePopup.Accept += new PopupFormEventHandler(m_StrednoUcilistePopup_Accept);
            pfcStrednoUciliste.PopupForm = m_StrednoUcilistePopup;

            m_StrukaPopup = new velvaVio.Struka.StrukaPopup();
            m_StrukaPopup.ParentControl = btxtStruka;
            m_StrukaPopup.Accept += new PopupFormEventHandler(m_StrukaPopup_Accept);
            pfcStruka.PopupForm = m_StrukaPopup;
        }

        private void InitializeBodiranje()
        {
            // Every panel gets the shared binding source and navigator, so all of them edit the
            // current candidate.
            m_BrojNaOcenki = new ucBrojNaOcenki(m_BindingSource, m_EditNavigate);
            Control drzavnaMatura = new ucDrzavnaMatura(m_BindingSource, m_EditNavigate);
            Control ucilisnaMatura = new ucUcilisnaMatura(m_BindingSource, m_EditNavigate);
            Control srednoPred2007 = new ucSrednoPred2007(m_BindingSource, m_EditNavigate);
            Control megunarodnaMatura = new ucMegunarodnaMatura(m_BindingSource, m_EditNavigate);
            Control stranskaDiplomaPred2007 = new ucStranskaDiplomaPred2007(m_BindingSource, m_EditNavigate);
            Control visokoVisoObrazovanie = new ucVisokoVisoObrazovanie(m_BindingSource, m_EditNavigate);

            m_Paneli[KandidatTipNaBoduvanjeEnum.ДржавнаМатура] = new Control[] { m_BrojNaOcenki, drzavnaMatura };
            m_Paneli[KandidatTipNaBoduvanjeEnum.УчилишнаМатура] = new Control[] { m_BrojNaOcenki, ucilisnaMatura };
            // ЗавршенИспит reuses the ucUcilisnaMatura instance, and further down СтранскаДиплома
            // reuses megunarodnaMatura; one control added once to pnlBodiranje then serves two
            // scoring types.
            m_Paneli[KandidatTipNaBoduvanjeEnum.ЗавршенИспит] = new Control[] { m_BrojNaOcenki, ucilisnaMatura };
            m_Paneli[KandidatTipNaBoduvanjeEnum.СредноПред2007] = new Control[] { m_BrojNaOcenki, srednoPred2007 };
            m_Paneli[KandidatTipNaBoduvanjeEnum.МеѓународнаМатура] = new Control[] { m_BrojNaOcenki, megunarodnaMatura };
            m_Paneli[KandidatTipNaBoduvanjeEnum.СтранскаДиплома] = new Control[] { m_BrojNaOcenki, megunarodnaMatura };
            // These two types show no grade counts block, only their own panel.
            m_Paneli[KandidatTipNaBoduvanjeEnum.СтранскаДипломаПред2007] = new Control[] { stranskaDiplomaPred2007 };
            m_Paneli[KandidatTipNaBoduvanjeEnum.ВисокоИлиВишоОбразование] = new Control[] { visokoVisoObrazovanie };

            // Added in reverse so that, docked to the top, the counts block comes first.
            Control[] all = new Control[] { visokoVisoObrazovanie, stranskaDiplomaPred2007, megunarodnaMatura, srednoPred2007, ucilisnaMatura, drzavnaMatura, m_BrojNaOcenki };
            // Width is read before the panel is docked and added, while it still has its designed
            // width; docking to the top then stretches it to the parent.
            foreach (Control panel in all)
            {
                m_SirinaBodiranje = Math.Max(m_SirinaBodiranje, panel.Width);
                panel.Dock = DockStyle.Top;
                // Everything starts hidden; PrikaziBodiranje decides what shows.
                panel.Visible = false;
                pnlBodiranje.Controls.Add(panel);
            }
        }

        /// <summary>
        /// Shows only the points panels of the current candidate's scoring type.
        /// </summary>
        private void PrikaziBodiranje()
        {
            // visible stays null when there is no current candidate, and the loop below then hides
            // every panel.
            Control[] visible = null;
            if (m_BindingSource.Current != null)
            {
                // A scoring type with no entry in m_Paneli also leaves visible null, so nothing is
                // shown for it.
                m_Paneli.TryGetValue(m_BindingSource.Current.TipNaBodiranje, out visible);
            }
            int height = 0;
            foreach (Control panel in pnlBodiranje.Controls)
            {
                // Array.IndexOf matches by the control instance, which is why a panel shared
                // between types is found for each of them.
                bool show = visible != null && Array.IndexOf(visible, panel) >= 0;
                panel.Visible = show;
                // For example, a 120-high counts block plus a 300-high matura panel gives a
                // minimum scroll size of m_SirinaBodiranje by 420; with nothing shown it is 0 by
                // 0.
                height += show ? panel.Height : 0;
            }
            // Mono gives no scroll bar for the panels docked to the top.
            pnlBodiranje.AutoScrollMinSize = new System.Drawing.Size(height > 0 ? m_SirinaBodiranje : 0, height);
        }

        void bcmbTipNaBodiranje_SelectedEnumValueChanged(object sender, EventArgs e)
        {
            PrikaziBodiranje();
        }

        void m_BindingSource_CurrentChanged(object sender, EventArgs e)
        {
            PrikaziBodiranje();
        }

        /// <summary>
        /// A new candidate gets its ID from the document-number provider when editing begins.
        /// </summary>
        void m_EditNavigate_Editing(object sender, EventArgs e)
        {
            if (m_EditNavigate.IsNew)
            {
                // The provider is looked up by its interface type from the global provider
                // manager.
                IDBDokumentNumber dokumentNumberDB = (IDBDokumentNumber)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBDokumentNumber));
                // Only a new record gets an ID here, before any field is typed; an existing
                // candidate keeps its own.
                m_BindingSource.Current.ID = dokumentNumberDB.GetDokumentID();
                // Clears the previous candidate's created/changed text, which does not belong to
                // the new record.
                lblMetaData.Text = string.Empty;
            }
            // Runs for new and existing records alike, as Current may have changed since the
            // panels were last chosen.
            PrikaziBodiranje();
            // Focus starts on the first required field.
            btxtUpisenBroj.Focus();
        }

        /// <summary>
        /// Points are calculated, then the rules are checked; a broken rule is shown and keeps the
        /// form in edit mode. A new candidate is saved, an existing one updated, with its points
        /// and study choices in the same transaction.
        /// </summary>
        void m_EditNavigate_EndingEdit(object sender, CancelEventArgs e)
        {
            // Another EndingEdit handler may already have cancelled; then nothing is calculated,
            // checked or saved.
            if (e.Cancel == true)
            {
                return;
            }

            CKandidat kandidat = m_BindingSource.Current;
            // Runs before CheckRules and before saving, so the rules and the database see the
            // freshly calculated candidate.
            PresmetkaNaBodovi.Presmetaj(kandidat);

            if (m_Rules.CheckRules() == false)
            {
                m_Rules.ShowBrokenRule(this);
                e.Cancel = true;
                return;
            }

            // IsNew is checked before IsEditMode; when neither is set, nothing is written and the
            // edit still ends.
            IDBKandidat kandidatDB = (IDBKandidat)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKandidat));
            if (m_EditNavigate.IsNew)
            {
                kandidatDB.Save(kandidat);
                return;
            }
            if (m_EditNavigate.IsEditMode)
            {
                kandidatDB.Update(kandidat);
                return;
            }
        }

        void m_EditNavigate_EndedEdit(object sender, EventArgs e)
        {
            // Runs after the save, so the label shows the stored creator and last changer.
            PrikaziMetaData();
        }

        /// <summary>
        /// Shows who created the current candidate and who last changed it.
        /// </summary>
        private void PrikaziMetaData()
        {
            // Cleared first so that with no candidate or no metadata the label is empty, not
            // stale.
            lblMetaData.Text = string.Empty;
            if (m_BindingSource.Current == null)
                return;

            IDBKandidat kandidatDB = (IDBKandidat)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKandidat));
            KanidatMetaData meta = kandidatDB.GetMetaData(m_BindingSource.Current.ID);
            if (meta == null)
                return;

            // First line: the translated STR_Kreiran text, the creator and the creation date; a
            // second line with STR_Promenet, the changer and the change date is added only when
            // PromenetOD is not empty.
            lblMetaData.Text = String.Format("{0}: {1} {2}", oXMultiLang.Language.GetString("STR_Kreiran"), meta.KreiranOD, meta.DatumKreiran);
            if (!String.IsNullOrEmpty(meta.PromenetOD))
            {
                lblMetaData.Text += String.Format("\n{0}: {1} {2}", oXMultiLang.Language.GetString("STR_Promenet"), meta.PromenetOD, meta.DatumPromena);
            }
        }

        /// <summary>
        /// A candidate picked by its UpisenBroj is read again in full and becomes the current one,
        /// ready for Edit.
        /// </summary>
        void m_KandidatPopup_Accept(object sender, PopupFormEventArgs e)
        {
            CKandidat picked = e.Object as CKandidat;
            // Anything that is not a CKandidat is ignored, and so is every pick while a record is
            // new or being edited, so an open edit is never replaced.
            if (picked == null || m_EditNavigate.IsNew || m_EditNavigate.IsEditMode)
                return;

            IDBKandidat kandidatDB = (IDBKandidat)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKandidat));
            // The popup's row is read again by ID; if the row is gone, FindByID gives null and the
            // form stays as it was.
            CKandidat kandidat = kandidatDB.FindByID(picked.ID);
            if (kandidat == null)
                return;

            // Lookups with no row come back as null; the form binds through them.
            if (kandidat.Nacionalnost == null) kandidat.Nacionalnost = new CNacionalnost();
            if (kandidat.KategorijaNaKandidat == null) kandidat.KategorijaNaKandidat = new CKategorijaNaKandidat();
            if (kandidat.GradNaStudiranje == null) kandidat.GradNaStudiranje = new CGradNaStudiranje();
            if (kandidat.Opstina == null) kandidat.Opstina = new COpstina();
            if (kandidat.StrednoUciliste == null) kandidat.StrednoUciliste = new CStrednoUciliste();
            if (kandidat.Struka == null) kandidat.Struka = new CStruka();

            // The binding source now holds a one-item list with just this candidate.
            m_BindingSource.Bind(new List<CKandidat>(new CKandidat[] { kandidat }), false);
            // Panels and metadata are refreshed here directly for the loaded candidate.
            PrikaziBodiranje();
            PrikaziMetaData();
        }

        void m_NacionalnostPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // The object feeds the label's Ime binding and the ID is the stored column;
            // ResetCurrentItem makes the bound controls read Current again so both update.
            CNacionalnost nacionalnost = e.Object as CNacionalnost;
            m_BindingSource.Current.Nacionalnost = nacionalnost;
            m_BindingSource.Current.NacionalnostID = nacionalnost.ID;
            m_BindingSource.ResetCurrentItem();
        }

        void m_KategorijaNaKandidatPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // Same as the nationality handler: object for the label, ID for the column, then a
            // refresh of the bound controls.
            CKategorijaNaKandidat kategorija = e.Object as CKategorijaNaKandidat;
            m_BindingSource.Current.KategorijaNaKandidat = kategorija;
            m_BindingSource.Current.KategorijaNaKandidatID = kategorija.ID;
            m_BindingSource.ResetCurrentItem();
        }

        void m_GradNaStudiranjePopup_Accept(object sender, PopupFormEventArgs e)
        {
            // Same pattern for the study city.
            CGradNaStudiranje grad = e.Object as CGradNaStudiranje;
            m_BindingSource.Current.GradNaStudiranje = grad;
            m_BindingSource.Current.GradNaStudiranjeID = grad.ID;
            m_BindingSource.ResetCurrentItem();
        }

        void m_OpstinaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // Same pattern for the municipality.
            COpstina opstina = e.Object as COpstina;
            m_BindingSource.Current.Opstina = opstina;
            m_BindingSource.Current.OpstinaID = opstina.ID;
            m_BindingSource.ResetCurrentItem();
        }

        void m_StrednoUcilistePopup_Accept(object sender, PopupFormEventArgs e)
        {
            // Same pattern for the secondary school.
            CStrednoUciliste uciliste = e.Object as CStrednoUciliste;
            m_BindingSource.Current.StrednoUciliste = uciliste;
            m_BindingSource.Current.StrednoUcilisteID = uciliste.ID;
            m_BindingSource.ResetCurrentItem();
        }

        void m_StrukaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // Same pattern for the field of study; it is the last lookup bound in
            // InitializeDataBinding.
            CStruka struka = e.Object as CStruka;
            m_BindingSource.Current.Struka = struka;
            m_BindingSource.Current.StrukaID = struka.ID;
            m_BindingSource.ResetCurrentItem();
        }
    }
}
