/*
 * Builds a scrolling panel holding one NasokaTextBoxEx per study programme that the IDBNasoka
 * provider reports, and shares a single NasokaPopup among all of them. Focusing a box, or pressing
 * its search button, points the shared popup at that box. Accepting a choice writes it into the
 * box and into the current candidate's Nasoki list at the box's 1-based Index. Edit, cancel and
 * record-change events from the navigator and binding source clear the boxes or refill them from
 * the current candidate. The two-argument constructor chains to the parameterless one, so the
 * boxes exist before those events are subscribed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalmeDor.Controls;
using velvaVio.Nasoka;
using velvaVio.Data;
using ZalmeDor.Controls.Popup;
using ZalmeDor.DataBinding;
using velvaVio.Kandidat;
using velvaVio.DatabseProviders;
using ZalmeDor;

namespace NovKandidat
{
    public class ucNasokaEditor : Panel
    {
        private IContainer components;
        

        /// <summary>
        /// Managed components are released only on an explicit Dispose, not on the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ucNasokaEditor
            //
            this.AutoScroll = true;
            this.Name = "ucNasokaEditor";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This one popup serves every box; its ParentControl at the moment of Accept decides which
        /// box and list slot receive the choice.
        /// </summary>
        NasokaPopup m_NasokaPopup;
        CKandidat m_Kandidat;
        

        public ucNasokaEditor()
        {
            InitializeComponent();

            m_NasokaPopup = new NasokaPopup();

            m_NasokaPopup.Accept += new PopupFormEventHandler(m_NasokaPopup_Accept);

            // The provider is used here only to count programmes, which fixes the number of boxes
            // at construction.
            IDBNasoka dbnasoka =
              oXDBProviderManager.DBProviders.GetProvider(typeof(IDBNasoka)) as IDBNasoka;

            //vo zavisnost od brojot na nasioki za kandidatot generiraj
            //popup.
            int count = dbnasoka.GetAll().Count;
            // One text box per programme, none when there are no programmes.
            for (int i = 0; i < count; i++)
            {
                // Each box gets its own controller, but the field is overwritten each time, so
                // after the loop it refers to the last box's controller.
                m_PopupControler = new PopupFormControler();
                m_PopupControler.PopupForm = m_NasokaPopup;
                m_PopupControler.Dock = DockStyle.Right;


               

                // Indexes start at 1, so box i+1 corresponds to Nasoki[i].
                NasokaTextBoxEx txt = new NasokaTextBoxEx(null, i + 1);
                Controls.Add(txt);
                txt.Controls.Add(m_PopupControler);
                txt.BringToFront();
                txt.GotFocus += new EventHandler(txt_GotFocus);
                // The search button takes no focus: pressing it ties the popup to its own box.
                m_PopupControler.MouseDown += delegate { txt_GotFocus(txt, EventArgs.Empty); };

                // This ties the popup to each new box in turn, so after the loop it points at the
                // last box created.
                txt_GotFocus(txt, EventArgs.Empty);
            }
        }
        oXEditNavigateEx m_EditNavigate;
        KandidatBindingSource m_BindingSource;
        PopupFormControler m_PopupControler;

        public ucNasokaEditor(KandidatBindingSource bindingSource, oXEditNavigateEx editNavigate)
            : this()
        {
            m_BindingSource = bindingSource;

            m_EditNavigate = editNavigate;
            editNavigate.Editing += new EventHandler(editNavigate_Editing);
            editNavigate.EditCancel += new EventHandler(editNavigate_EditCancel);
            bindingSource.CurrentChanged += new EventHandler(bindingSource_CurrentChanged);
        }

        /// <summary>
        /// The boxes show the study choices of the record that becomes current (a candidate found
        /// again), as Edit does.
        /// </summary>
        void bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Clearing first leaves boxes beyond the candidate's list empty; with 3 boxes and 2
            // choices, box 3 ends up null.
            editNavigate_EditCancel(sender, e);
            int i = 1;
            if (m_BindingSource.Current != null)
            {
                foreach (CNasoka nasoka in m_BindingSource.Current.Nasoki)
                {
                    // The indexer returns null once there are more choices than boxes, so the
                    // extra choices are skipped.
                    NasokaTextBoxEx txt = this[i++];
                    if (txt != null)
                    {
                        txt.Nasoka = nasoka;
                    }
                }
            }
        }

        void m_NasokaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // ParentControl is the inner TextBox set in txt_GotFocus; its Parent is the owning
            // NasokaTextBoxEx.
            NasokaTextBoxEx textbox =
                m_NasokaPopup.ParentControl.Parent as NasokaTextBoxEx;         

            textbox.Nasoka = e.Object as CNasoka;

            // With Count 1 and Index 3, the choice is appended, so it becomes the second entry
            // rather than the third.
            if (m_BindingSource.Current.Nasoki.Count < textbox.Index)
            {
                m_BindingSource.Current.Nasoki.Add(e.Object as CNasoka);
            }
            else
            {
                // Otherwise the choice replaces the entry in the same slot; for example, Index 2
                // with Count 3 overwrites Nasoki[1].
                m_BindingSource.Current.Nasoki[textbox.Index - 1] = e.Object as CNasoka;
            }
        }

        void txt_GotFocus(object sender, EventArgs e)
        {
            // The popup is bound to the inner TextBox, not the wrapper, which is why Accept walks
            // up one Parent.
            Control control = (sender as NasokaTextBoxEx).TextBox;

            m_NasokaPopup.ParentControl =  control;            
            m_NasokaPopup.DataMemberControl = control;
        }


        void editNavigate_Editing(object sender, EventArgs e)
        {
            // A new record starts with every box empty. In edit mode the boxes are refilled
            // without being cleared first, so boxes past the list keep their earlier values.
            if (m_EditNavigate.IsNew)
            {
                foreach (Control control in Controls)
                {
                    if (control as NasokaTextBoxEx != null)
                    {
                        (control as NasokaTextBoxEx).Nasoka = null;
                    }
                }
            }
            else if (m_EditNavigate.IsEditMode)
            {
                int i = 1;
                if (m_BindingSource.Current != null)
                {
                    foreach (CNasoka nasoka in m_BindingSource.Current.Nasoki)
                    {
                        NasokaTextBoxEx txt = this[i];

                        if (txt != null)
                        {
                            txt.Nasoka = nasoka;
                        }
                        i++;
                    }
                }
            }
        }        

        void editNavigate_EditCancel(object sender, EventArgs e)
        {
            foreach (Control control in Controls)
            {
                if (control as NasokaTextBoxEx != null)
                {
                    (control as NasokaTextBoxEx).Nasoka = null;
                }
            }
        }

      

        /// <summary>
        /// Scans Controls linearly for the box with a matching 1-based Index and returns null when
        /// no box matches.
        /// </summary>
        protected NasokaTextBoxEx this[int index]
        {
            get
            {
                foreach (Control control in this.Controls)
                {
                    if (control as NasokaTextBoxEx != null &&
                        (control as NasokaTextBoxEx).Index == index)
                    {
                        return control as NasokaTextBoxEx;
                    }
                }
                return null;
            }
        }      
    }
}
