/*
 * Two factory builders for the BrojNaOtcenki dialogs, each creating a new dialog on every Build
 * call and reporting an interface name as its Type.
 */
using System;
using ZalmeDor.GUI;
using ZalmeDor.Factory;


namespace velvaVio.Dialogs.BrojNaOtcenki
{
    public class ProsekOtcenkiDialogBuilder: AbstractIDEDialogBuilder
    {
        public ProsekOtcenkiDialogBuilder():base() { }

        public override IDialogContent Build()
        {
            return new ProsekOtcenkiDialog();
        }

        /// <summary>
        /// The constructor values are ignored, so this overload gives the same result as the
        /// parameterless Build.
        /// </summary>
        public override IDialogContent Build(object[] constructorValues)
        {
            return new ProsekOtcenkiDialog();
        }

        public override string Type
        {
            get { return typeof(IProsekNaOtcenki).Name; }
        }
    }

     public class BrojNaOcenkiDialogBuilder: AbstractIDEDialogBuilder
    {
        public BrojNaOcenkiDialogBuilder() : base() { }

        public override IDialogContent Build()
        {
            return new BrojNaOcenkiDialog();
        }

        /// <summary>
        /// As in the builder above, the values are ignored and a fresh dialog is returned.
        /// </summary>
        public override IDialogContent Build(object[] constructorValues)
        {
            return new BrojNaOcenkiDialog();
        }
        public override string Type
        {
            // typeof(...).Name yields the simple interface name, without its namespace.
            get { return typeof(IBrojOtcenkiSrednoDialog).Name; }
        }
    }
}
