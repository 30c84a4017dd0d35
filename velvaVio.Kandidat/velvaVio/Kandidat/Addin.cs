/*
 * Registers the candidate WorkspaceAddin after the base builds its items.
 */
using ZalmeDor;

namespace velvaVio.Kandidat
{
	public class Addin : AddinAttribute
	{
		public Addin()
			: base()
		{ }

		public override void BildItems()
		{
			base.BildItems();
			calreNiaAddins.AddAddin(new WorkspaceAddin());
		}
	}
}
