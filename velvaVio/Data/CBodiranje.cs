/*
 * Plain data holder for a scoring record: whole-number counts and grades, float averages and
 * points, subject name strings and two free strings. Every property reads and writes its backing
 * field directly with no validation, except the three Bodovi setters, which pass the value through
 * Zaoukruzi before storing it. Numeric fields start at 0 and string fields at an empty string, so
 * a new instance reads as empty rather than null. Nothing here computes totals or averages from
 * the other fields; callers fill in every value.
 */
namespace velvaVio.Data
{
    public class CBodiranje
    {
        /// <summary>
        /// Counts are stored as given, and no setter checks them against each other, so Petki +
        /// Cetvorki + Trojki + Dvojki need not equal VkupnoPredmeti.
        /// </summary>
        private int m_VkupnoPredmeti;
        private int m_Petki;
        private int m_Cetvorki;
        private int m_Trojki;
        private int m_Dvojki;
        /// <summary>
        /// These three totals are the only fields whose setters go through Zaoukruzi.
        /// </summary>
        private float m_BodoviOdStredno;
        private float m_BodoviDopolnitelni;        
        private float m_BodoviVkupno;
        
        /// <summary>
        /// Each Eksteren subject has an integer grade plus float Rang and Poeni values; unlike the
        /// Bodovi fields, these floats are stored exactly as set.
        /// </summary>
        private int m_EksterenPredmet1Ocenka;
        private float m_EksterenPredmet1Rang;
        private float m_EksterenPredmet1Poeni;
        private int m_EksterenPredmet2Ocenka;
        private float m_EksterenPredmet2Rang;
        private float m_EksterenPredmet2Poeni;
        /// <summary>
        /// The remaining grade fields are plain ints that pair by name with the string fields
        /// below; a stored 0 cannot be told apart from a grade never set.
        /// </summary>
        private int m_InterenPredmet1Ocenka;
        private int m_InterenPredmet2Ocenka;
        private int m_ProektnaZadacaOcenka;
        private int m_ZadolzitelenPredmetOcenka;
        private int m_IzborenPredmetOcenka;
        private int m_Predmet1Ocenka;
        private int m_Predmet2Ocenka;
        private int m_Predmet3Ocenka;
        private int m_Predmet4Ocenka;
        private int m_Predmet5Ocenka;
        private int m_Predmet6Ocenka;
        private int m_MaturskaTemaOcenka;
        /// <summary>
        /// Averages and the coefficient are floats stored unrounded; nothing in this class derives
        /// them from the grade fields.
        /// </summary>
        private float m_ProsecnaOcenka;
        private float m_ProsecnaOcenkaKoeficient;
        private float m_ProsecnaOcenka1;
        private float m_ProsecnaOcenka2;
        private float m_ProsecnaOcenka3;
        private float m_ProsecnaOcenka4;
        

        /// <summary>
        /// Subject names default to an empty string, though a caller may still assign null.
        /// </summary>
        private string m_EksterenPredmet1 = "";
        private string m_EksterenPredmet2 = "";        
        private string m_InterenPredmet1 = "";
        private string m_InterenPredmet2 = "";
        private string m_ProektnaZadaca = "";
        private string m_ZadolzitelenPredmet = "";
        private string m_IzborenPredmet = "";
        private string m_Predmet1 = "";
        private string m_Predmet2 = "";
        private string m_Predmet3 = "";
        private string m_Predmet4 = "";
        private string m_Predmet5 = "";
        private string m_Predmet6 = "";

        /// <summary>
        /// Free-form strings; no format is checked here.
        /// </summary>
        private string m_OtcenkiOdSteredno = string.Empty;
        private string m_OtcenkiOdDiploma = string.Empty;
        
        /// <summary>
        /// Plain ints with no lower or upper bound, so a negative count is accepted.
        /// </summary>
        public int VkupnoPredmeti
        {
            get { return m_VkupnoPredmeti; }
            set { m_VkupnoPredmeti = value; }
        }

        public int Petki
        {
            get { return m_Petki; }
            set { m_Petki = value; }
        }

        public int Cetvorki
        {
            get { return m_Cetvorki; }
            set { m_Cetvorki = value; }
        }

