/*
 * Builds a fixed-size dialog with a white header (icon, bold title, message), a page area that
 * fills the middle and a button row at the bottom. Pages are added one at a time; each is docked
 * hidden in the page area, and the first one added is shown at once. m_Current is the index in
 * m_Pages of the shown page, and ShowPage and UpdateButtons keep the buttons in step with it. Next
 * and Finish run the page's Save under a wait cursor and move on, or close with OK, only when it
 * returns true. Cancel closes unless the shown page's Cancel returns false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ZalmeDor.Database.Controls;
using ZalmeDor.Services;
using static ZalmeDor.oXMultiLang;

namespace ZalmeDor.Database
{
    /// <summary>
    /// Wizard window around WizardControl pages: icon, title and message on top, Back, Next, Finish and
    /// Cancel below. Next and Finish save the shown page and go on only when its Save returns true;
    /// Finish on the last page closes with OK, Cancel asks the page and closes with Cancel.
    /// </summary>
    public class FrmWizard : Form
    {
        private List<WizardControl> m_Pages = new List<WizardControl>();
        /// <summary>
        /// -1 means no page has been added yet; UpdateButtons then disables all three navigation
        /// buttons, since Back needs an index above 0 and Next and Finish need one of 0 or more.
        /// </summary>
        private int m_Current = -1;
        private Panel pnlHeader = new Panel();
        private PictureBox picIcon = new PictureBox();
        private Label lblTitle = new Label();
        private Label lblMessage = new Label();
        private Panel pnlPage = new Panel();
        private FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
        private Button btnBack = new Button();
        private Button btnNext = new Button();
        private Button btnFinish = new Button();
        private Button btnCancel = new Button();

        public FrmWizard()
        {
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            picIcon.Size = new Size(48, 48);
            picIcon.Location = new Point(8, 8);
            picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            lblTitle.Location = new Point(64, 8);
            lblTitle.AutoSize = true;
            // A bold copy of the form's own font, so the title stands out from the message.
            lblTitle.Font = new Font(Font, FontStyle.Bold);
            lblMessage.Location = new Point(64, 28);
            lblMessage.Size = new Size(330, 32);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Height = 64;
            pnlHeader.BackColor = Color.White;
            pnlHeader.Controls.Add(picIcon);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(lblMessage);

            pnlPage.Dock = DockStyle.Fill;

            pnlButtons.Dock = DockStyle.Bottom;
            // Right-to-left flow puts the first button added at the right edge, so the buttons
            // read Back, Next, Finish, Cancel from left to right although they are added in
            // reverse.
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 36;
            AddButton(btnCancel, "STR_Cancel", new EventHandler(btnCancel_Click));
            AddButton(btnFinish, "STR_Finish", new EventHandler(btnFinish_Click));
            AddButton(btnNext, "STR_Next", new EventHandler(btnNext_Click));
            AddButton(btnBack, "STR_Back", new EventHandler(btnBack_Click));
            // Enter on the form acts as the Finish button.
            AcceptButton = btnFinish;

            // The Fill panel goes in first so docking lays it out last; the header and the button
            // row claim their edges first, and the page area takes only the space left between
            // them.
            Controls.Add(pnlPage);
            Controls.Add(pnlButtons);
            Controls.Add(pnlHeader);
            // Starting size covers only the header and the buttons, e.g. 400 wide by 64 + 36 = 100
            // tall; AddWizardControl grows it to fit each page.
            ClientSize = new Size(400, pnlHeader.Height + pnlButtons.Height);
            UpdateButtons();
        }

        private void AddButton(Button btn, string strId, EventHandler click)
        {
            btn.Text = Language.GetString(strId);
            btn.Click += click;
            pnlButtons.Controls.Add(btn);
        }

        /// <summary>
        /// Adds a page after the others; the window grows to the largest page.
        /// </summary>
        public void AddWizardControl(WizardControl page)
        {
            m_Pages.Add(page);
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            pnlPage.Controls.Add(page);
            // The window only grows: with a 350x200 page on the starting 400x100, width stays
            // max(400, 350) = 400 and height becomes max(100, 200 + 100) = 300.
            ClientSize = new Size(Math.Max(ClientSize.Width, page.Width),
                Math.Max(ClientSize.Height, page.Height + pnlHeader.Height + pnlButtons.Height));
            // Only the first page added is shown here; later pages stay hidden until Next reaches
            // them.
            if (m_Current < 0)
                ShowPage(0);
            // Called on every add because "last" depends on the page count: with one page Finish
            // is on and Next off, and a second page turns Next on and Finish off.
            UpdateButtons();
        }

        public void SetFormIcon(string iconId)
        {
            // Without a registered resource service, the picture and the window icon stay as they
            // are.
            IResourceService resources = oXServices.Services.GetService(typeof(IResourceService)) as IResourceService;
            if (resources == null)
                return;
            Bitmap bmp = resources.GetBitmap(iconId);
            if (bmp != null)
                picIcon.Image = bmp;
            Icon icon = resources.GetIcon(iconId);
            if (icon != null)
                Icon = icon;
        }

        public void SetTitleText(string strId)
        {
            lblTitle.Text = Language.GetString(strId);
            Text = lblTitle.Text;
        }

        public void SetMesageText(string strId)
        {
            lblMessage.Text = Language.GetString(strId);
        }

        private void ShowPage(int index)
        {
            // Callers pass only indexes the enabled buttons allow: Back from above 0, Next from
            // below the last page.
            if (m_Current >= 0)
                m_Pages[m_Current].Visible = false;
            m_Current = index;
            m_Pages[m_Current].Visible = true;
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            // With no pages, Count - 1 is -1, so last is true, but m_Current is also -1 and the
            // checks below still keep Next and Finish off.
            bool last = m_Current == m_Pages.Count - 1;
            btnBack.Enabled = m_Current > 0;
            btnNext.Enabled = m_Current >= 0 && !last;
            btnFinish.Enabled = m_Current >= 0 && last;
        }

        /// <summary>
        /// Saves the shown page; the wizard stays on it when the page reports failure.
        /// </summary>
        private bool SaveCurrent()
        {
            // The finally block restores the default cursor even when Save throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                return m_Pages[m_Current].Save();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            ShowPage(m_Current - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // When Save returns false the page stays shown; telling the user why is left to the
            // page.
            if (SaveCurrent())
                ShowPage(m_Current + 1);
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            if (SaveCurrent())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The shown page can veto closing by returning false; with no page added, Cancel
            // closes directly.
            if (m_Current >= 0 && !m_Pages[m_Current].Cancel())
                return;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
