/*
 * Registers a SecurityService in the shared service registry after the base class builds its
 * items.
 */
using ZalmeDor;
using ZalmeDor.Services;

namespace velvaVio.Services
{
	public class Addin:AddinAttribute
	{
		public Addin()
		{
		}


        public override void BildItems()
        {
            base.BildItems();

            oXServices.Services.AddService(new SecurityService());
        }
	}
}
