[assembly: velvaVio.Kandidat.Addin]
