/*
 * Static permission store and check. Permissions is a shared list created on first access.
 * CheckRequestPermission defers to the registered ISecurityService and allows everything when none
 * is registered. Sort orders the list by Index, using an instance of this class as the comparer.
 */
using System;
using System.Collections.Generic;

using ZalmeDor.Services;
using ZalmeDor.Security;

namespace ZalmeDor
{
    public sealed class oXSecurity: IComparer<CPermission>
    {

        #region Hidden Fields
        private static List<CPermission> m_Permissions = null;

        #endregion

        #region Constructor

        protected oXSecurity() { }

        #endregion

        #region Static Interface

        public static List<CPermission> Permissions
        {
            get
            {
                // Created on first access without a lock.
                if (m_Permissions == null)
                {
                    m_Permissions = new List<CPermission>();
                }
                return m_Permissions;
            }
        }

        public static bool CheckRequestPermission(object obj)
        {
            ISecurityService securityService = (ISecurityService)oXServices.Services.GetService(typeof(ISecurityService));

            if(securityService == null)
            {
                return true;
            }
            else
            {
                return securityService.CheckRequestPermission(obj);
            }
        }
        #endregion

        #region IComparer<CPermission> Members

        int IComparer<CPermission>.Compare(CPermission x, CPermission y)
        {
            // A null on either side compares as equal to anything, so nulls have no fixed position
            // after sorting.
            if (x != null && y != null)
            {
                return x.Index.CompareTo(y.Index);
            }
            return 0;
        }

        public static void Sort()
        {
            IComparer<CPermission> comparer = new oXSecurity();
            oXSecurity.Permissions.Sort(comparer);
        }

        #endregion
    }
}
