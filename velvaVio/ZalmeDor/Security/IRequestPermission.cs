namespace ZalmeDor.Security
{
    /// <summary>
    /// Objekt, ktory implementuje IRequestPermission ma moznost definovat presny popis prav 
    /// potrebny pro vstup do objektu
    /// </summary>
    public interface IRequestPermission
    {
        /// <summary>
        /// Popisuje prava potrebna pro zpristupneni tohoto objektu. Oddelovac pro dalsi
        /// prava je strednik.
        /// Priklady:
        ///  product/customers/data/delete/1;product/customers/data/readdata/1
        ///  product/orders/menu/2
        ///  implementace/objecthelper/combo/safe
        /// </summary>
        string PermissionPath
        {
            // Paths separated by semicolons. Each one is checked by ISecurityService.
            get;
        }
    }
}
