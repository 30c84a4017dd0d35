[assembly: SecurityEditor.Addin]
