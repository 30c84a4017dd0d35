[assembly: velvaVio.KategorijaNaKandidat.Addin]
