/*
 * CLice holds one record of name strings, numeric codes, language, an active flag, a password and
 * a selection flag, all as plain get/set properties. Attributes mark which properties appear as
 * columns in the Lice grid and in the two security editor grids. LiceCollumnAtrribute is the
 * single-use column attribute for the Lice grid.
 */
using System;
using ZalmeDor.DataBinding;
using ZalmeDor.Security;

namespace velvaVio.Data
{
    public class CLice
    {
        /// <summary>
        /// A new instance has LiceID -1, Operator and OperatorskoMesto 1, and SifraFiskalen 0.
        /// </summary>
        private int m_LiceID = -1;
        private string m_Lice = "";
        private string m_LiceIme = "";
        private int m_Operator = 1;
        private int m_SifraFiskalen;
        private int m_OperatorskoMesto = 1;
        private string m_Jazik = "";
        private string m_Aktivno = "";
        /// <summary>
        /// Selected is the only bool here; it appears only in the security edit grid, as a 25-wide
        /// column with an empty header.
        /// </summary>
        private bool m_Selected;
        private string m_Password = "";

        public CLice()
        {
        }

        /// <summary>
        /// Korisnicko ime
        /// </summary>
        [LiceCollumnAtrribute(HeaderText = "Lice", Width = 50, Index = 10)]
        [SecurityEditorCollumn(HeaderText = "Lice", Width = 75, Index = 10)]
        [SecurityEditorEditCollumn(HeaderText = "Lice", Width = 75, Index = 10)]
        public string Lice
        {
            get { return m_Lice; }
            set { m_Lice = value; }
        }
        /// <summary>
        /// Prezime i ime na korisnikot
        /// </summary>
        [SecurityEditorEditCollumn(HeaderText = "ImePrezime", Width = 250, Index=20)]
        [SecurityEditorCollumn(HeaderText = "ImePrezime", Width = 250, Index = 20)]
        [LiceCollumnAtrribute(HeaderText = "ImePrezime", Width = 200, Index=20)]
        public string LiceIme
        {
            get { return m_LiceIme; }
            set { m_LiceIme = value; }
        }
        public int Operator
        {
            get { return m_Operator; }
            set { m_Operator = value; }
        }
        /// <summary>
        /// Id od operaterot fiskalen
        /// </summary>
        public int SifraFiskalen
        {
            get { return m_SifraFiskalen; }
            set { m_SifraFiskalen = value; }
        }
        public int OperatorskoMesto
        {
            get { return m_OperatorskoMesto; }
            set { m_OperatorskoMesto = value; }
        }
        /// <summary>
        /// Jazik and Aktivno appear only in the Lice grid, placed after Lice and LiceIme by Index
        /// 30 and 40.
        /// </summary>
        [LiceCollumnAtrribute(HeaderText="Jazik", Width=50, Index=30)]
        public string Jazik
        {
            get { return m_Jazik; }
            set { m_Jazik = value; }
        }
        /// <summary>
        /// Active
        /// </summary>
        [LiceCollumnAtrribute(HeaderText = "active",Width=50, Index=40)] 
        public string Aktivno
        {
            get { return m_Aktivno; }
            set { m_Aktivno = value; }
        }

        /// <summary>
        /// Password, Operator, OperatorskoMesto, SifraFiskalen and LiceID carry no column
        /// attribute; Password is kept as the string assigned.
        /// </summary>
        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        [SecurityEditorEditCollumn(HeaderText = "", Width = 25, Index = 30)]
        public bool Selected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }

        public int LiceID
        {
            get { return m_LiceID; }
            set { m_LiceID = value; }
        }
    }
    /// <summary>
    /// Single-use: a property can carry it only once.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class LiceCollumnAtrribute : oXDataGridCollumnAttribute
    {
        public LiceCollumnAtrribute()
        {
        }

        public LiceCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }
    
}
