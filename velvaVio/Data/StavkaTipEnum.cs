using System.Xml.Serialization;


namespace velvaVio.Data
{
    /// <summary>
    /// Item categories; values are fixed explicitly, so existing ones must not be renumbered.
    /// </summary>
    public enum StavkaTipEnum
    {
        /// <summary>
        /// Opsto
        /// </summary>
        Opsto = 0,
        /// <summary>
        /// OsnovnoSredstvo
        /// </summary>
        OsnovnoSredstvo = 1,
        /// <summary>
        /// Rabotnik
        /// </summary>
        Rabotnik = 2,

    }
}
