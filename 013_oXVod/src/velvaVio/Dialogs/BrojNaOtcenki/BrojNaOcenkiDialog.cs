using System;

namespace velvaVio.Dialogs.BrojNaOtcenki
{
    /// <summary>
    /// The grade-count dialog its builder makes. Only the members of its interface are here, so
    /// that the dialogs add-in builds; the grade entry itself belongs to the new-candidate work.
    /// </summary>
    public class BrojNaOcenkiDialog : ucBaseDialog, IBrojOtcenkiSrednoDialog
    {
        public BrojNaOcenkiDialog() { }

        public int VkupnoOtcenki { get; set; }

        public int BrojNaPetki { get; protected set; }
        public int BrojNaCetvorki { get; protected set; }
        public int BrojNaTrojki { get; protected set; }
        public int BrojNaDvojki { get; protected set; }
        public string OtcenkiStredno { get; set; }
    }

    public class ProsekOtcenkiDialog : BrojNaOcenkiDialog, IProsekNaOtcenki
    {
        public ProsekOtcenkiDialog() { }

        public float Prosek { get; protected set; }
    }
}
