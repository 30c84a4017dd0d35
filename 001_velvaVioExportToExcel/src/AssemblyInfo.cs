[assembly: velvaVio.ExportToExcel.Addin]
