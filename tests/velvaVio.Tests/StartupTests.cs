/*
 * Starts the program's framework in a fresh application domain for each test and checks what its
 * add-ins build, how screens close and how language texts are looked up. Each test creates a
 * StartupProbe inside a ProgramDomain; the probe's methods run there and hand back only strings.
 * StartMainWindow is the shared start sequence used by the workspace-based probe methods. Those
 * methods dispose the workspace before returning, Texts unloads the services instead, and each
 * test's using block then unloads the domain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalmeDor;
using ZalmeDor.Addin;
using ZalmeDor.GUI;
using ZalmeDor.Services;

namespace velvaVio.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection as OverviewTests do not run in parallel with it.
    /// </summary>
    [Collection("Database")]
    public class StartupTests
    {
        /// <summary>Starts the framework in the program's domain as Main does, up to the shown window.</summary>
        public class StartupProbe : MarshalByRefObject
        {
            private static ZalmeDor.Workspace.calreNia StartMainWindow()
            {
                ZalmeDor.Workspace.calreNia workspace = new ZalmeDor.Workspace.calreNia();
                calreNiaSingleton.WorkSpace = workspace;
                PortalAddingManager.Manager.ReadAddins();
                PortalAddingManager.Manager.BuildAddins();
                oXDBProviderManager.DBProviders.InitializeProvider(null);
                Login.LogIn("admin", "");
                // The window is prepared here but not shown; only the probe methods that click
                // menus call Show afterwards.
                workspace.PrepareToShow();
                return workspace;
            }

            public string[] Start()
            {
                ZalmeDor.Workspace.calreNia workspace = StartMainWindow();
                List<string> seen = new List<string>();
                // Each top-level item is cast to ToolStripMenuItem, so any other item type there
                // throws InvalidCastException. Sub-items are recorded as "Top/Item", for example
                // "File/Close".
                foreach (ToolStripMenuItem top in workspace.MainMenuStrip.Items)
                {
                    seen.Add(top.Text);
                    foreach (ToolStripItem item in top.DropDownItems)
                        seen.Add(top.Text + "/" + item.Text);
                }
                // The "pad:" prefix keeps a pad titled "Updates" apart from the menu named
                // "Updates".
                foreach (IPadContent pad in workspace.Pads)
                    seen.Add("pad:" + pad.Title);
                workspace.Dispose();
                return seen.ToArray();
            }

            private static ToolStripMenuItem Menu(MenuStrip menu, string top, string item)
            {
                // First throws when no item has the given text, so a missing menu fails the test
                // at this point. OfType skips drop-down items that are not menu items, such as
                // separators.
                ToolStripMenuItem parent = menu.Items.Cast<ToolStripMenuItem>().First(i => i.Text == top);
                return parent.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == item);
            }

            /// <summary>
            /// Shows the main window, opens Updates → Candidate category, puts the focus into its code
            /// box and closes it with File → Close; then lets the finalisers run. Returns whether the
            /// closed screen was disposed and how many screens are left open.
            /// </summary>
            public string OpenFocusClose()
            {
                ZalmeDor.Workspace.calreNia workspace = StartMainWindow();
                workspace.Show();
                Menu(workspace.MainMenuStrip, "Updates", "Candidate category").PerformClick();
                Control screen = workspace.ActivWindow.WindowContent.Control;
                // The focus is placed inside the screen so that it is closed while holding the
                // focus, which is the case the test checks.
                screen.Controls.Find("btxtOznaka", true)[0].Focus();
                Menu(workspace.MainMenuStrip, "File", "Close").PerformClick();
                // This is read before the collection and dispose below. "True 0" means the screen
                // was disposed and no views remain.
                string closed = screen.IsDisposed + " " + workspace.Views.Count;
                // Collection and pending finalisers run while the domain and the workspace still
                // exist, so finaliser work on the closed screen happens inside this call.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                workspace.Dispose();
                return closed;
            }

            /// <summary>
            /// Shows the main window with Candidate category and User accounts open, selects the first
            /// tab and closes it with File → Close; returns the screen then selected and whether it shows.
            /// </summary>
            public string CloseSelectedFirstTab()
            {
                ZalmeDor.Workspace.calreNia workspace = StartMainWindow();
                workspace.Show();
                Menu(workspace.MainMenuStrip, "Updates", "Candidate category").PerformClick();
                // The first window is kept before the second screen opens, so it can be selected
                // again and then closed.
                IWorkspaceWindow first = workspace.ActivWindow;
                Menu(workspace.MainMenuStrip, "Updates", "User accounts").PerformClick();
                first.SelectWindow();
                Menu(workspace.MainMenuStrip, "File", "Close").PerformClick();
                // A result of "User accounts True" means the remaining screen became the active
                // window and its control is visible.
                string shown = workspace.ActivWindow.Title + " " + workspace.ActivWindow.WindowContent.Control.Visible;
                workspace.Dispose();
                return shown;
            }

            public string[] Texts(string[] ids)
            {
                string[] texts = new string[ids.Length];
                for (int i = 0; i < ids.Length; i++)
                    texts[i] = oXMultiLang.Language.GetString(ids[i]);
                oXServices.Services.UnloadServices();
                return texts;
            }
        }

        [Fact]
        public void MainWindowGetsMenusAndPadsFromTheAddins()
        {
            // Static state belongs to each application domain, so every test starts the framework
            // from scratch.
            using (ProgramDomain domain = new ProgramDomain())
            {
                string[] seen = domain.Create<StartupProbe>().Start();
                // FindAll keeps the original order, so the File menu must hold exactly these
                // entries in this order.
                Assert.Equal(new[] { "File", "File/New", "File/Save", "File/Close", "File/Exit", "File/Change password..." },
                    Array.FindAll(seen, s => s.StartsWith("File")));
                Assert.Contains("Updates", seen);
                Assert.Contains("Candidate", seen);
                Assert.Contains("Options", seen);
                Assert.Contains("pad:Updates", seen);
                Assert.Contains("pad:Candidate", seen);
            }
        }

        [Fact]
        public void ScreenClosedWithTheFocusInItIsDisposedAndNotLeftToTheFinaliser()
        {
            using (ProgramDomain domain = new ProgramDomain())
                Assert.Equal("True 0", domain.Create<StartupProbe>().OpenFocusClose());
        }

        [Fact]
        public void ClosingTheSelectedTabShowsTheScreenThenSelected()
        {
            using (ProgramDomain domain = new ProgramDomain())
                Assert.Equal("User accounts True", domain.Create<StartupProbe>().CloseSelectedFirstTab());
        }

        [Fact]
        public void LanguageFilesGiveTextsAndUnknownKeysComeBack()
        {
            using (ProgramDomain domain = new ProgramDomain())
            {
                string[] texts = domain.Create<StartupProbe>().Texts(new[] { "STR_File", "STR_Izlez_Potvrda", "STR_NoSuchKey" });
                Assert.Equal(new[] { "File", "Do you want to exit the program?", "STR_NoSuchKey" }, texts);
            }
        }
    }
}
