/*
 * Plugs the workspace addin into the host after the base class builds its own items.
 */
using ZalmeDor;
using ZalmeDor.GUI;

namespace LicaZaRabota
{
    public class Addin : ZalmeDor.AddinAttribute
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
