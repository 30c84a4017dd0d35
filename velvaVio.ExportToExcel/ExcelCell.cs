using System;

namespace velvaVio.ExportToExcel
{
    /// <summary>
    /// Navodjenje cel excel-a
    /// </summary>
    public class ExcelCell
    {
        /// <summary>
        /// Koja je to prva vrsta
        /// </summary>
        private int m_StartRow = 1;
        /// <summary>
        /// Koja je prva kolona
        /// </summary>
        private int m_StartCollumn = 1;
        /// <summary>
        /// Koja je trenutna kolona
        /// </summary>
        private int m_Collumn = 1;
        /// <summary>
        /// Koja je trenutna vrsta
        /// </summary>
        private int m_Row = 1;

        /// <summary>
        /// Slova abecede
        /// </summary>
        string[] Letters = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };


        /// <summary>
        /// Konstruktor
        /// </summary>
        public ExcelCell()
        {

        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="row">Koja je prva vrsta</param>
        /// <param name="collumn">Koja je prva kolona</param>
        public ExcelCell(int row, int collumn)
        {
            // The start position is kept apart from the current one so that ResetRow and
            // ResetCollumn can return to it.
            m_Row = row;
            m_Collumn = collumn;
            m_StartRow = row;
            m_StartCollumn = collumn;
        }

        /// <summary>
        /// Ovde se ubacuju kolone da bi se dobilo slovo
        /// </summary>
        /// <returns></returns>
        string ColumnToExcelColumn()
        {
            return IntToStr(m_Collumn).Trim();
        }


        /// <summary>
        /// Dobavlja se trenutna cekija
        /// </summary>
        public string Cell
        {
            get
            {

                // Column letters come first, then the row. For example, column 28 and row 5 give
                // "AB5".
                return ColumnToExcelColumn() + m_Row.ToString();
            }
        }
        /// <summary>
        /// Pretvara se broj u slovo
        /// </summary>
        /// <param name="i">Broj u slovo</param>
        /// <returns></returns>
        private string IntToStr(int i)
        {
            string RetVal = string.Empty;

            // Columns 1 to 26 map straight to A to Z. Zero or a negative number falls through and
            // gives an empty string.
            if (i >= 1 && i <= 26)
            {
                return Letters[i - 1];
            }

            if (i > 26)
            {
                // J is the first letter's index and the rest is converted by the recursive call.
                // For example, 28 gives J = 27 / 26 = 1, so "A" + IntToStr(2) = "AB". For 52, J =
                // 1, so "A" + IntToStr(26) = "AZ". For 702, J = 26, so "ZZ".
                int J = (i - 1) / 26;

                RetVal = Letters[J-1];
               
                return RetVal + IntToStr(i - (J*26));
            }
      

            return string.Empty;
        }
        /// <summary>
        /// Sledeca vrsta
        /// </summary>
        public void NextRow()
        {
            m_Row++;
        }

        /// <summary>
        /// Sledeca kolona
        /// </summary>
        public void NextCollumn()
        {
            m_Collumn++;
        }

        /// <summary>
        /// Reset vrste
        /// </summary>
        public void ResetRow()
        {
            m_Row = m_StartRow;
        }

        /// <summary>
        /// Reset kolone
        /// </summary>
        public void ResetCollumn()
        {
            m_Collumn = m_StartCollumn;
        }

    }
}
