/*
 * Four plain properties with no logic; IDBKandidat.GetMetaData returns one of these for a
 * candidate ID. The strings start empty, while the two DateTime fields start at DateTime.MinValue,
 * the struct default, so an unset date cannot be told apart from that value.
 */
using System;

namespace velvaVio.Data
{
    /// <summary>
    /// Who created and who last changed a candidate, and when.
    /// </summary>
    public class KanidatMetaData
    {
        private string m_KreiranOD = "";
        private DateTime m_DatumKreiran;
        private string m_PromenetOD = "";
        private DateTime m_DatumPromena;

        public string KreiranOD
        {
            get { return m_KreiranOD; }
            set { m_KreiranOD = value; }
        }

        public DateTime DatumKreiran
        {
            get { return m_DatumKreiran; }
            set { m_DatumKreiran = value; }
        }

        public string PromenetOD
        {
            get { return m_PromenetOD; }
            set { m_PromenetOD = value; }
        }

        public DateTime DatumPromena
        {
            get { return m_DatumPromena; }
            set { m_DatumPromena = value; }
        }
    }
}
