/*
 * Registers this assembly's menu commands with the host menu service and binds the command name
 * ExportToExcel to ExportToExcelCommand, which the export menu item runs by that name.
 */
using ZalmeDor.Services;

namespace velvaVio.ExportToExcel
{
    /// <summary>
    /// Dodatak
    /// </summary>
  public  class Addin : ZalmeDor.AddinAttribute
    {
      public Addin()
      {
      }

      /// <summary>
      /// Pravi se meni
      /// </summary>
      public override void BildItems()
      {
          base.BildItems();

          IMenuService menu =(IMenuService) ZalmeDor.Services.oXServices.Services.GetService(typeof(IMenuService));
          menu.AddMenuCommand(this.GetType().Assembly);

          ZalmeDor.oXCommndFactory.Factory.AddCommand("ExportToExcel" , typeof(ExportToExcelCommand));

      }
  }
}
