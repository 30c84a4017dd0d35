/*
 * Tests the maintenance screens by driving them inside the started program. Probe, created in the
 * program's domain through the fixture, builds each screen or dialog and reaches its private
 * navigator, binding source and controls by reflection. It then acts as a user would. Answered
 * wraps each action with a timer that records and confirms every message box shown, so tests can
 * assert on the message text. Each test calls one Probe method and checks the returned messages
 * and the values then stored through the program's providers. The password test relies on Person
 * having created its operator first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using velvaVio.Data;
using velvaVio.DatabseProviders;
using velvaVio.Dialogs;
using Xunit;
using ZalmeDor;
using ZalmeDor.Controls;
using ZalmeDor.Factory;
using ZalmeDor.GUI;

namespace velvaVio.Tests
{
    /// <summary>
    /// The maintenance screens (velvaVio.KategorijaNaKandidat, Konfiguracija, LicaZaRabota, SecurityEditor, oXVod.Dialogs) on the fixture's database: each screen's own
    /// navigator, binding source, rules and save code, with the message boxes they show answered
    /// and recorded.
    /// </summary>
    [Collection("Database")]
    public class MaintenanceTests
    {
        /// <summary>
        /// Probe lives in the program's domain; as a MarshalByRefObject, calls to it cross the
        /// domain boundary by reference.
        /// </summary>
        private readonly Probe m_Program;

        public MaintenanceTests(DatabaseFixture database)
        {
            m_Program = database.Create<Probe>();
        }

        /// <summary>Runs in the program's domain.</summary>
        public class Probe : MarshalByRefObject
        {
            /// <summary>
            /// Texts of the message boxes seen during the current Answered call; cleared at its
            /// start.
            /// </summary>
            private readonly List<string> m_Shown = new List<string>();

            private static T Provider<T>() where T : class
            {
                // The program's registered provider for interface T.
                return (T)oXDBProviderManager.DBProviders.GetProvider(typeof(T));
            }

            private static object Field(object owner, string name)
            {
                // Walks up the base types, because GetField on a derived type does not return
                // private fields declared by its bases.
                for (Type t = owner.GetType(); t != null; t = t.BaseType)
                {
                    FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                    if (f != null)
                        return f.GetValue(owner);
                }
                // A field missing from the whole hierarchy throws rather than returning null.
                throw new MissingFieldException(owner.GetType().Name, name);
            }

            /// <summary>Runs action; every message box it shows is recorded and answered with OK.</summary>
            private string Answered(Action action)
            {
                m_Shown.Clear();
                // Ticks every 50 ms on the UI thread while action runs, including while a modal
                // message box is open.
                Timer timer = new Timer();
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // OpenForms is copied first, because setting DialogResult closes a form and
                    // would change the collection during enumeration.
                    List<Form> forms = new List<Form>();
                    foreach (Form form in Application.OpenForms)
                        forms.Add(form);
                    foreach (Form form in forms)
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            // The box's text is read from its private msgbox_text field before the
                            // box is closed.
                            m_Shown.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                            // Setting DialogResult on a modal form closes it, which lets action
                            // continue.
                            form.DialogResult = DialogResult.OK;
                        }
                };
                timer.Start();
                // The timer is disposed even if action throws, so it never answers later boxes.
                try { action(); }
                finally { timer.Dispose(); }
                // All messages are joined with newlines, which is why the tests use EndsWith or
                // Contains.
                return string.Join("\n", m_Shown.ToArray());
            }

            public string[] Category(string oznaka)
            {
                Control screen = new velvaVio.KategorijaNaKandidat.ucKategorijaNaKandidat();
                oXEditNavigateEx nav = (oXEditNavigateEx)Field(screen, "m_EditNavigate");
                velvaVio.KategorijaNaKandidat.KategorijaNaKandidatBindingSource bs =
                    (velvaVio.KategorijaNaKandidat.KategorijaNaKandidatBindingSource)Field(screen, "m_KategorijaNaKandidatBindingSource");
                // The same code is entered twice: the first EndEdit should save and the second
                // should be refused as a duplicate.
                string[] shown = new string[2];
                for (int i = 0; i < 2; i++)
                {
                    nav.New();
                    bs.Current.Oznaka = oznaka;
                    bs.Current.Ime = "Category " + oznaka;
                    shown[i] = Answered(nav.EndEdit);
                }
                // Cancels the refused second record, so it is not left pending when the screen is
                // disposed.
                Answered(nav.CancelEdit);
                screen.Dispose();
                // Both messages, plus the name stored for the code as read back through the
                // provider.
                return new[] { shown[0], shown[1], Provider<IDBKategorijaNaKandidat>().Find(oznaka).Ime };
            }

            public string[] Person(string lice)
            {
                Control screen = new LicaZaRabota.pnlLice();
                oXEditNavigateEx nav = (oXEditNavigateEx)Field(screen, "m_EditNavigate");
                SecurityEditor.LicaBindingSource bs = (SecurityEditor.LicaBindingSource)Field(screen, "m_BindLica");
                nav.New();
                bs.Current.Lice = lice;
                bs.Current.LiceIme = "Person " + lice;
                bs.Current.Jazik = "English";
                ((TextBox)Field(screen, "txtPassword")).Text = "secret";
                ((TextBox)Field(screen, "txtPodvrdiPassword")).Text = "secreT";
                // The confirmation differs only in the case of its last letter, which is enough to
                // be refused.
                string refused = Answered(nav.EndEdit);
                ((TextBox)Field(screen, "txtPassword")).Text = "secret";
                ((TextBox)Field(screen, "txtPodvrdiPassword")).Text = "secret";
                // Same password in both boxes; this save should succeed.
                string saved = Answered(nav.EndEdit);
                screen.Dispose();
                CLice stored = Provider<IDBLice>().FindLice(lice);
                // The password slot is null when no operator was stored.
                return new[] { refused, saved, stored == null ? null : stored.Password };
            }

            private static string Stored(string imeID)
            {
                // Linear scan of all config objects; returns null when no entry has that id.
                foreach (IConfigObject o in Provider<IDBConfigProvider>().GetAllConfigObjects())
                    if (o.ImeID == imeID)
                        return o.Vrednost;
                return null;
            }

            /// <summary>Confirms ChangeConfig on the configuration screen's FAKULTET entry after change ran.</summary>
            private void Confirm(Action<Form> change)
            {
                Control screen = new Konfiguracija.ucKonfiguracia();
                BindingSource bs = (BindingSource)Field(screen, "m_BindingSource");
                // Moves the screen's binding source until its current entry is FAKULTET, so the
                // dialog edits that entry.
                while (((IConfigObject)bs.Current).ImeID != "FAKULTET")
                    bs.MoveNext();
                // The dialog gets the screen's own binding source, so confirming it changes the
                // current entry.
                Form dialog = new Konfiguracija.ChangeConfig((Konfiguracija.KonfiguracijaBindingSource)bs);
                dialog.Show();
                // change acts on the shown dialog; then the confirm button is clicked.
                change(dialog);
                ((Button)Field(dialog, "btnPotvrdi")).PerformClick();
                screen.Dispose();
            }

            public string[] Configuration()
            {
                // First a new value is typed in, then the default button is pressed. The stored
                // value is read after each confirm.
                Confirm(dialog => ((TextBox)Field(dialog, "txtConfigValue")).Text = "Another faculty");
                string changed = Stored("FAKULTET");
                Confirm(dialog => ((Button)Field(dialog, "btnPodrazbirlivo")).PerformClick());
                return new[] { changed, Stored("FAKULTET") };
            }

            /// <summary>A new group; the editor's dialogs add the operator and the editor's own permission.</summary>
            public bool[] Security(string lice)
            {
                // A new active operator with password pw is saved and logged in, so the first
                // permission check runs before any group gives it rights.
                CLice member = new CLice();
                member.LiceID = Provider<IDBDokumentNumber>().GetDokumentID();
                member.Lice = lice;
                member.LiceIme = lice;
                member.Aktivno = "D";
                member.Jazik = "English";
                member.Password = "pw";
                Provider<IDBLice>().Save(member);
                Login.LogIn(lice, "pw");
                SecurityEditor.OptionsMeniSecurutyEditor menu = new SecurityEditor.OptionsMeniSecurutyEditor();
                // Checked before the group exists; the test expects false.
                bool before = oXSecurity.CheckRequestPermission(menu);

                CCategory group = new CCategory();
                group.ID = Guid.NewGuid();
                group.Name = "Group " + lice;
                group.Description = "";
                IDBCategoryProvider groups = (IDBCategoryProvider)Provider<IDBSecuriyGroup>();
                // Saved under the category whose id is the Tag of GetCategories().
                groups.Save(group, (Guid)groups.GetCategories().Tag);

                Form addLica = new SecurityEditor.FrmAddLica(group.ID);
                foreach (CLice l in (BindingSource)Field(addLica, "m_LicaBindingSource"))
                    l.Selected = l.Lice == lice;
                Form addPermission = new SecurityEditor.FrmAddPermission(group.ID);
                foreach (ZalmeDor.Security.CPermission p in (BindingSource)Field(addPermission, "m_PermissionBindingSource"))
                    p.Status = p.PermissionPath == ((ZalmeDor.Security.IRequestPermission)menu).PermissionPath;
                foreach (Form form in new[] { addLica, addPermission })
                {
                    // Each dialog is shown, given OK and closed, with any message boxes answered.
                    form.Show();
                    form.DialogResult = DialogResult.OK;
                    Answered(form.Close);
                }
                // The same menu is checked again after both dialogs have closed.
                return new[] { before, oXSecurity.CheckRequestPermission(menu) };
            }

            /// <summary>
            /// The operator logged in; the change-password dialog from the dialog factory for the session
            /// operator, as File → Change password builds it, confirmed with the given old password.
            /// </summary>
            public string ChangePassword(string lice, string oldPassword, string newPassword)
            {
                // Logs in with the stored password, so oXGlobal.Lice is this operator.
                Assert.True(Login.LogIn(lice, Provider<IDBLice>().FindLice(lice).Password));
                IDialogContent content = oXFactory<CIDEDialogFcatory, IDialogContent, IBaseBuilder<IDialogContent>>.Factory
                    .Create<IChangeLicePassword>(new object[] { oXGlobal.Lice });
                // Wrapped in a workspace dialog, so OK goes through the same dialog path as the
                // menu.
                IWorkspaceDialog dialog = calreNiaSingleton.WorkSpace.CreateDialog(content);
                ((Form)dialog).Show();
                ((TextBox)Field(content, "txtOldPassword")).Text = oldPassword;
                ((TextBox)Field(content, "txtPassword")).Text = newPassword;
                ((TextBox)Field(content, "txtPodvrdiPassword")).Text = newPassword;
                // OK is pressed through the dialog, and any message it shows is recorded.
                string shown = Answered(() => dialog.PreformClick(WorkspaceDialogButtons.OK));
                ((Form)dialog).Dispose();
                // The operator's stored row, found by Lice among all operators.
                CLice stored = Provider<IDBLice>().GetLica().Find(l => l.Lice == lice);
                // Message, stored password, language and active flag, joined with |.
                return string.Join("|", shown, stored.Password, stored.Jazik, stored.Aktivno);
            }

            /// <summary>Enter in a text box inside a panel: the chars its KeyPress handlers saw, and the control that has the focus after.</summary>
            public string EnterInTextBox()
            {
                Form form = new Form();
                Panel panel = new Panel();
                oXTextBox box = new oXTextBox();
                TextBox next = new TextBox();
                next.Name = "next";
                next.Top = 40;
                panel.Controls.Add(box);
                form.Controls.Add(panel);
                // The text box sits inside a panel and the other box sits directly on the form, so
                // Enter must move the focus out of the panel.
                form.Controls.Add(next);
                string seen = "";
                box.KeyPress += delegate(object sender, KeyPressEventArgs e) { seen += (int)e.KeyChar; };
                form.Show();
                box.Focus();
                // The protected OnKeyPress is called by reflection with Enter ('\r').
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyPressEventArgs('\r') });
                string focused = form.ActiveControl == null ? "" : form.ActiveControl.Name;
                form.Dispose();
                // Key codes seen (13 for Enter), then |, then the focused control's name, or empty
                // if none has the focus.
                return seen + "|" + focused;
            }
        }

        [Fact]
        public void CategoryIsSavedAndRefusedTheSecondTimeWithTheSameCode()
        {
            string[] r = m_Program.Category("T7");
            // The first message ends with the save confirmation; the second contains the duplicate
            // refusal.
            Assert.EndsWith("Saved successfully.", r[0]);
            Assert.Contains("A candidate category with this code already exists.", r[1]);
            Assert.Equal("Category T7", r[2]);
        }

        [Fact]
        public void OperatorIsRefusedWhenTheConfirmationDiffersAndSavedWithItsPassword()
        {
            string[] r = m_Program.Person("OPER7");
            Assert.EndsWith("The password and its confirmation do not match.", r[0]);
            Assert.EndsWith("Saved successfully.", r[1]);
            Assert.Equal("secret", r[2]);
        }

        [Fact]
        public void ConfigurationValueIsSavedAndRestoredToItsDefault()
        {
            string[] r = m_Program.Configuration();
            Assert.Equal("Another faculty", r[0]);
            Assert.Equal("Економски факултет", r[1]);
        }

        [Fact]
        public void GroupMemberAndPermissionFromTheEditorOpenTheEditorsMenu()
        {
            // false before the editor's dialogs ran, true after.
            Assert.Equal(new[] { false, true }, m_Program.Security("SEC7"));
        }

        [Fact]
        public void EnterInATextBoxReachesItsKeyPressHandlersAndMovesToTheNextControlOnTheForm()
        {
            // 13 is Enter's char code, and next must hold the focus.
            Assert.Equal("13|next", m_Program.EnterInTextBox());
        }

        [Fact]
        public void PasswordIsChangedAndRefusedWithAWrongOldPassword()
        {
            // Creates PASS7 with password secret first.
            m_Program.Person("PASS7");
            // A wrong old password shows a refusal and leaves the stored password as secret.
            Assert.Equal("Грешна стара лозинка|secret|English|N", m_Program.ChangePassword("PASS7", "wrong", "new1"));
            // The operator's other fields stay as they were.
            Assert.Equal("Лозинката е успешно променета|new1|English|N", m_Program.ChangePassword("PASS7", "secret", "new1"));
        }
    }
}
