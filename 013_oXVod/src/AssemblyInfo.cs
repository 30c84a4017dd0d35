[assembly: oXVod.Dialogs.Addin]
