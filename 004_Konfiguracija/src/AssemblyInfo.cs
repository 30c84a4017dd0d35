[assembly: Konfiguracija.Addin]
