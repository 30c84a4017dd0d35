/*
 * Decides whether a request object may proceed. When oXGlobal.Lice.Lice lowercases to "admin", the
 * request passes. Objects that do not implement IRequestPermission, or that have no permission
 * path, also pass. All other objects go to the database security provider. Any exception is logged
 * as fatal and ends in false.
 */
using System;
using ZalmeDor;
using ZalmeDor.Security;
using velvaVio.DatabseProviders;
using velvaVio.Data;

namespace velvaVio.Services
{
	public class SecurityService : ZalmeDor.Services.AbstractService, ZalmeDor.Services.ISecurityService
	{
		public SecurityService()
		{
		}

        public override void InitializeService(ConfigCollection config)
        {
            base.InitializeService(config);
        }


        public bool CheckRequestPermission(object obj)
        {
            try
            {
                // This test comes before the null test, so it passes even a null obj. If Lice is
                // null, this line throws and the method returns false.
                if (oXGlobal.Lice.Lice.ToLower() == "admin")
                {
                    return true;
                }

                if (obj == null)
                {
                    // Thrown only to reach the catch, which logs it and denies the request.
                    throw new Exception("oXSecurity : obj is null!");
                }

                if (!(obj is IRequestPermission))
                {
                    return true;
                }

                IRequestPermission requestObj = obj as IRequestPermission;

                if (string.IsNullOrEmpty(requestObj.PermissionPath))
                {
                    return true;
                }

                // The provider makes the final decision from Lice and the permission path.
                IDBSecurityProvider provider = (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));

                bool retval = provider.CheckRequestPermission(oXGlobal.Lice.Lice, requestObj.PermissionPath);

                return retval;
            }
            catch (Exception e)
            {
                string error = "SecurityService.CheckRequestPermission: " + e.ToString();
                oXLog.Log.Fatal(error);
            }

            return false;
        }
	}
}
