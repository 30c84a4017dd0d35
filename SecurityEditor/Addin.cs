/*
 * Hooks the security editor into the host: BildItems runs the base registration, then adds a
 * WorkspaceAddin and has the menu service add menu commands from this assembly.
 */
using ZalmeDor;
using System.ComponentModel.Design;
using ZalmeDor.Services;
using System.Windows.Forms;


namespace SecurityEditor
{
    public class Addin : AddinAttribute
    {
        public Addin()
        { }

        public override void BildItems()
        {
            base.BildItems();
           
            calreNiaAddins.AddAddin(new WorkspaceAddin());

            IMenuService menuServcie = ((IMenuService)oXServices.Services.GetService(typeof(IMenuService)));
            menuServcie.AddMenuCommand(this.GetType().Assembly);
        }
    }
}
