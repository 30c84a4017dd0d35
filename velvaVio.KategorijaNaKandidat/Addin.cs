/*
 * Registers this module's workspace add-in after the base class has built its own items.
 */
namespace velvaVio.KategorijaNaKandidat
{
    using ZalmeDor;

	
    public class Addin:AddinAttribute
    {
        public Addin()
        {
        }
        public override void BildItems()
		{
			base.BildItems();
			
			calreNiaAddins.AddAddin(new WorkspaceAddin());
		}
    }
}
