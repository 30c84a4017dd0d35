/*
 * Keeps one process-wide WorkSpaceAddinCollection behind a static property that creates it on
 * first access with double-checked locking. AddAddin appends to that shared collection, and the
 * private constructor keeps the class from being instantiated.
 */
namespace ZalmeDor
{
    public class calreNiaAddins
    {
        #region Fields

        private static ZalmeDor.GUI.WorkSpaceAddinCollection m_Addins;
        //创建一个静态成员
        private static object lockObj = new object();
        #endregion

        #region Constructors
        private calreNiaAddins()
        {
        }
        #endregion

        #region Property
        public static ZalmeDor.GUI.WorkSpaceAddinCollection Addins
        {
            get
            {
                // The outer check skips the lock once the collection exists; the inner check
                // ensures that two threads which both saw null create only one collection.
                if (m_Addins == null)
                {

                    //这句话很关键，判断只有一个线程进来的时候才创建  
                    lock (lockObj)
                    {
                        if (m_Addins == null)
                        {
                            m_Addins = new ZalmeDor.GUI.WorkSpaceAddinCollection();
                        }
                    }

                }
                return m_Addins;

            }
        }
        #endregion

        #region 方法
        public static void AddAddin(ZalmeDor.GUI.IWorkSpaceAddin wAddin)
        {
            // Goes through the Addins property so the collection exists before the add; the Add
            // call itself takes no lock.
            Addins.Add(wAddin);
        }
        #endregion
    }
}
