/*
 * Adds three dialog builders to the shared dialog factory when the add-in builds its items: one
 * from oXVod.Dialogs.ChangeLicePassword and two from velvaVio.Dialogs.BrojNaOtcenki.
 */
using ZalmeDor;
using ZalmeDor.GUI;
using ZalmeDor.Factory;

namespace oXVod.Dialogs
{
    public class Addin: AddinAttribute
    {
        public Addin  () :base()
        {
        }
        #region IAddIn Members

        public override void BildItems()
        {
            // The base items are built first; each later call then hands a new builder instance to
            // the same factory.
            base.BildItems();
            oXFactory<CIDEDialogFcatory, IDialogContent, IBaseBuilder<IDialogContent>>.Factory.AddBuilder(new oXVod.Dialogs.ChangeLicePassword.ucChangeLicePasswordBuilder());
            oXFactory<CIDEDialogFcatory, IDialogContent, IBaseBuilder<IDialogContent>>.Factory.AddBuilder(new velvaVio.Dialogs.BrojNaOtcenki.BrojNaOcenkiDialogBuilder());
            oXFactory<CIDEDialogFcatory, IDialogContent, IBaseBuilder<IDialogContent>>.Factory.AddBuilder(new velvaVio.Dialogs.BrojNaOtcenki.ProsekOtcenkiDialogBuilder());
        }

        #endregion
    }
}
