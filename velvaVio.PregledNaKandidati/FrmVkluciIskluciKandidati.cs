/*
 * Filters candidates into the top grid, lets the user move single rows into the
 * m_KandidatVkluciBindingSource or m_KandidatIskluciBindingSource grid, and on OK writes both side
 * grids back into the lists the caller passed in. All filter criteria build up in one shared
 * m_KandidatSearch object. The popup Accept handlers, the checkbox handlers and the Validated
 * handlers each change part of it. btnSearch_Click then hands it to the database provider. Results
 * go into m_KandidatBindingSource. The move buttons and keys take the row out of it and add it to
 * a side source, and Delete on a side grid drops the row again. OnClosing copies the side sources
 * out only when DialogResult is OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZalmeDor;
using ZalmeDor.Controls;
using ZalmeDor.DataBinding;
using ZalmeDor.Controls.Popup;
using static ZalmeDor.oXMultiLang;


namespace velvaVio.PregledNaKandidati
{
    public partial class FrmVkluciIskluciKandidati : Form
    {
        /// <summary>
        /// Holds the current search results shown in oxdgKandidati; each search clears it, and each
        /// move takes the chosen candidate out of it.
        /// </summary>
        private velvaVio.Kandidat.KandidatBindingSource m_KandidatBindingSource;
        private velvaVio.Nacionalnost.NacionalnostPopup m_NacionalnostPopup;
        private velvaVio.Nasoka.NasokaPopup m_NasokaPopup;
        /// <summary>
        /// Shared filter state that keeps what earlier handlers set, so each search uses every
        /// criterion chosen so far, not just the last change.
        /// </summary>
        private Data.CKandidatSearch m_KandidatSearch;
        private velvaVio.KategorijaNaKandidat.KategorijaNaKandidatPopup m_KategorijaNaKandidatPopup;
        private velvaVio.GradNaStudiranje.GradNaStudiranjePopup m_GradNaStudiranjePopup;
        /// <summary>
        /// These are the caller's lists, set only by the two-argument constructor; they seed the
        /// side grids and are cleared and refilled in place by OnClosing on OK.
        /// </summary>
        private List<Data.CKandidat> m_VkluciKandidati;
        private List<Data.CKandidat> m_IskluciKandidati;
        private velvaVio.Kandidat.KandidatBindingSource m_KandidatVkluciBindingSource;
        private velvaVio.Kandidat.KandidatBindingSource m_KandidatIskluciBindingSource;

        /// <summary>
        /// InitializeDataBinding must run before AddColumns, because it calls Columns.Clear on the
        /// two side grids; reversing the order would wipe the columns AddColumns just added.
        /// ClearControls comes last to blank the designer's placeholder text.
        /// </summary>
        public FrmVkluciIskluciKandidati()
        {
            InitializeComponent();
            gbVkluciKandidati.NormalRender.TitleFillColor = Color.DarkGreen;
            gbIskluciKandidati.NormalRender.TitleFillColor = Color.IndianRed;
            m_KandidatSearch = new Data.CKandidatSearch();
            InitializeDataBinding();
            AddColumns(oxdgKandidati);
            AddColumns(dgvKandidatiIskluci);
            AddColumns(dgvKandidatiVkluci);
            ClearControls();
        }

        /// <summary>
        /// Chaining to this() creates the binding sources first, so the Add calls below have
        /// somewhere to go; the search grid starts empty while the side grids show the caller's
        /// current lists.
        /// </summary>
        public FrmVkluciIskluciKandidati(List<Data.CKandidat> vkluciKandidati, List<Data.CKandidat> iskluciKandidati)
            :this()
        {
            m_VkluciKandidati = vkluciKandidati;
            m_IskluciKandidati = iskluciKandidati;

            foreach (Data.CKandidat kandidat in m_VkluciKandidati)
            {
                m_KandidatVkluciBindingSource.Add(kandidat);
            }

            foreach (Data.CKandidat kandidat in m_IskluciKandidati)
            {
                m_KandidatIskluciBindingSource.Add(kandidat);
            }
        }

        /// <summary>
        /// Only display text and ReadOnly flags are reset here; m_KandidatSearch is left as
        /// created. Nacionalnost and Nasoka boxes are made editable in InitializeDataBinding,
        /// Kategorija and Grad here.
        /// </summary>
        private void ClearControls()
        {
            btxtNacionalnost.Text = "";
            btxtNasoka.Text = "";
            btxtKategorija.Text = "";
            lblKategorija.Text = "";
            btxtGradNaStudii.Text = "";
            lblGradNaStudii.Text = "";
            btxtGradNaStudii.ReadOnly = false;
            btxtKategorija.ReadOnly = false;
        }

        /// <summary>
        /// Each popup is wired the same way: the text box is its ParentControl, the label beside it
        /// its DataMemberControl, the pfc button hosts it, and its Accept handler copies the chosen
        /// ID into m_KandidatSearch.
        /// </summary>
        private void InitializeDataBinding()
        {
            btxtNacionalnost.ReadOnly = false;
            m_NacionalnostPopup = new velvaVio.Nacionalnost.NacionalnostPopup();
            m_NacionalnostPopup.ParentControl = btxtNacionalnost;
            m_NacionalnostPopup.DataMemberControl = lblNacionalnost;
            m_NacionalnostPopup.Accept += new PopupFormEventHandler(m_NacionalnostPopup_Accept);
            pfcNacionalnost.PopupForm = m_NacionalnostPopup;            

            // The combo lists KandidatStatusEnum values but stays disabled, as set in the
            // designer, until bchkBoxStatus is checked.
            bcmbStatus.EnummerationType = typeof(Data.KandidatStatusEnum);

            btxtNasoka.ReadOnly = false;
            m_NasokaPopup = new velvaVio.Nasoka.NasokaPopup();
            m_NasokaPopup.ParentControl = btxtNasoka;
            m_NasokaPopup.DataMemberControl = lblNasoka;
            m_NasokaPopup.Accept += new PopupFormEventHandler(m_NasokaPopup_Accept);
            pfcNasoka.PopupForm = m_NasokaPopup;

            m_KategorijaNaKandidatPopup = new velvaVio.KategorijaNaKandidat.KategorijaNaKandidatPopup();
            m_KategorijaNaKandidatPopup.ParentControl = btxtKategorija;
            m_KategorijaNaKandidatPopup.DataMemberControl = lblKategorija;
            pfcKategorija.PopupForm = m_KategorijaNaKandidatPopup;
            m_KategorijaNaKandidatPopup.Accept += new PopupFormEventHandler(m_KategorijaNaKandidatPopup_Accept);

            m_GradNaStudiranjePopup = new velvaVio.GradNaStudiranje.GradNaStudiranjePopup();
            m_GradNaStudiranjePopup.ParentControl = btxtGradNaStudii;
            m_GradNaStudiranjePopup.DataMemberControl = lblGradNaStudii;
            pfcGradNaStudii.PopupForm = m_GradNaStudiranjePopup;
            m_GradNaStudiranjePopup.Accept += new PopupFormEventHandler(m_GradNaStudiranjePopup_Accept);

            m_KandidatBindingSource = new velvaVio.Kandidat.KandidatBindingSource();
            // Turning off automatic columns means the grid shows only the columns AddColumns adds.
            oxdgKandidati.AutoGenerateColumns = false;
            oxdgKandidati.DataSource = m_KandidatBindingSource;
            oxdgKandidati.AllowUserToOrderColumns = true;

            m_KandidatIskluciBindingSource = new velvaVio.Kandidat.KandidatBindingSource();
            dgvKandidatiIskluci.DataSource = m_KandidatIskluciBindingSource;

            m_KandidatVkluciBindingSource = new velvaVio.Kandidat.KandidatBindingSource();
            dgvKandidatiVkluci.DataSource = m_KandidatVkluciBindingSource;

            // Side grids get the same treatment after binding: automatic columns off and the
            // column list emptied, so AddColumns defines every column they show.
            dgvKandidatiIskluci.AutoGenerateColumns = false;
            dgvKandidatiIskluci.Columns.Clear();

            dgvKandidatiVkluci.AutoGenerateColumns = false;
            dgvKandidatiVkluci.Columns.Clear();

        }

        /// <summary>
        /// Builds fresh column objects on every call, so the three grids never share a column
        /// instance. Only seven columns go into the grid itself, ordered UpisenBroj, Prezime,
        /// TatkovoIme, Ime, Status, Nasoka, BodoviVkupno. The context menu holds entries for those
        /// and for further columns not added here. The menu is set on both the grid and its
        /// container; the designer has already placed every grid in a container, so Parent is not
        /// null.
        /// </summary>
        private void AddColumns(DataGridView dataGrid)
        {
            RedenBrojGridViewColumn redenCol = new RedenBrojGridViewColumn();
            redenCol.Width = 50;
            
            KandidatGridViewColumn upisenBrojCol = new KandidatGridViewColumn("UpisenBroj");
            upisenBrojCol.Width = 75;
            
            KandidatGridViewColumn embgCol = new KandidatGridViewColumn("EMBG");
            embgCol.Width = 120;
            
            KandidatImeColumn kandIme = new KandidatImeColumn();
            kandIme.Width = 275;

            KandidatGridViewColumn nacCol = new KandidatGridViewColumn("Nacionalnost.Ime");
            nacCol.Width = 100;
            nacCol.Alignment = DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn statusCol = new KandidatGridViewColumn("Status");
            statusCol.Width = 60;
            statusCol.Alignment = DataGridViewContentAlignment.MiddleLeft;

            KandidatNasokaColumn nasokaCol = new KandidatNasokaColumn();
            nasokaCol.Width = 120;
            nasokaCol.Alignment = DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn bodoviOdStredenCol = new KandidatGridViewColumn("Bodiranje.BodoviOdStredno");
            bodoviOdStredenCol.Width = 60;
            // N3 is the standard numeric format with three decimals, so a score of 12.5 is shown
            // as 12.500 with the current culture's separators.
            bodoviOdStredenCol.FormatString = "N3";
            bodoviOdStredenCol.Alignment = DataGridViewContentAlignment.MiddleRight;

            KandidatGridViewColumn bodoviDopolnitelniCol = new KandidatGridViewColumn("Bodiranje.BodoviDopolnitelni");
            bodoviDopolnitelniCol.Width = 60;
            bodoviDopolnitelniCol.FormatString = "N3";
            bodoviDopolnitelniCol.Alignment = DataGridViewContentAlignment.MiddleRight;

            KandidatGridViewColumn bodoviVkupnoCol = new KandidatGridViewColumn("Bodiranje.BodoviVkupno");
            bodoviVkupnoCol.Width = 60;
            bodoviVkupnoCol.FormatString = "N3";
            bodoviVkupnoCol.Alignment = DataGridViewContentAlignment.MiddleRight;

            KandidatGridViewColumn gradCol = new KandidatGridViewColumn("GradNaStudiranje.Ime");
            gradCol.Width = 100;
            gradCol.Alignment = DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn kategorijaCol = new KandidatGridViewColumn("KategorijaNaKandidat.Ime");
            kategorijaCol.Width = 100;
            kategorijaCol.Alignment = DataGridViewContentAlignment.MiddleLeft; 

            KandidatGridViewColumn prezimeCol = new KandidatGridViewColumn("Prezime");
            prezimeCol.Width = 100;
            prezimeCol.Alignment = DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn tatkoKImeCol = new KandidatGridViewColumn("TatkovoIme");
            tatkoKImeCol.Width = 100;
            tatkoKImeCol.Alignment = DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn imeCol = new KandidatGridViewColumn("Ime");
            imeCol.Width = 100;
            imeCol.Alignment = DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn opstCol = new KandidatGridViewColumn("Opstina.Ime");
            // This is the only column whose header text is set here, looked up from the
            // STR_OPSTINA language key.
            opstCol.HeaderText = Language.GetString("STR_OPSTINA");
            opstCol.Width = 100;
            opstCol.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dataGrid.Columns.Add(upisenBrojCol);
            dataGrid.Columns.Add(prezimeCol);
            dataGrid.Columns.Add(tatkoKImeCol);
            dataGrid.Columns.Add(imeCol);
            dataGrid.Columns.Add(statusCol);
            dataGrid.Columns.Add(nasokaCol);
            dataGrid.Columns.Add(bodoviVkupnoCol);
            ColumnContextMenu _menu = new ColumnContextMenu();

            _menu.MenuItems.Add(new ColumnMenuItem(upisenBrojCol, 1, dataGrid));
            _menu.MenuItems.Add(new ColumnMenuItem(kandIme, 1, dataGrid));  
            _menu.MenuItems.Add(new ColumnMenuItem(nacCol, 1, dataGrid));
            _menu.MenuItems.Add(new ColumnMenuItem(statusCol, 1, dataGrid));
            _menu.MenuItems.Add(new ColumnMenuItem(nasokaCol, 1, dataGrid));
            _menu.MenuItems.Add(new ColumnMenuItem(bodoviOdStredenCol, 1, dataGrid));
            _menu.MenuItems.Add(new ColumnMenuItem(bodoviDopolnitelniCol, 1, dataGrid));
            _menu.MenuItems.Add(new ColumnMenuItem(bodoviVkupnoCol, 1, dataGrid));
            _menu.MenuItems.Add(new ColumnMenuItem(embgCol, 1, dataGrid));
            _menu.MenuItems.Add(new ColumnMenuItem(gradCol, 1, dataGrid));
            _menu.MenuItems.Add(new ColumnMenuItem(kategorijaCol, 1, dataGrid));

            _menu.MenuItems.Add(new ColumnMenuItem(prezimeCol, 1, dataGrid));
            _menu.MenuItems.Add(new ColumnMenuItem(tatkoKImeCol, 1, dataGrid));
            _menu.MenuItems.Add(new ColumnMenuItem(imeCol, 1, dataGrid));

            _menu.MenuItems.Add(new ColumnMenuItem(opstCol, 1, dataGrid));
            
            dataGrid.ContextMenu = _menu;
            dataGrid.Parent.ContextMenu = _menu;
        }


        /// <summary>
        /// Copies the ID of the accepted object into the filter; the next search uses it. Emptying
        /// the text box later resets it to -1 in btxtNacionalnost_Validated.
        /// </summary>
        private void m_NacionalnostPopup_Accept(object sender, PopupFormEventArgs e)
        {
            Data.CNacionalnost nac = e.Object as Data.CNacionalnost;
            m_KandidatSearch.NacionalnostID = nac.ID;
        }

        private void m_NasokaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            Data.CNasoka nasoka = e.Object as Data.CNasoka;
            m_KandidatSearch.NasokaID = nasoka.ID;
        }

        private void m_GradNaStudiranjePopup_Accept(object sender, PopupFormEventArgs e)
        {
            Data.CGradNaStudiranje grad = e.Object as Data.CGradNaStudiranje;
            m_KandidatSearch.GradNaStudiranjeID = grad.ID;
        }

        private void m_KategorijaNaKandidatPopup_Accept(object sender, PopupFormEventArgs e)
        {
            Data.CKategorijaNaKandidat kat = e.Object as Data.CKategorijaNaKandidat;
            m_KandidatSearch.KategorijaNaKandidatID = kat.ID;
        }

        /// <summary>
        /// Checking the box enables the combo and switches status filtering on; Status itself
        /// changes only in bcmbStatus_SelectedIndexChanged, so checking the box without picking a
        /// value leaves Status as it was.
        /// </summary>
        private void bchkBoxStatus_CheckedChanged(object sender, EventArgs e)
        {
            if (bchkBoxStatus.Checked)
            {
                bcmbStatus.Enabled = true;
                m_KandidatSearch.SearchPoStatus = true;
            }
            else
            {
                bcmbStatus.Enabled = false;
                m_KandidatSearch.SearchPoStatus = false;
            }
        }

        private void bcmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The filter receives the combo's display text, not the enum value.
            m_KandidatSearch.Status = bcmbStatus.Text;
        }

        /// <summary>
        /// Each of these four handlers copies its checkbox state straight into the matching flag;
        /// how the flag narrows results is up to the provider.
        /// </summary>
        private void bchkNeNacionalnost_CheckedChanged(object sender, EventArgs e)
        {
            m_KandidatSearch.NeSeVoNacionalnost = bchkNeNacionalnost.Checked;
        }

        private void bchkNeNasoka_CheckedChanged(object sender, EventArgs e)
        {
            m_KandidatSearch.NeSeVoNasoka = bchkNeNasoka.Checked;
        }

        private void bchkNeKategorija_CheckedChanged(object sender, EventArgs e)
        {
            m_KandidatSearch.NeSeVoKategorija = bchkNeKategorija.Checked;
        }

        private void bchkNeGrad_CheckedChanged(object sender, EventArgs e)
        {
            m_KandidatSearch.NeSeVoGrad = bchkNeGrad.Checked;
        }

        /// <summary>
        /// Both move buttons are switched off first and turned back on only when rows come back, so
        /// an empty result leaves them disabled. The provider is looked up by its interface type,
        /// and "OrderUpisenBroj" is passed through as the ordering key. Candidates already moved to
        /// a side grid can show up here again, since nothing in this form filters them out.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            btnIskluci.Enabled = false;
            btnVkluci.Enabled = false;
            m_KandidatBindingSource.Clear();
            velvaVio.DatabseProviders.IDBKandidat kandProvider = (velvaVio.DatabseProviders.IDBKandidat)oXDBProviderManager.DBProviders.GetProvider(typeof(velvaVio.DatabseProviders.IDBKandidat));
            List<Data.CKandidat> kandidati = kandProvider.SearchByFilter(m_KandidatSearch, "OrderUpisenBroj");
            m_KandidatBindingSource.Bind(kandidati, false);
            if (m_KandidatBindingSource.Count > 0)
            {
                btnIskluci.Enabled = true;
                btnVkluci.Enabled = true;
            }
        }        

        /// <summary>
        /// MultiSelect is off, so SelectedRows holds at most one row. Its Index matches the
        /// position in m_KandidatBindingSource because the grid is bound directly to it. Removing
        /// the candidate afterwards means the same search result cannot be moved twice.
        /// </summary>
        private void btnVkluci_Click(object sender, EventArgs e)
        {
            if (oxdgKandidati.SelectedRows.Count > 0)
            {
                int index = oxdgKandidati.SelectedRows[0].Index;
                Data.CKandidat kand = m_KandidatBindingSource[index];
                m_KandidatVkluciBindingSource.Add(kand);
                m_KandidatBindingSource.Remove(kand);
            }
        }

        private void btnIskluci_Click(object sender, EventArgs e)
        {
            if (oxdgKandidati.SelectedRows.Count > 0)
            {
                int index = oxdgKandidati.SelectedRows[0].Index;
                Data.CKandidat kand = m_KandidatBindingSource[index];
                m_KandidatIskluciBindingSource.Add(kand);
                m_KandidatBindingSource.Remove(kand);
            }
        }

        private void oxdgKandidati_KeyPress(object sender, KeyPressEventArgs e)
        {           
        }

        /// <summary>
        /// Keys.Add and Keys.Subtract are the numeric keypad plus and minus; the handlers are
        /// called with null arguments, which they never read.
        /// </summary>
        private void oxdgKandidati_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Add)
            {
                btnVkluci_Click(null, null);
            } 
            else if (e.KeyCode == Keys.Subtract)
            {
                btnIskluci_Click(null, null);
            }
        }

        /// <summary>
        /// Delete only drops the candidate from the side grid; it does not return to the search
        /// grid until a new search finds it again.
        /// </summary>
        private void dgvKandidatiVkluci_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (dgvKandidatiVkluci.SelectedRows.Count>0)
                {
                    int index = dgvKandidatiVkluci.SelectedRows[0].Index;
                    Data.CKandidat kand = m_KandidatVkluciBindingSource[index];
                    m_KandidatVkluciBindingSource.Remove(kand);
                }                
            }
        }

        private void dgvKandidatiIskluci_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (dgvKandidatiIskluci.SelectedRows.Count > 0)
                {
                    int index = dgvKandidatiIskluci.SelectedRows[0].Index;
                    Data.CKandidat kand = m_KandidatIskluciBindingSource[index];
                    m_KandidatIskluciBindingSource.Remove(kand);
                }
            }
        }

        /// <summary>
        /// Setting OK before Close is what makes OnClosing copy the side grids back to the caller.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The designer also sets this button as CancelButton with DialogResult Cancel, so Escape
        /// takes the same path and the caller's lists stay unchanged.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// The caller's list instances are kept and refilled in place, so anyone holding a
        /// reference sees the new contents; any result other than OK leaves them as they were.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            if (DialogResult == DialogResult.OK)
            {
                m_VkluciKandidati.Clear();
                foreach (Data.CKandidat kand in m_KandidatVkluciBindingSource)
                {
                    m_VkluciKandidati.Add(kand);
                }

                m_IskluciKandidati.Clear();
                foreach (Data.CKandidat kand in m_KandidatIskluciBindingSource)
                {
                    m_IskluciKandidati.Add(kand);
                }
            }
        }

        /// <summary>
        /// Typing text by hand never changes the ID; only a popup Accept does. Emptying the box
        /// resets the ID to -1, the value these handlers use for a cleared field.
        /// </summary>
        private void btxtNacionalnost_Validated(object sender, EventArgs e)
        {
            if (btxtNacionalnost.Text == "")
            {
                m_KandidatSearch.NacionalnostID = -1;
                lblNacionalnost.Text = "";
            }
        }

        private void btxtNasoka_Validated(object sender, EventArgs e)
        {

            // Unlike the Kategorija and Grad handlers, this compares untrimmed text, so a box
            // holding only spaces keeps its old ID here but would be reset there.
            if (btxtNasoka.Text == "")
            {
                m_KandidatSearch.NasokaID = -1;
                lblNasoka.Text = "";
            }
        }

        private void btxtKategorija_Validated(object sender, EventArgs e)
        {
            // Trim() counts whitespace-only text as empty, so "  " resets the ID to -1 and blanks
            // the label.
            if (btxtKategorija.Text.Trim() == "")
            { 
                m_KandidatSearch.KategorijaNaKandidatID = -1;
                lblKategorija.Text = "";
            }
        }

        private void btxtGradNaStudii_Validated(object sender, EventArgs e)
        {
            if (btxtGradNaStudii.Text.Trim() == "")
            {
                m_KandidatSearch.GradNaStudiranjeID = -1;
                lblGradNaStudii.Text = "";
            }
        }
    }
}