        public int Trojki
        {
            get { return m_Trojki; }
            set { m_Trojki = value; }
        }

        public int Dvojki
        {
            get { return m_Dvojki; }
            set { m_Dvojki = value; }
        }

        /// <summary>
        /// The stored value is Zaoukruzi(value), so reading it back can give a slightly smaller
        /// number than was written; for example 12.5 reads as about 12.49995.
        /// </summary>
        public float BodoviOdStredno
        {
            get { return m_BodoviOdStredno; }
            set { m_BodoviOdStredno = Zaoukruzi(value); }
        }

        public float BodoviDopolnitelni
        {
            get { return m_BodoviDopolnitelni; }
            // Same adjustment as BodoviOdStredno.
            set { m_BodoviDopolnitelni = Zaoukruzi(value); }
        }

        public float BodoviVkupno
        {
            get { return m_BodoviVkupno; }
            // Same adjustment: summing the raw 10.5 + 2.5 gives 13, which stays 13, but summing
            // the stored 10.49995 + 2.49995 = 12.9999 ends as about 12.9998 here.
            set { m_BodoviVkupno = Zaoukruzi(value); }
        }

        public string EksterenPredmet1
        {
            get { return m_EksterenPredmet1; }
            set { m_EksterenPredmet1 = value;}
        }

        /// <summary>
        /// Grade stored as any int; no range is enforced.
        /// </summary>
        public int EksterenPredmet1Ocenka
        {
            get { return m_EksterenPredmet1Ocenka; }
            set { m_EksterenPredmet1Ocenka = value; }
        }

        public float EksterenPredmet1Rang
        {
            get { return m_EksterenPredmet1Rang; }
            set { m_EksterenPredmet1Rang = value; }
        }

        public float EksterenPredmet1Poeni
        {
            get { return m_EksterenPredmet1Poeni; }
            set { m_EksterenPredmet1Poeni = value; }
        }

        public string EksterenPredmet2
        {
            get { return m_EksterenPredmet2; }
            set { m_EksterenPredmet2 = value; }
        }

        public int EksterenPredmet2Ocenka
        {
            get { return m_EksterenPredmet2Ocenka; }
            set { m_EksterenPredmet2Ocenka = value; }
        }

        public float EksterenPredmet2Rang
        {
            get { return m_EksterenPredmet2Rang; }
            set { m_EksterenPredmet2Rang = value; }
        }

        public float EksterenPredmet2Poeni
        {
            get { return m_EksterenPredmet2Poeni; }
            set { m_EksterenPredmet2Poeni = value; }
        }

        public string InterenPredmet1
        {
            get { return m_InterenPredmet1; }
            set { m_InterenPredmet1 = value;}
        }

        public int InterenPredmet1Ocenka
        {
            get { return m_InterenPredmet1Ocenka; }
            set { m_InterenPredmet1Ocenka = value;}
        }

        public string InterenPredmet2
        {
            get { return m_InterenPredmet2; }
            set { m_InterenPredmet2 = value; }
        }

        public int InterenPredmet2Ocenka
        {
            get { return m_InterenPredmet2Ocenka; }
            set { m_InterenPredmet2Ocenka = value; }
        }

        public string ProektnaZadaca
        {
            get { return m_ProektnaZadaca; }
            set { m_ProektnaZadaca = value;}
        }

        public int ProektnaZadacaOcenka
        {
            get { return m_ProektnaZadacaOcenka; }
            set { m_ProektnaZadacaOcenka = value; }
        }

        public string ZadolzitelenPredmet
        {
            get { return m_ZadolzitelenPredmet; }
            set { m_ZadolzitelenPredmet = value;}
        }

        public int ZadolzitelenPredmetOcenka
        {
            get { return m_ZadolzitelenPredmetOcenka; }
            set { m_ZadolzitelenPredmetOcenka = value;}
        }

        public string IzborenPredmet
        {
            get { return m_IzborenPredmet; }
            set { m_IzborenPredmet = value;}
        }

        public int IzborenPredmetOcenka
        {
            get { return m_IzborenPredmetOcenka; }
            set { m_IzborenPredmetOcenka = value;}
        }

