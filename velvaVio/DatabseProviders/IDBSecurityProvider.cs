/*
 * Groups are keyed by Guid. Operators and permission paths join a group in batches, as lists, but
 * leave it one at a time. CheckRequestPermission takes an operator name string and a permission
 * path and returns a bool.
 */
using System;
using System.Collections.Generic;
using velvaVio.Data;

namespace velvaVio.DatabseProviders
{
    /// <summary>
    /// Security groups: their operators and permission paths.
    /// </summary>
    public interface IDBSecurityProvider
    {
        List<CLice> GetLicaByGroup(Guid groupID);
        void AddLicaInGroup(List<CLice> lica, Guid groupID);
        List<CLice> GetLicaNotInGrupup(Guid groupID);
        void RemoveLiceFromGroupa(CLice lice, Guid grupaID);
        List<string> GetGroupPermissionPaths(Guid groupID);
        void AddPermissionPathToGroup(List<string> permissionPaths, Guid groupID);
        void RemovePermissionPathFromGroupa(string permissionPath, Guid grupaID);
        bool CheckRequestPermission(string lice, string permissionPath);
    }
}
