/*
 * Turns a money amount into Macedonian words in денари and дени, e.g. 245.5 gives "двеста
 * четириесет и пет денари и педесет дени". VratiSoBukvi splits the integer part into three-digit
 * groups for units, thousands and millions, then splits each group into hundreds, tens and units
 * digits. It maps each digit to an index in the word table of VratiBrojSoBukvi. Only the first
 * decimal digit of the fraction is used, and negative amounts get the "сторно " prefix.
 */
using System;

namespace velvaVio.Data
{
    public class CSoBukvi
	{
		public CSoBukvi()
		{
		}

		public string VratiSoBukvi(double iznos)
		{

            // Storno keeps the sign so the rest of the method only handles a positive amount.
            bool Storno = false;
            if (iznos < 0)
            {
                iznos = iznos * (-1);
                Storno = true;
            }

			string Suma = "";
			if (iznos > 0)
			{
				string Noskata = "";
				int s = (int) iznos;
				// Pom is the first decimal digit only: 12.57 gives floor(5.7) = 5, and the second
				// digit is dropped.
				double Pom = (double) (((decimal) iznos - s) * 10);
				Pom = Math.Floor(Pom);
				string[] Suma1 = new string[4];
				string Proba = System.Convert.ToString(s);
				int DolzinaNaBroj = Proba.Length;
				// Redovi is one more than the number of groups because the loop starts at 1;
				// Suma1[1] holds units, [2] thousands, [3] millions. More than nine integer digits
				// matches no branch, so Redovi stays 0 and no integer words are built.
				int Redovi = 0;
				if (DolzinaNaBroj <= 3)
				{
					string Proba1 = "000" + Proba;
					int DolzinaNaBroj1 = Proba1.Length;
					Proba = Proba1.Substring(DolzinaNaBroj1 - 3, 3);
					DolzinaNaBroj1 = Proba.Length;
					Suma1[1] = Proba.Substring(DolzinaNaBroj1 - 3, 3).ToString();
					Redovi = 2;
				}
				if ((DolzinaNaBroj > 3) && (DolzinaNaBroj <= 6))
				{
					// Zero-padding gives whole groups, e.g. 12345 becomes "012345": units "345",
					// thousands "012".
					string Proba1 = "000000" + Proba;
					int DolzinaNaBroj1 = Proba1.Length;
					Proba = Proba1.Substring(DolzinaNaBroj1 - 6, 6);
					DolzinaNaBroj1 = Proba.Length;
					Suma1[1] = Proba.Substring(DolzinaNaBroj1 - 3, 3).ToString();
					Suma1[2] = Proba.Substring(DolzinaNaBroj1 - 6, 3).ToString();
					Redovi = 3;

				}
				if ((DolzinaNaBroj > 6) && (DolzinaNaBroj <= 9))
				{
					string Proba1 = "000000000" + Proba;
					int DolzinaNaBroj1 = Proba1.Length;
					Proba = Proba1.Substring(DolzinaNaBroj1 - 9, 9);
					DolzinaNaBroj1 = Proba.Length;
					Suma1[1] = Proba.Substring(DolzinaNaBroj1 - 3, 3).ToString();
					Suma1[2] = Proba.Substring(DolzinaNaBroj1 - 6, 3).ToString();
					Suma1[3] = Proba.Substring(DolzinaNaBroj1 - 9, 3).ToString();
					Redovi = 4;
				}
				int A = 0;
				int B = 0;
				int C = 0;
				int D = 0;
				string Pomosno = "";
				for (int i = 1; i < Redovi; i++)
				{
					Pomosno = "";
					string Br = Suma1[i].ToString();
					A = System.Int32.Parse(Br.Substring(0, 1));
					B = System.Int32.Parse(Br.Substring(1, 1));
					C = System.Int32.Parse(Br.Substring(2, 1));
					// D is chosen so that D + B indexes the right word. B ≥ 2 gives 22–29, the
					// tens. B = 1 gives 10 + C, the teens, and moves C to 40 so no units word
					// follows. B = 0 gives 40, which is empty.
					if (B > 1)
					{
						D = 20;
					}
					if (B == 1)
					{
						D = 9 + C;
						C = 40;
					}
					if (B == 0)
					{
						D = 40;
					}
					if ((B > 1) && (C != 0))
					{
						Pomosno = " и ";
					}
					// 30 + A selects the hundreds word, and 30 is empty for A = 0. Passing i lets
					// group 2 use the feminine forms for one and two.
					Noskata = VratiBrojSoBukvi(30 + A, i) + VratiBrojSoBukvi(D + B, i) + Pomosno + VratiBrojSoBukvi(C, i);
					string m1 = " денари";
					string m2 = " илјади ";
					string m3 = " милиони ";
					// Only a units digit of 1 makes thousands and millions singular, e.g. 21000
					// gives "дваесет и една илјадa денари". Teens never do, since C was moved to
					// 40.
					if (C == 1)
					{
						m1 = " денари";
						m2 = " илјадa ";
						m3 = " милион ";
					}
					// Groups run from low to high, and each higher group is prepended to Suma. A
					// zero thousands or millions group adds nothing, so 1000500 gives "еден милион
					// петстотини денари".
					switch (i)
					{
						case 1:
							Suma = Noskata.Trim() + m1;
							break;
						case 2:
							if (System.Int32.Parse(Suma1[2]) > 0)
							{
								Suma = Noskata + m2 + Suma.Trim();
							}
							break;
						case 3:
							if (System.Int32.Parse(Suma1[3]) > 0)
							{
								Suma = Noskata + m3 + Suma.Trim();
							}
							break;
						default:
							break;
					}
				}
				// Дени use the tens word at 20 + Pom, so 0.5 gives "педесет дени" and 0.1 gives
				// "десет дени".
				if (Pom != 0)
				{
					Suma = Suma + " и " + VratiBrojSoBukvi(20 + (int) Pom, 0) + " дени";
				}
			}
			else if (iznos == 0)
			{
				Suma = "нула денари";
			}

            string suma = string.Empty;
            if(Storno)
            {
                suma = "сторно " + Suma;
                Suma = suma;
            }

			return Suma;
		}