        public string Predmet1
        {
            get { return m_Predmet1; }
            set { m_Predmet1 = value; }
        }

        public int Predmet1Ocenka
        {
            get { return m_Predmet1Ocenka; }
            set { m_Predmet1Ocenka = value; }
        }

        public string Predmet2
        {
            get { return m_Predmet2; }
            set { m_Predmet2 = value; }
        }

        public int Predmet2Ocenka
        {
            get { return m_Predmet2Ocenka; }
            set { m_Predmet2Ocenka = value; }
        }

        public string Predmet3
        {
            get { return m_Predmet3; }
            set { m_Predmet3 = value; }
        }

        public int Predmet3Ocenka
        {
            get { return m_Predmet3Ocenka; }
            set { m_Predmet3Ocenka = value; }
        }

        public string Predmet4
        {
            get { return m_Predmet4; }
            set { m_Predmet4 = value; }
        }

        public int Predmet4Ocenka
        {
            get { return m_Predmet4Ocenka; }
            set { m_Predmet4Ocenka = value; }
        }

        public string Predmet5
        {
            get { return m_Predmet5; }
            set { m_Predmet5 = value; }
        }

        public int Predmet5Ocenka
        {
            get { return m_Predmet5Ocenka; }
            set { m_Predmet5Ocenka = value; }
        }

        public string Predmet6
        {
            get { return m_Predmet6; }
            set { m_Predmet6 = value; }
        }

        public int Predmet6Ocenka
        {
            get { return m_Predmet6Ocenka; }
            set { m_Predmet6Ocenka = value; }
        }
        public int MaturskaTemaOcenka
        {
            get { return m_MaturskaTemaOcenka; }
            set { m_MaturskaTemaOcenka = value; }
        }

        public float ProsecnaOcenka
        {
            get { return m_ProsecnaOcenka; }
            set { m_ProsecnaOcenka = value; }
        }

        public float ProsecnaOcenkaKoeficient
        {
            get { return m_ProsecnaOcenkaKoeficient; }
            set { m_ProsecnaOcenkaKoeficient = value; }
        }
        public float ProsecnaOcenka1
        {
            get { return m_ProsecnaOcenka1; }
            set { m_ProsecnaOcenka1 = value; }
        }
        public float ProsecnaOcenka2
        {
            get { return m_ProsecnaOcenka2; }
            set { m_ProsecnaOcenka2 = value; }
        }
        public float ProsecnaOcenka3
        {
            get { return m_ProsecnaOcenka3; }
            set { m_ProsecnaOcenka3 = value; }
        }
        public float ProsecnaOcenka4
        {
            get { return m_ProsecnaOcenka4; }
            set { m_ProsecnaOcenka4 = value; }
        }
        /// <summary>
        /// Defaults to string.Empty and is stored without trimming or parsing.
        /// </summary>
        public string OtcenkiOdSteredno
        {
            get { return m_OtcenkiOdSteredno; }
            set { m_OtcenkiOdSteredno = value; }
        }
        public string OtcenkiOdDiploma
        {
            get { return m_OtcenkiOdDiploma; }
            set { m_OtcenkiOdDiploma = value; }
        }

        /// <summary>
        /// Splits the value into its truncated integer part and its fraction, then shrinks the
        /// fraction by one ten-thousandth of itself. Example: 12.5 gives pred 12 and posle 0.5,
        /// posle becomes 0.5 - 0.00005 = 0.49995, and the result is about 12.49995. Whole numbers
        /// come back unchanged because the fraction is 0. For negatives the cast truncates toward
        /// zero, so -2.5 gives -2 + -0.49995 = -2.49995. The cast gives an unspecified result for
        /// values outside the int range.
        /// </summary>
        protected float Zaoukruzi(float bodovi)
        {
            var pred=(int)bodovi;
            var posle=bodovi-pred;
            // Subtracting posle/10000 keeps the change proportional to the fraction: 0.9 loses
            // 0.00009 and 0.1 loses 0.00001.
            posle-= posle/10000;
            var vkupno=pred+posle;

            return vkupno;            
        }
    }
}
