/*
 * Exposes three typed static shortcuts over the inherited Global store; each getter casts the
 * value under its key, so a value of another type throws InvalidCastException.
 */
using ZalmeDor.Global;
using velvaVio.Data;

namespace ZalmeDor
{
    public class oXGlobal : BaseGlobal
    {
        #region Constructors

        protected oXGlobal()
            : base()
        {
        }

        #endregion

        #region Public Properties
        
        public static CLice Lice
        {
            get { return (CLice)Global["Lice"]; }
        }
        public static string Fakultet
        {
            get { return (string)Global["FAKULTET"]; }
        }
        public static string UpisenRok
        {
            get { return (string)Global["UPISENROK"]; }
        }
        #endregion
    }
}
