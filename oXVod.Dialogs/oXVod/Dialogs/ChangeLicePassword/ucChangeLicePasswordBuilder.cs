/*
 * Builds ucChangeLicePassword dialog content from a CLice that is passed in the constructor
 * values.
 */
using System;
using ZalmeDor.GUI;
using ZalmeDor.Factory;
using velvaVio.Data;
using velvaVio.Dialogs;


namespace oXVod.Dialogs.ChangeLicePassword
{
    public class ucChangeLicePasswordBuilder : AbstractIDEDialogBuilder
    {
        public ucChangeLicePasswordBuilder() : base() { }

        public override IDialogContent Build()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Only the first element is read. A value that is not a CLice becomes null through 'as',
        /// and an empty array throws IndexOutOfRangeException.
        /// </summary>
        public override IDialogContent Build(object[] constructorValues)
        {
            return new ucChangeLicePassword(constructorValues[0] as CLice);
        }

        public override string Type
        {
            get { return typeof(IChangeLicePassword).Name; }
        }
    }
}
