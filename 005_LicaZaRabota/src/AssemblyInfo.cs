[assembly: LicaZaRabota.Addin]
