/*
 * Provides a binding source that makes new CConfigObject instances, and an add-in whose item build
 * registers a workspace add-in and this assembly's menu commands.
 */
using ZalmeDor.DataBinding;
using ZalmeDor.GUI;
using velvaVio.Data;

namespace Konfiguracija
{
	public class KonfiguracijaBindingSource:
		oXBindingSource<CConfigObject>
	{
		public override CConfigObject CreateBindObject()
		{
			CConfigObject o= new CConfigObject();
		    return o;
		}
	}

	public class Addin:ZalmeDor.AddinAttribute
	{
	    public Addin():base() {}
		
		public override void BildItems()
		{
			base.BildItems();
			ZalmeDor.calreNiaAddins.AddAddin(new WorkspaceAddin());
			ZalmeDor.Services.IMenuService ms = (ZalmeDor.Services.IMenuService)ZalmeDor.Services.oXServices.Services.GetService(typeof(ZalmeDor.Services.IMenuService));
			// Menu commands are read from the assembly that holds this add-in type.
			ms.AddMenuCommand(this.GetType().Assembly);
		}
	}
}
