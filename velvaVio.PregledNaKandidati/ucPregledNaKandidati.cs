/*
 * Shows candidates from a database search in a grid, and prints or exports them. The filter
 * widgets write straight into one shared CKandidatSearch object through their event handlers.
 * btnSearch_Click sends that object to the IDBKandidat provider, adds the hand-picked include list
 * and removes the exclude list (both matched by UpisenBroj), sorts the result and binds it to
 * m_KandidatBindingSource. Printing builds a new DGVPrinter from the header, footer and commission
 * boxes, and can swap in a sub-range of rows taken from the OD and DO boxes. Filters are saved and
 * reloaded as KandidatiFilter objects, and loading pushes the stored values back into the widgets
 * before searching again.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Xml.Serialization;

using velvaVio.Data;
using velvaVio.PregledNaKandidati.Properties;
using velvaVio.Kandidat;
using velvaVio.Nacionalnost;
using velvaVio.Nasoka;
using velvaVio.KategorijaNaKandidat;
using velvaVio.GradNaStudiranje;

using ZalmeDor.GUI;
using ZalmeDor.Controls;
using ZalmeDor.DataBinding;

using velvaVio.DGVPrinter;

using velvaVio.DatabseProviders;


namespace velvaVio.PregledNaKandidati
{
    public partial class ucPregledNaKandidati : ZalmeDor.GUI.BaseWindowContent 
    {
        #region DataBinding
        /// <summary>
        /// Data source of the grid; btnSearch_Click refills it, and PecatiOdDo, the export and the
        /// OD/DO clamping read its rows and count.
        /// </summary>
        KandidatBindingSource m_KandidatBindingSource;

        ZalmeDor.Controls.oXEditNavigateEx m_EditNavigate;
        NacionalnostPopup m_NacionalnostPopup;
        NasokaPopup m_NasokaPopup;
        /// <summary>
        /// Criteria object shared by the filter handlers: the popups, checkboxes and status combo
        /// write into it and the search reads it. cmdFilterLoad_Click replaces it as a whole, so
        /// handlers must always reach it through this field and never keep a copy.
        /// </summary>
        velvaVio.Data.CKandidatSearch m_KandidatSearch;
        /// <summary>
        /// Recreated by InitPrinting before each print or preview, so each run picks up the current
        /// header, footer and commission text.
        /// </summary>
        velvaVio.DGVPrinter.DGVPrinter printer;
        velvaVio.KategorijaNaKandidat.KategorijaNaKandidatPopup m_KategorijaNaKandidatPopup;
        velvaVio.GradNaStudiranje.GradNaStudiranjePopup m_GradNaStudiranjePopup;
        /// <summary>
        /// Created in cmdButton1_Click and disposed as soon as its modal dialog closes.
        /// </summary>
        FrmVkluciIskluciKandidati m_FrmVkluciIskluciKandidati;


        /// <summary>
        /// Null until a filter is saved or loaded; after that cmdSaveFilter_Click copies its
        /// Oznaka, Description and ID into the next save.
        /// </summary>
        velvaVio.Data.KandidatiFilter m_KandidatiFilter;

        #endregion

        /// <summary>
        /// Order key passed to SearchByFilter and stored in saved filters, holding
        /// "OrderUpisenBroj" or "BodoviVkupno"; the grid's final order still comes from the
        /// client-side sort in btnSearch_Click.
        /// </summary>
        string m_PropertyNameForOrder="";

        /// <summary>
        /// Candidates forced into each result and candidates forced out of it. Both lists are
        /// handed by reference to FrmVkluciIskluciKandidati and KandidatiFilter, and
        /// cmdFilterLoad_Click replaces them.
        /// </summary>
        List<velvaVio.Data.CKandidat> m_VkluciKandidati = new List<velvaVio.Data.CKandidat>();
        List<velvaVio.Data.CKandidat> m_IskluciKandidati = new List<velvaVio.Data.CKandidat>();
        public ucPregledNaKandidati()
        {
            // The designer controls must exist before any line below touches them.
            InitializeComponent();
            // Created before InitializeDataBinding so the popup Accept handlers have a target from
            // the very first selection.
            m_KandidatSearch = new CKandidatSearch();
            InitializeDataBinding();
            AddColumns();
            // Removes the designer placeholder text "oXTextBox" and makes the read-only boxes
            // editable.
            ClearControls();
            // Matches bRbtnPoUpisenBroj, which the designer checks before wiring its
            // CheckedChanged handler, so that handler never ran for the initial state.
            m_PropertyNameForOrder = "OrderUpisenBroj";

        }

        private void ClearControls()
        {
            // The designer marks all these boxes read-only; here they are opened for typing.
            btxtBoxHeader.ReadOnly = false;
            btxtFooter1.ReadOnly = false;
            btxtFooter2.ReadOnly = false;
            btxtFooter3.ReadOnly = false;
            btxtKomisija1.ReadOnly = false;
            btxtKomisija2.ReadOnly = false;
            btxtKomisija3.ReadOnly = false;
            // Kept disabled until bchkBoxStatus is checked, the same state
            // bchkBoxStatus_CheckedChanged gives for an unchecked box.
            bcmbStatus.Enabled = false;
            btxtOD.ReadOnly = false;
            btxtDO.ReadOnly = false;


            // Only the display texts are reset; no search ID is touched, and m_KandidatSearch is
            // still fresh at this point.
            btxtNacionalnost.Text = "";
            btxtNasoka.Text = "";
           
            btxtBoxHeader.Text = "";
            btxtFooter1.Text = "";
            btxtFooter2.Text = "";
            btxtFooter3.Text = "";
            btxtKomisija1.Text = "";
            btxtKomisija2.Text = "";
            btxtKomisija3.Text = "";


            btxtKategorija.Text = "";
            lblKategorija.Text = "";
            btxtGradNaStudii.Text = "";
            lblGradNaStudii.Text = "";
            // The line index box is opened for typing too, but the gbLinija group around it stays
            // disabled until bchkLinija is checked.
            btxtLinijaIndex.ReadOnly = false;
            btxtGradNaStudii.ReadOnly = false;
            btxtKategorija.ReadOnly = false;

        }
        #region Inicijalizacija
        private void InitializeDataBinding()
        {

            // Each lookup is wired the same way: the code box is the popup's ParentControl, the
            // bordered label is its DataMemberControl, the picker button opens it, and Accept
            // copies the chosen ID into m_KandidatSearch.
            btxtNacionalnost.ReadOnly = false;
            m_NacionalnostPopup = new NacionalnostPopup();
            m_NacionalnostPopup.ParentControl = btxtNacionalnost;
            m_NacionalnostPopup.DataMemberControl = lblNacionalnost;
            m_NacionalnostPopup.Accept += new ZalmeDor.Controls.Popup.PopupFormEventHandler(m_NacionalnostPopup_Accept);
            pfcNacionalnost.PopupForm = m_NacionalnostPopup;

            // The combo lists the members of KandidatStatusEnum; UpdateFlterUI uses this same type
            // to parse a saved status back.
            bcmbStatus.EnummerationType = typeof(velvaVio.Data.KandidatStatusEnum);

            btxtNasoka.ReadOnly = false;
            m_NasokaPopup = new NasokaPopup();
            m_NasokaPopup.ParentControl = btxtNasoka;
            m_NasokaPopup.DataMemberControl = lblNasoka;
            m_NasokaPopup.Accept += new ZalmeDor.Controls.Popup.PopupFormEventHandler(m_NasokaPopup_Accept);
            pfcNasoka.PopupForm = m_NasokaPopup;



            m_KategorijaNaKandidatPopup = new velvaVio.KategorijaNaKandidat.KategorijaNaKandidatPopup();
            m_KategorijaNaKandidatPopup.ParentControl = btxtKategorija;
            m_KategorijaNaKandidatPopup.DataMemberControl = lblKategorija;
            pfcKategorija.PopupForm = m_KategorijaNaKandidatPopup;
            m_KategorijaNaKandidatPopup.Accept += new ZalmeDor.Controls.Popup.PopupFormEventHandler(m_KategorijaNaKandidatPopup_Accept);

            m_GradNaStudiranjePopup = new velvaVio.GradNaStudiranje.GradNaStudiranjePopup();
            m_GradNaStudiranjePopup.ParentControl = btxtGradNaStudii;
            m_GradNaStudiranjePopup.DataMemberControl = lblGradNaStudii;
            pfcGradNaStudii.PopupForm = m_GradNaStudiranjePopup;
            m_GradNaStudiranjePopup.Accept += new ZalmeDor.Controls.Popup.PopupFormEventHandler(m_GradNaStudiranjePopup_Accept);






            m_KandidatBindingSource = new KandidatBindingSource();
            // Without this the grid would add a column for each public property of the bound
            // items; only the columns built in AddColumns should appear.
            oxdgKandidati.AutoGenerateColumns = false;
            oxdgKandidati.DataSource = m_KandidatBindingSource;
            // Lets the user drag columns into a different order.
            oxdgKandidati.AllowUserToOrderColumns = true;
            
        }

        private void AddColumns()
        {
            // Row-number column; it is added to the grid but has no entry in the context menu
            // below.
            RedenBrojGridViewColumn RedBroj = new RedenBrojGridViewColumn();
            RedBroj.Width = 50;



            // Each KandidatGridViewColumn is built from a member name string. Sixteen columns are
            // created here, but only eight of them (counting RedBroj) go into the grid at start;
            // the rest can be reached only through the context menu.
            KandidatGridViewColumn UpisenBrojColumn = new KandidatGridViewColumn("UpisenBroj");
            UpisenBrojColumn.Width = 75;

            KandidatGridViewColumn EMBGColumn = new KandidatGridViewColumn("EMBG");
            EMBGColumn.Width = 120;

            KandidatImeColumn ImeColumn = new KandidatImeColumn();
            ImeColumn.Width = 275;

            KandidatGridViewColumn NacionalnostColumn = new KandidatGridViewColumn("Nacionalnost.Ime");
            NacionalnostColumn.Width = 100;
            NacionalnostColumn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn StatusColumn = new KandidatGridViewColumn("Status");
            StatusColumn.Width = 60;
            StatusColumn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            KandidatNasokaColumn NasokaColumn = new KandidatNasokaColumn();
            NasokaColumn.Width = 120;
            NasokaColumn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn BodoviOdStrednoColumn = new KandidatGridViewColumn("Bodiranje.BodoviOdStredno");
            BodoviOdStrednoColumn.Width = 60;
            // N3 is the standard numeric format with three decimals and group separators, so 12.5
            // shows as 12.500 and 1234.5 as 1,234.500 under an English culture.
            BodoviOdStrednoColumn.FormatString = "N3";
            BodoviOdStrednoColumn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            KandidatGridViewColumn BodoviDopolnitelniColumn = new KandidatGridViewColumn("Bodiranje.BodoviDopolnitelni");
            BodoviDopolnitelniColumn.Width = 60;
            BodoviDopolnitelniColumn.FormatString = "N3";
            BodoviDopolnitelniColumn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            KandidatGridViewColumn BodoviVkupnoColumn = new KandidatGridViewColumn("Bodiranje.BodoviVkupno");
            BodoviVkupnoColumn.Width = 60;
            BodoviVkupnoColumn.FormatString = "N3";
            BodoviVkupnoColumn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            KandidatGridViewColumn GradNaStudiColumn = new KandidatGridViewColumn("GradNaStudiranje.Ime");
            GradNaStudiColumn.Width = 100;
            GradNaStudiColumn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn KategorijaNaKColumn = new KandidatGridViewColumn("KategorijaNaKandidat.Ime");
            KategorijaNaKColumn.Width = 100;
            KategorijaNaKColumn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn PrezimeColumn = new KandidatGridViewColumn("Prezime");
            PrezimeColumn.Width = 100;
            PrezimeColumn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn TatkovoImeColumn = new KandidatGridViewColumn("TatkovoIme");
            TatkovoImeColumn.Width = 100;
            TatkovoImeColumn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn KandidatImeColumn = new KandidatGridViewColumn("Ime");
            KandidatImeColumn.Width = 100;
            KandidatImeColumn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn OpstinaColumn = new KandidatGridViewColumn("Opstina.Ime");
            // Only this column and UpisenRok get a header looked up here by language string key.
            OpstinaColumn.HeaderText = ZalmeDor.oXMultiLang.Language.GetString("STR_OPSTINA");
            OpstinaColumn.Width = 100;
            OpstinaColumn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            KandidatGridViewColumn UpisenRokColumn = new KandidatGridViewColumn("UpisenRok");
            UpisenRokColumn.HeaderText = ZalmeDor.oXMultiLang.Language.GetString("STR_UpisenRok");
            UpisenRokColumn.Width = 100;
            UpisenRokColumn.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;


            // The starting layout is RedBroj, UpisenBroj, Prezime, TatkovoIme, Ime, Status, Nasoka
            // and BodoviVkupno.
            this.oxdgKandidati.Columns.Add(RedBroj);
            this.oxdgKandidati.Columns.Add(UpisenBrojColumn);
            this.oxdgKandidati.Columns.Add(PrezimeColumn);
            this.oxdgKandidati.Columns.Add(TatkovoImeColumn);
            this.oxdgKandidati.Columns.Add(KandidatImeColumn);
            this.oxdgKandidati.Columns.Add(StatusColumn);
            this.oxdgKandidati.Columns.Add(NasokaColumn);
            this.oxdgKandidati.Columns.Add(BodoviVkupnoColumn);


            // One ColumnContextMenu holds sixteen entries; each ColumnMenuItem receives its
            // column, the value 1 and the grid.
            ColumnContextMenu menu = new ColumnContextMenu();

            // The same menu object is also set on the grid and on the dgKandidati group, so a
            // right-click on any of the three opens it.
            this.pnlComands.ContextMenu = menu;


            menu.MenuItems.Add(new ColumnMenuItem(UpisenBrojColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(ImeColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(NacionalnostColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(StatusColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(NasokaColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(BodoviOdStrednoColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(BodoviDopolnitelniColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(BodoviVkupnoColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(EMBGColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(GradNaStudiColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(KategorijaNaKColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(PrezimeColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(TatkovoImeColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(KandidatImeColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(OpstinaColumn, 1, this.oxdgKandidati));
            menu.MenuItems.Add(new ColumnMenuItem(UpisenRokColumn, 1, this.oxdgKandidati));
            this.oxdgKandidati.ContextMenu = menu;

            this.dgKandidati.ContextMenu = menu;
        }

        private void InitPrinting()
        {
            // A new printer on each call, so text edited since the last print is used.
            printer = new velvaVio.DGVPrinter.DGVPrinter();
           
            // The title and the commission names are trimmed, while the footer strings go in
            // exactly as typed.
            printer.Title = btxtBoxHeader.Text.Trim();
            printer.TitleFont = new Font("Verdana", 12f, FontStyle.Bold, GraphicsUnit.Point, 204);
            



            printer.PrintMargins = new System.Drawing.Printing.Margins(30, 30, 30, 30);
            printer.TitleFormatFlags = System.Drawing.StringFormatFlags.DisplayFormatControl;
            printer.PageNumbers = true;
            
            printer.PageNumberOnSeparateLine = true;
            printer.PageNumberInHeader = false;
            printer.PorportionalColumns = false;

            printer.HeaderCellAlignment = StringAlignment.Near;

            //set footers
            printer.FooterString1 = btxtFooter1.Text;
            // FooterAlignment, FooterSpacing and FooterFont are single properties, so the two
            // later blocks assign the same values again.
            printer.FooterAlignment = StringAlignment.Near;
            printer.FooterSpacing = 15.0f;
            printer.FooterFont = new Font("Verdana", 10f, FontStyle.Bold, GraphicsUnit.Point, 204);

            printer.FooterString2 = btxtFooter2.Text;
            printer.FooterAlignment = StringAlignment.Near;
            printer.FooterSpacing = 15.0f;
            printer.FooterFont = new Font("Verdana", 10f, FontStyle.Bold, GraphicsUnit.Point, 204);


            printer.FooterString3 = btxtFooter3.Text;
            printer.FooterAlignment = StringAlignment.Near;
            printer.FooterSpacing = 15.0f;
            printer.FooterFont = new Font("Verdana", 10f, FontStyle.Bold, GraphicsUnit.Point, 204);

            //add komisija
            printer.Komisija.Add(btxtKomisija1.Text.Trim());
            printer.Komisija.Add(btxtKomisija2.Text.Trim());
            printer.Komisija.Add(btxtKomisija3.Text.Trim());

            // A line is drawn only when bchkLinija is set, and only then is LinijaIndex parsed;
            // int.Parse needs a number in that box, and the digit-only key filter on
            // btxtLinijaIndex keeps letters out.
            printer.CrtajLinija = bchkLinija.Checked;
            if (printer.CrtajLinija)
            {
                printer.LinijaIndex = int.Parse(btxtLinijaIndex.Text);
            }

        }



        /// <returns>vraka KandidatBindingSource ako e izvrshen FromTo pecatenje=>OD,DO</returns>
        private KandidatBindingSource PecatiOdDo()
        {

            // Null tells the callers to print the grid as bound; a new source means a narrower
            // range was asked for.
            KandidatBindingSource NewKandidatBindingSource = null;
            // An empty box stands for the start or the end of the result.
            int OD;
            if (!int.TryParse(btxtOD.Text, out OD)) OD = 1;
            int DO;
            if (!int.TryParse(btxtDO.Text, out DO)) DO = m_KandidatBindingSource.Count;


            // With 37 rows, OD 1 and DO 37 gives null. OD 5 and DO 10 copies the rows at indexes 4
            // through 9, which is six candidates.
            if (OD > 1 || DO < m_KandidatBindingSource.Count)
            {

                NewKandidatBindingSource = new KandidatBindingSource();
                // OD is 1-based and inclusive, so the loop starts at OD-1 (never below 0) and stops before DO.
                for (int i = Math.Max(OD - 1, 0); i < DO; i++)
                {
                    NewKandidatBindingSource.Add(m_KandidatBindingSource[i]);
                }
            }

            return NewKandidatBindingSource;

        }
        #endregion
        #region Events

        void m_NacionalnostPopup_Accept(object sender, ZalmeDor.Controls.Popup.PopupFormEventArgs e)
        {
            // e.Object is cast with as, and the chosen item's ID becomes NacionalnostID in the
            // shared search object; the three Accept handlers below do the same for their own
            // criterion.
            velvaVio.Data.CNacionalnost nasl = e.Object as velvaVio.Data.CNacionalnost;

            m_KandidatSearch.NacionalnostID = nasl.ID;
        }


        void m_NasokaPopup_Accept(object sender, ZalmeDor.Controls.Popup.PopupFormEventArgs e)
        {
            velvaVio.Data.CNasoka nasl = e.Object as velvaVio.Data.CNasoka;

            m_KandidatSearch.NasokaID = nasl.ID;
        }

        void m_GradNaStudiranjePopup_Accept(object sender, ZalmeDor.Controls.Popup.PopupFormEventArgs e)
        {
            velvaVio.Data.CGradNaStudiranje nasl = e.Object as velvaVio.Data.CGradNaStudiranje;
            m_KandidatSearch.GradNaStudiranjeID = nasl.ID;
        }


        void m_KategorijaNaKandidatPopup_Accept(object sender, ZalmeDor.Controls.Popup.PopupFormEventArgs e)
        {
            velvaVio.Data.CKategorijaNaKandidat nasl = e.Object as velvaVio.Data.CKategorijaNaKandidat;
            m_KandidatSearch.KategorijaNaKandidatID = nasl.ID;
        }


        private void btnSearch_Load(object sender, EventArgs e)
        {

        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The print buttons stay off until the new result is known to be non-empty.
            btnPrint.Enabled = false;
            btnPrintPreview.Enabled = false;
            this.m_KandidatBindingSource.Clear();

            // The provider is looked up by interface type on every search.
            velvaVio.DatabseProviders.IDBKandidat dbKandidat =
            (velvaVio.DatabseProviders.IDBKandidat)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(velvaVio.DatabseProviders.IDBKandidat));


            // The order key goes to the provider, yet the list is sorted again below after the
            // include and exclude lists are merged.
            List<CKandidat> kandidati = dbKandidat.SearchByFilter(m_KandidatSearch, m_PropertyNameForOrder);

            bool exists = false;


            // Appends each forced-in candidate whose UpisenBroj is not already in the result.
            // Example: the search returns 10, m_VkluciKandidati holds 3, one of them is already
            // found, so 2 are appended and the list has 12.
            foreach (CKandidat item1 in m_VkluciKandidati)
            {
                exists = false;
                foreach (CKandidat item2 in kandidati)
                {
                    if (item1.UpisenBroj == item2.UpisenBroj)
                    {
                        exists = true;
                        break;
                    }
                }
                if (exists == false)
                {
                    kandidati.Add(item1);
                }
            }


            bool owned = false;
            CKandidat remeveFromList = null;
            // For each forced-out candidate, removes the first result entry with the same
            // UpisenBroj. Continuing the example, 2 excluded candidates of which 1 is present
            // leave 11.
            foreach (CKandidat item1 in m_IskluciKandidati)
            {
                owned = false;
                remeveFromList = null;
                foreach (CKandidat item2 in kandidati)
                {
                    if (item1.UpisenBroj == item2.UpisenBroj)
                    {
                        owned = true;
                        remeveFromList = item2;
                        break;
                    }
                }
                if (owned == true)
                {
                    kandidati.Remove(remeveFromList);
                }
            }

            //sort kandidati based on PropertyNameForOrder;
            if (this.bRbtnPoUpisenBroj.Checked)
            {
                // This sort places the appended forced-in candidates correctly. The comparer is
                // chosen from the radio button itself, not from m_PropertyNameForOrder.
                kandidati.Sort(new SortKandidatByUpisenBroj());
            }
            else
            {
                kandidati.Sort(new SortKandidatByBodovi());
            }

            m_KandidatBindingSource.Bind(kandidati, false);

            if (m_KandidatBindingSource.Count != 0)
            {
                btnPrint.Enabled = true;
                btnPrintPreview.Enabled = true;
            }

            // Resets the print range to the whole result, for example 1 and 11; btxtOD_Validated
            // then clamps later edits to this count.
            btxtOD.Text = "1";
            btxtDO.Text = m_KandidatBindingSource.Count.ToString();

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A null result means no sub-range, so the grid is printed as currently bound.
            KandidatBindingSource PecatiOD_DO = PecatiOdDo();
            if (PecatiOD_DO == null)
            {
                //pecati normalno

                InitPrinting();
                // The page setup dialog is shown before each print.
                printer.DispalyPageSetup();
                printer.PrintDataGridView(oxdgKandidati);
            }
            else
            {
                //pecati specificna lista
                oxdgKandidati.DataSource = PecatiOD_DO;
                // The grid points at the sub-range only for this print. InitPrinting runs after
                // the swap; then the main source is put back and the temporary list is emptied.
                InitPrinting();
                printer.DispalyPageSetup();
                printer.PrintDataGridView(oxdgKandidati);
                oxdgKandidati.DataSource = m_KandidatBindingSource;
                PecatiOD_DO.Clear();
                PecatiOD_DO = null;
            }
        }
        /// <summary>
        /// ova e full kopija od gorniot samo so printerView
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            // Same flow as btnPrint_Click, but ends in a preview instead of a print.
            KandidatBindingSource PecatiOD_DO = PecatiOdDo();
            if (PecatiOD_DO == null)
            {
                //pecati normalno

                InitPrinting();
                printer.DispalyPageSetup();
                printer.PrintPreviewDataGridView(oxdgKandidati);
            }
            else
            {
                //pecati specificna lista
                oxdgKandidati.DataSource = null;
                // DataSource is cleared to null before the sub-range is bound.
                oxdgKandidati.DataSource = PecatiOD_DO;
                InitPrinting();
                printer.DispalyPageSetup();
                printer.PrintPreviewDataGridView(oxdgKandidati);
                oxdgKandidati.DataSource = m_KandidatBindingSource;
                PecatiOD_DO.Clear();
                PecatiOD_DO = null;

                // The search runs again, which refreshes the grid and resets OD and DO to 1 and
                // the row count; a partial preview therefore leaves the typed range replaced.
                // btnPrint_Click does not do this.
                btnSearch_Click(null, null);
            }


        }


        private void bchkBoxStatus_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking only clears SearchPoStatus and disables the combo;
            // m_KandidatSearch.Status keeps its last value.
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
            // Stores the display text. UpdateFlterUI passes it to Enum.Parse, so it must be a
            // member name of KandidatStatusEnum for a saved filter to reload.
            m_KandidatSearch.Status = bcmbStatus.Text;
        }

        private void btxtNacionalnost_Validated(object sender, EventArgs e)
        {
            // Emptying the box and leaving it drops the criterion: the ID becomes -1 and the label
            // is blanked. Typing a different non-empty code changes nothing here; only a popup
            // Accept sets a new ID.
            if (btxtNacionalnost.Text == "")
            {
                m_KandidatSearch.NacionalnostID = -1;
                lblNacionalnost.Text = "";
            }
        }

        private void btxtNasoka_Validated(object sender, EventArgs e)
        {
            if (btxtNasoka.Text == "")
            {
                m_KandidatSearch.NasokaID = -1;
                lblNasoka.Text = "";
            }
        }

        private void btxtKategorija_Validated(object sender, EventArgs e)
        {
            // Unlike the nationality and Nasoka boxes, this box and the city box are trimmed, so
            // text of only spaces also counts as empty.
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

        /// <summary>
        /// Only this radio button has a handler. Both buttons sit in oXGrpControlPodredi, so
        /// checking bRbtnBrojPoeni unchecks this one and fires this handler too.
        /// </summary>
        private void bRbtnPoUpisenBroj_CheckedChanged(object sender, EventArgs e)
        {
            if (bRbtnPoUpisenBroj.Checked)
            {
                m_PropertyNameForOrder = "OrderUpisenBroj";
            }
            else
            {
                m_PropertyNameForOrder = "BodoviVkupno";
            }
        }

        private void bchkNeNacionalnost_CheckedChanged(object sender, EventArgs e)
        {
            // Each of these four checkboxes copies its state into the matching NeSeVo flag of
            // m_KandidatSearch.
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


        private void btxtOD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the characters 0 to 9 and control keys such as Backspace are let through. This
            // handler is shared by OD, DO and the line-index box.
            string availableChars = "0123456789";
            string pressedChar = e.KeyChar.ToString();
            // Example: "7" passes, "a" or "-" is swallowed, and Backspace passes because
            // char.IsControl is true for it.
            if (availableChars.IndexOf(pressedChar) < 0 && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btxtOD_Validated(object sender, EventArgs e)
        {
            // Clamps OD or DO to the row count. With 37 rows, typing 50 becomes 37. The value is
            // parsed with int.TryParse, so text that is not a number, such as an empty box, is left as it is.
            int item;
            if (int.TryParse((sender as TextBox).Text, out item) && item > m_KandidatBindingSource.Count)
            {
                (sender as TextBox).Text = m_KandidatBindingSource.Count.ToString();
            }
        }


        #endregion


        private void bchkLinija_CheckedChanged(object sender, EventArgs e)
        {
            // The line index box is usable only while line drawing is requested, which is also the
            // only case in which InitPrinting reads it.
            gbLinija.Enabled = bchkLinija.Checked;

        }

        private void cmdButton1_Click(object sender, EventArgs e)
        {

            // The field is cleared after each use, so every click builds a new dialog over the
            // current include and exclude lists, which the dialog receives by reference.
            if (m_FrmVkluciIskluciKandidati == null)
            {
                m_FrmVkluciIskluciKandidati = new FrmVkluciIskluciKandidati(m_VkluciKandidati, m_IskluciKandidati);
            }
            DialogResult dr = m_FrmVkluciIskluciKandidati.ShowDialog();
            m_FrmVkluciIskluciKandidati.Dispose();
            m_FrmVkluciIskluciKandidati = null;
            // Any result other than Cancel runs the search again so the changed lists show up.
            if (dr != DialogResult.Cancel)
            {
                btnSearch_Click(null, null);
            }
        }


        private void cmdExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the bound candidates into a plain list and passes it to the command
                // factory under the name "ExportToExcel". Any exception is shown in full in a
                // message box and does not propagate.
                List<CKandidat> activeKandidati = new List<CKandidat>(this.m_KandidatBindingSource);
                ZalmeDor.oXCommndFactory.Factory.ExecudeCommand("ExportToExcel", activeKandidati);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void cmdSaveFilter_Click(object sender, EventArgs e)
        {
            // The filter is built over the live search object and the two live lists, not over
            // copies made here.
            KandidatiFilter currentFilter = new velvaVio.Data.KandidatiFilter(m_KandidatSearch, m_VkluciKandidati, m_IskluciKandidati);
            currentFilter.OrderBy = m_PropertyNameForOrder;

            int OD;
            // OD, DO and the line index are stored only when their boxes parse as numbers;
            // otherwise those properties are left as the constructor set them.
            if (int.TryParse(btxtOD.Text, out OD)) currentFilter.OdIndex = OD;
            int DO;
            if (int.TryParse(btxtDO.Text, out DO)) currentFilter.DoIndex = DO;

            currentFilter.Linija = bchkLinija.Checked;
            int linijaIndex;
            if (int.TryParse(btxtLinijaIndex.Text, out linijaIndex))
            {
                currentFilter.LinijaIndex = linijaIndex;
            }

            currentFilter.Title = btxtBoxHeader.Text;
            currentFilter.Footer1 = btxtFooter1.Text;
            currentFilter.Footer2 = btxtFooter2.Text;
            currentFilter.Footer3 = btxtFooter3.Text;
            currentFilter.Komisija1 = btxtKomisija1.Text;
            currentFilter.Komisija2 = btxtKomisija2.Text;
            currentFilter.Komisija3 = btxtKomisija3.Text;
            // After an earlier save or load, its Oznaka, Description and ID carry over, so the
            // dialog starts from the same identity.
            if (m_KandidatiFilter!=null)
            {
                currentFilter.Oznaka = m_KandidatiFilter.Oznaka;
                currentFilter.Description = m_KandidatiFilter.Description;
                currentFilter.ID = m_KandidatiFilter.ID;
            }            
            SafeFilterDialog sfDialog = new SafeFilterDialog(currentFilter);

            ZalmeDor.GUI.IWorkspaceDialog newDialog = ZalmeDor.GUI.calreNiaSingleton.WorkSpace.CreateDialog(sfDialog);
            if (newDialog.ShowWorkspaceDialog(ZalmeDor.GUI.calreNiaSingleton.WorkSpace) == DialogResult.OK)
            {
                // Only an OK result makes this the current filter.
                m_KandidatiFilter = currentFilter;
            }
        }

        private void cmdFilterLoad_Click(object sender, EventArgs e)
        {
            LoadFilterDialog sfDialog = new LoadFilterDialog();
            ZalmeDor.GUI.IWorkspaceDialog newDialog = ZalmeDor.GUI.calreNiaSingleton.WorkSpace.CreateDialog(sfDialog);
            if (newDialog.ShowWorkspaceDialog(ZalmeDor.GUI.calreNiaSingleton.WorkSpace) == DialogResult.OK)
            {
                m_KandidatiFilter = sfDialog.KandidatiFilter;
                velvaVio.Data.KandidatiFilter filter = m_KandidatiFilter;

                // Search criteria, the include and exclude lists and the order key all come from
                // the loaded filter.
                m_KandidatSearch = filter.KandiadatSerch;
                // GetVkluciKandidati and GetIskluciKandidati give the starting lists. Each stored
                // ID in VkluciKandidati and IskluciKandidati is then looked up with FindByID and
                // added when found, so an ID with no record is skipped.
                m_VkluciKandidati = filter.GetVkluciKandidati();
                m_IskluciKandidati = filter.GetIskluciKandidati();
                m_PropertyNameForOrder = filter.OrderBy;

                velvaVio.DatabseProviders.IDBKandidat dbKandidat = ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(
                    typeof(velvaVio.DatabseProviders.IDBKandidat)) as velvaVio.DatabseProviders.IDBKandidat;

                //VkluciKandidati
                foreach (int item in m_KandidatiFilter.VkluciKandidati)
                {
                    CKandidat find = dbKandidat.FindByID(item);
                    if (find != null)
                    {
                        m_VkluciKandidati.Add(find);
                    }
                }
                //IskluciKandidati
                foreach (int item in m_KandidatiFilter.IskluciKandidati)
                {
                    CKandidat find = dbKandidat.FindByID(item);
                    if (find != null)
                    {
                        m_IskluciKandidati.Add(find);
                    }
                }
                // The widgets are updated before the search because btnSearch_Click picks its sort
                // from bRbtnPoUpisenBroj, which UpdateFlterUI sets from the loaded order key.
                UpdateFlterUI(filter);
                btnSearch_Click(null, null);
            }
        }


        void UpdateFlterUI(velvaVio.Data.KandidatiFilter kFilter)
        {
            // Checking a radio button here fires bRbtnPoUpisenBroj_CheckedChanged, which writes
            // the same order key back.
            if (m_PropertyNameForOrder == "OrderUpisenBroj")
            {
                bRbtnPoUpisenBroj.Checked = true;
            }
            else
            {
                bRbtnBrojPoeni.Checked = true;
            }
            btxtOD.Text = kFilter.OdIndex.ToString();

            btxtDO.Text = kFilter.DoIndex.ToString();
            bchkLinija.Checked = kFilter.Linija;
            btxtLinijaIndex.Text = kFilter.LinijaIndex.ToString();
            btxtBoxHeader.Text = kFilter.Title;
            btxtFooter1.Text = kFilter.Footer1;
            btxtFooter2.Text = kFilter.Footer2;
            btxtFooter3.Text = kFilter.Footer3;
            btxtKomisija1.Text = kFilter.Komisija1;
            btxtKomisija2.Text = kFilter.Komisija2;
            btxtKomisija3.Text = kFilter.Komisija3;
            // Setting Text in code does not raise Validated, so clearing these boxes leaves the
            // loaded IDs in m_KandidatSearch as they are.
            btxtNacionalnost.Text = System.String.Empty;
            btxtNasoka.Text = System.String.Empty;
            btxtKategorija.Text = System.String.Empty;
            btxtGradNaStudii.Text = System.String.Empty;
            // Each popup list is emptied and then given only the loaded item, if the database
            // returns it; when Find gives null, the code box stays empty.
            m_NacionalnostPopup.BindingSource.Clear();
            m_NasokaPopup.BindingSource.Clear();
            m_KategorijaNaKandidatPopup.BindingSource.Clear();
            m_GradNaStudiranjePopup.BindingSource.Clear();
            //nacionalnosti
            velvaVio.DatabseProviders.IDBNacionalnost dbKandidat =
            ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(
            typeof(velvaVio.DatabseProviders.IDBNacionalnost)) as velvaVio.DatabseProviders.IDBNacionalnost;
            CNacionalnost nacionalnost = dbKandidat.Find(m_KandidatSearch.NacionalnostID);
            if (nacionalnost != null)
            {
                m_NacionalnostPopup.BindingSource.Add(nacionalnost);
                btxtNacionalnost.Text = nacionalnost.Oznaka;
            }
            // If the value changes, setting Checked raises CheckedChanged, whose handler copies
            // the same flag back into m_KandidatSearch.
            bchkNeNacionalnost.Checked = m_KandidatSearch.NeSeVoNacionalnost;
            //naso
            velvaVio.DatabseProviders.IDBNasoka dbNasoka = ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(velvaVio.DatabseProviders.IDBNasoka)) as velvaVio.DatabseProviders.IDBNasoka;
            CNasoka nasoka = dbNasoka.Find(m_KandidatSearch.NasokaID);
            if (nasoka != null)
            {
                m_NasokaPopup.BindingSource.Add(nasoka);
                btxtNasoka.Text = nasoka.Oznaka;
            }
            bchkNeNasoka.Checked = m_KandidatSearch.NeSeVoNasoka;
            //kategorija
            velvaVio.DatabseProviders.IDBKategorijaNaKandidat dbkategorijaNaKand = ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(velvaVio.DatabseProviders.IDBKategorijaNaKandidat)) as velvaVio.DatabseProviders.IDBKategorijaNaKandidat;
            CKategorijaNaKandidat kategorija = dbkategorijaNaKand.Find(m_KandidatSearch.KategorijaNaKandidatID);
            if (kategorija!=null)
            {
                m_KategorijaNaKandidatPopup.BindingSource.Add(kategorija);
                btxtKategorija.Text = kategorija.Oznaka;

            }
            bchkNeKategorija.Checked = m_KandidatSearch.NeSeVoKategorija;
            //grad
            velvaVio.DatabseProviders.IDBGradNaStudiranje dbGrad = ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(velvaVio.DatabseProviders.IDBGradNaStudiranje)) as velvaVio.DatabseProviders.IDBGradNaStudiranje;
            CGradNaStudiranje grad = dbGrad.Find(m_KandidatSearch.GradNaStudiranjeID);
            if (grad != null)
            {
                m_GradNaStudiranjePopup.BindingSource.Add(grad);
                btxtGradNaStudii.Text = grad.Oznaka;
            }

            bchkNeGrad.Checked = m_KandidatSearch.NeSeVoGrad;


            //status
            // A filter saved before any status was chosen holds an empty status.
            if (!string.IsNullOrEmpty(m_KandidatSearch.Status))
            {
                bcmbStatus.SelectedEnumValue = (velvaVio.Data.KandidatStatusEnum)Enum.Parse(bcmbStatus.EnummerationType, m_KandidatSearch.Status);
            }
            // Set last, so its handler enables or disables bcmbStatus to match the loaded
            // SearchPoStatus.
            bchkBoxStatus.Checked = m_KandidatSearch.SearchPoStatus;
        }

        private void cmdSaveFilter_Load(object sender, EventArgs e)
        {

        }
    }
}
