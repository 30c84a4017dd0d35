/*
 * Add-in entry point: after the base items are built, it passes its own assembly to the menu
 * service and to the command factory, so that the attributed menu entries and commands in it get
 * registered.
 */
using ZalmeDor;
using ZalmeDor.Services;
using ZalmeDor.Commands;

namespace daldaLin.Backup
{
    public class Addin : AddinAttribute
    {
        public Addin()
            : base()
        { }

        public override void BildItems()
        {
            base.BildItems();
            IMenuService menu = oXServices.Services.GetService(typeof(IMenuService)) as IMenuService;
            menu.AddMenuCommand(this.GetType().Assembly);
            oXCommndFactory.Factory.AddCommands(this.GetType().Assembly);
        }

    }
}
