using ZalmeDor;

namespace velvaVio.PregledNaKandidati
{
	public class Addin : AddinAttribute
	{
		public Addin()
			: base()
		{ }

		public override void BildItems()
		{
			// Registers the candidate overview after the base items are built.
			base.BildItems();
			calreNiaAddins.AddAddin(new WorkspaceAddin());
		}
	}
}
