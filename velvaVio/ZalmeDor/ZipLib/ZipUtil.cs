using System;
using System.IO;
using System.IO.Compression;

namespace ZalmeDor.ZipLib
{
    /// <summary>
    /// Packs the files of one folder into an archive and unpacks them again, over the framework's
    /// zip classes. The files sit at the archive's root, whatever name (".cab") the archive is given.
    /// </summary>
    public static class ZipUtil
    {
        /// <summary>
        /// Writes every file directly in folderPath into archiveFile, replacing an existing archive.
        /// </summary>
        public static void CommpresFolder(string folderPath, string archiveFile, string password)
        {
            CheckPassword(password);
            if (File.Exists(archiveFile))
                File.Delete(archiveFile);

            using (ZipArchive archive = ZipFile.Open(archiveFile, ZipArchiveMode.Create))
            {
                foreach (string file in Directory.GetFiles(folderPath))
                    archive.CreateEntryFromFile(file, Path.GetFileName(file));
            }
        }

        /// <summary>
        /// Writes every file of archiveFile into targetFolder, replacing files of the same name.
        /// </summary>
        public static void ExtractFolder(string archiveFile, string targetFolder, string password)
        {
            CheckPassword(password);
            using (ZipArchive archive = ZipFile.OpenRead(archiveFile))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                    entry.ExtractToFile(Path.Combine(targetFolder, entry.Name), true);
            }
        }

        // The framework's zip classes write and read no encrypted archives.
        private static void CheckPassword(string password)
        {
            if (password != null)
                throw new NotSupportedException("Password-protected archives are not supported.");
        }
    }
}
