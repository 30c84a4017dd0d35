[assembly: daldaLin.Backup.Addin]
