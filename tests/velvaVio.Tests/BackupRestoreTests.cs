/*
 * Drives the Backup and Restore menu commands end to end and checks what they produce. Each test
 * gets its own temp folder and logs in as admin through a DataTests.Probe. It then runs a command
 * through DatabaseDialogProbe, which the fixture creates in the program's domain. Run fills the
 * dialog, presses OK and answers each message box from a 100 ms WinForms timer. Its ticks are only
 * handled while ExecudeCommand runs a message loop on this thread, so all dialog handling happens
 * inside that call. Backup returns the single .cab file, which the archive checks and Restore then
 * read.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using ZalmeDor;
using ZalmeDor.GUI;

namespace velvaVio.Tests
{
    /// <summary>
    /// Database → Backup and Restore of add-in daldaLin.Backup on the fixture's database: the dialogs' workers with
    /// TableExportImport and ZipUtil, as the menu commands start them.
    /// </summary>
    [Collection("Database")]
    public class BackupRestoreTests : IDisposable
    {
        private readonly DatabaseFixture m_Database;
        private readonly DataTests.Probe m_Data;
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own unique folder and
        /// a fresh archive.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "backup" + Guid.NewGuid().ToString("N"));

        public BackupRestoreTests(DatabaseFixture database)
        {
            m_Database = database;
            m_Data = database.Create<DataTests.Probe>();
            // The login happens in the program's domain, which is where the dialog probes later
            // run the Database commands.
            Assert.True(m_Data.LogIn("admin", ""));
            Directory.CreateDirectory(m_Folder);
        }

        public void Dispose()
        {
            // The recursive delete removes the archive and anything else a test left in the
            // folder.
            Directory.Delete(m_Folder, true);
        }

        /// <summary>
        /// Runs a Database menu command in the program's domain: sets one property of the dialog's
        /// content, presses OK, answers every message box with its first button (Yes/OK), and returns the messages.
        /// </summary>
        public class DatabaseDialogProbe : MarshalByRefObject
        {
            /// <summary>Whether the dialog's Close button was enabled right after OK (and its answers) returned.</summary>
            public bool CloseEnabled;

            /// <summary>
            /// Returns the message texts in the order they appeared. The seen list makes sure each
            /// dialog and message box is handled only once, even though the timer ticks many times
            /// while a form stays open.
            /// </summary>
            public string[] Run(string command, string property, string value)
            {
                List<string> messages = new List<string>();
                List<Form> seen = new List<Form>();
                Timer timer = new Timer();
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // The snapshot of visible forms is also used by the All check in the second
                    // branch.
                    Form[] forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
                    // A form counts as a message box only when its type declares a private
                    // instance field msgbox_text; otherwise GetField yields null.
                    Func<Form, FieldInfo> messageText = f => f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    foreach (Form form in forms)
                    {
                        IWorkspaceDialog dialog = form as IWorkspaceDialog;
                        if (dialog != null && !seen.Contains(form))
                        {
                            seen.Add(form);
                            object content = dialog.DialogContent;
                            // Sets the non-public property named by the caller, such as
                            // BackupDirectory set to the temp folder, before OK is pressed.
                            content.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(content, value, null);
                            // The click is queued so that this Tick handler returns before OK
                            // starts the worker.
                            form.BeginInvoke(new MethodInvoker(delegate
                            {
                                dialog.PreformClick(WorkspaceDialogButtons.OK);
                                // The worker waits for this thread at its first Invoke, so it is still running here.
                                CloseEnabled = form.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).First(b => WorkspaceDialogButtons.Close.Equals(b.Tag)).Enabled;
                            }));
                        }
                        else if (dialog != null && forms.All(f => messageText(f) == null)
                            && form.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).First(b => WorkspaceDialogButtons.OK.Equals(b.Tag)).Enabled)
                        {
                            // OK is enabled again with no message open: the dialog refused and stays open.
                            form.BeginInvoke(new MethodInvoker(delegate { dialog.PreformClick(WorkspaceDialogButtons.Cancel); }));
                        }
                        else if (messageText(form) != null && !seen.Contains(form))
                        {
                            seen.Add(form);
                            // The text is recorded before the answer is queued, so the returned
                            // array keeps the order in which the boxes opened.
                            messages.Add((string)messageText(form).GetValue(form));
                            // The first button: Yes of Yes/No, or OK.
                            Button answer = ((Button[])form.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form))[0];
                            form.BeginInvoke(new MethodInvoker(answer.PerformClick));
                        }
                    }
                };
                timer.Start();
                // The timer must already be running, because this call only returns once the
                // command's dialog has been handled.
                oXCommndFactory.Factory.ExecudeCommand(command, null);
                timer.Stop();
                return messages.ToArray();
            }

            /// <summary>Runs SQL on the program's work database with @id.</summary>
            public void Execute(string sql, int id)
            {
                // Opens its own connection with the program's connection string for each call, so
                // no state is kept between statements.
                using (SqlConnection conn = new SqlConnection(ZalmeDor.Database.daldaLin.CreateConnectionString(null)))
                {
                    conn.Open();
                    SqlCommand command = new SqlCommand(sql, conn);
                    command.Parameters.AddWithValue("@id", id);
                    command.ExecuteNonQuery();
                }
            }
        }

        private string Backup()
        {
            DatabaseDialogProbe program = m_Database.Create<DatabaseDialogProbe>();
            string[] messages = program.Run("velvaVio\\Database\\Backup\\", "BackupDirectory", m_Folder);
            // A backup with no errors shows exactly this one message.
            Assert.Equal(new[] { "The backup was made successfully." }, messages);
            // Close pressed while the worker runs would close the dialog under it and end the program.
            Assert.False(program.CloseEnabled);
            // Single fails on zero or several archives; the fresh folder should hold exactly the
            // one just made.
            return Directory.GetFiles(m_Folder, "*.cab").Single();
        }

        private string[] Restore(string archive)
        {
            // Returns the messages without checking them, so callers can expect either a refusal
            // or a confirmation and a success.
            return m_Database.Create<DatabaseDialogProbe>().Run("velvaVio\\Database\\Restore\\", "BackupFile", archive);
        }

        [Fact]
        public void BackupGivesAnArchiveHoldingEachListedTable()
        {
            // Seeds a known candidate whose row must appear in the archive.
            m_Data.SaveKandidat("3001", 1, new[] { 1 });
            string archive = Backup();

            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(TestEnv.BinDir, "DBBackupRestore.config"));
            // The expected tables come from the BackupTables/Table Name attributes of the shipped
            // config.
            string[] tables = config.SelectNodes("//BackupTables/Table/@Name").Cast<XmlNode>().Select(n => n.Value).ToArray();
            using (ZipArchive zip = ZipFile.OpenRead(archive))
            {
                // Each table yields exactly a .dat and a .sdat entry and nothing else. Both sides
                // are sorted, so entry order is not checked.
                Assert.Equal(tables.SelectMany(t => new[] { t + ".dat", t + ".sdat" }).OrderBy(n => n),
                    zip.Entries.Select(e => e.FullName).OrderBy(n => n));
                using (StreamReader kandidati = new StreamReader(zip.GetEntry("tblKandidat.dat").Open()))
                    Assert.Contains("<UpisenBroj>3001</UpisenBroj>", kandidati.ReadToEnd());
            }
            // The backup leaves no working directories behind in the target folder.
            Assert.Empty(Directory.GetDirectories(m_Folder));
        }

        [Fact]
        public void RestoreBringsBackChangedAndDeletedCandidates()
        {
            int changed = m_Data.SaveKandidat("4001", 1, new[] { 1, 2 });
            int deleted = m_Data.SaveKandidat("4002", 1, new[] { 3 });
            // Looks each candidate up by ID, number and EMBG before the backup, so restore is
            // judged on all three lookups.
            string[] before = m_Data.Find(changed, "4001", "010194001").Concat(m_Data.Find(deleted, "4002", "010194002")).ToArray();
            string archive = Backup();

            DatabaseDialogProbe program = m_Database.Create<DatabaseDialogProbe>();
            // These changes go straight to SQL, bypassing the providers, so only the restore can
            // undo them.
            program.Execute("UPDATE tblKandidat SET Prezime = N'Changed' WHERE ID = @id", changed);
            program.Execute("DELETE FROM tblKandidatNasoka WHERE KandidatID = @id", deleted);
            program.Execute("DELETE FROM tblKandidat WHERE ID = @id", deleted);

            DatabaseDialogProbe restore = m_Database.Create<DatabaseDialogProbe>();
            // The confirmation is answered Yes by Run, and then the success message follows.
            Assert.Equal(new[] { "Restoring replaces the data in the database. Continue?", "The database was restored successfully." },
                restore.Run("velvaVio\\Database\\Restore\\", "BackupFile", archive));
            Assert.False(restore.CloseEnabled);
            // The descriptions include the IDs, so the restored rows must keep their original IDs
            // as well as their data.
            Assert.Equal(before, m_Data.Find(changed, "4001", "010194001").Concat(m_Data.Find(deleted, "4002", "010194002")).ToArray());
        }

        [Fact]
        public void MissingArchiveIsRefused()
        {
            // Only the refusal appears. Afterwards OK is enabled again with no message open, so
            // Run's second branch cancels the dialog.
            Assert.Equal(new[] { "The backup file does not exist." }, Restore(Path.Combine(m_Folder, "none.cab")));
        }
    }
}