		/// <summary>
		/// 1–19 are units and teens, 21–29 tens, and 31–39 hundreds with a trailing space. 30, 40
		/// and any index outside 1–40 give an empty string. Index 20 is never set, and null
		/// concatenates as empty. poRed 2 selects feminine one and two.
		/// </summary>
		private string VratiBrojSoBukvi(int br, int poRed)
		{
			string rez = "";
			string[] Broevi = new string[41];
			Broevi[1] = "еден";
			Broevi[2] = "два";
			if (poRed == 2)
			{
				Broevi[1] = "една";
				Broevi[2] = "две";
			}
			Broevi[3] = "три";
			Broevi[4] = "четири";
			Broevi[5] = "пет";
			Broevi[6] = "шест";
			Broevi[7] = "седум";
			Broevi[8] = "осум";
			Broevi[9] = "девет";
			Broevi[10] = "десет";
			Broevi[11] = "единаесет";
			Broevi[12] = "дванаесет";
			Broevi[13] = "тринаесет";
			Broevi[14] = "четиринаесет";
			Broevi[15] = "петнаесет";
			Broevi[16] = "шеснаесет";
			Broevi[17] = "седумнаесет";
			Broevi[18] = "осумнаесет";
			Broevi[19] = "деветнаесет";
			Broevi[21] = "десет";
			Broevi[22] = "дваесет";
			Broevi[23] = "триесет";
			Broevi[24] = "четириесет";
			Broevi[25] = "педесет";
			Broevi[26] = "шеесет";
			Broevi[27] = "седумдесет";
			Broevi[28] = "осумдесет";
			Broevi[29] = "деведесет";
			Broevi[30] = "";
			Broevi[31] = "сто ";
			Broevi[32] = "двеста ";
			Broevi[33] = "триста ";
			Broevi[34] = "четиристотини ";
			Broevi[35] = "петстотини ";
			Broevi[36] = "шестотини ";
			Broevi[37] = "седумстотини ";
			Broevi[38] = "осумстотини ";
			Broevi[39] = "деветстотини ";
			Broevi[40] = "";
			if ((br < 1) || (br > 40))
			{
				rez = Broevi[40];
			}
			else
			{
				rez = Broevi[br];
			}
			return rez;
		}

	}
}
