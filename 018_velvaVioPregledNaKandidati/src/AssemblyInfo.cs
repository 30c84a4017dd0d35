[assembly: velvaVio.PregledNaKandidati.Addin]
