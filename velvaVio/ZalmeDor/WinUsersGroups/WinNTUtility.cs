/*
 * Reads and changes the local users and groups of the current machine through the WinNT directory
 * provider. Every method starts from a DirectoryEntry built by GetDirectoryObject, which is either
 * the machine root or a named object under it. Properties are read and written through the
 * schema-name constants. The listing methods turn entries into WinUser and WinGroup objects, and
 * the add methods create or change entries and then save them with CommitChanges. The membership
 * and existence checks scan the results of the listing methods.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Collections;

namespace ZalmeDor.WinUsersGroups
{
    public class WinNTUtility
    {

        ~WinNTUtility()
        {
        }

        #region Internal Information

        internal const string WinNTProvider = "WinNT://";
        /// <summary>
        /// Compared against SchemaClassName to pick users out of the machine's children, and passed
        /// as the class name when a user is created.
        /// </summary>
        internal const string UserSchemaClassName = "User";
        internal const string NameSchemaName = "Name";
        internal const string FullNameSchemaName = "FullName";
        internal const string SetPasswordMethodName = "SetPassword";


        internal const string GroupSchemaClassName = "Group";
        internal const string GroupTypeSchemaName = "groupType";

        internal const string DescriptionSchemaName = "Description";

        #endregion

        #region Internal Methods
        internal static DirectoryEntry GetDirectoryObject()
        {
            string path = string.Format("{0}{1}", WinNTProvider, Environment.MachineName);
            DirectoryEntry machineRoot = new DirectoryEntry(path);

            return machineRoot;
        }
        internal static DirectoryEntry GetDirectoryObject(string userName)
        {
            string path = string.Format("{0}{1}/{2}", WinNTProvider, Environment.MachineName,userName);
            DirectoryEntry machineRoot = new DirectoryEntry(path);

            return machineRoot;
        }
        #endregion

        #region Public Method

        #region Get Users and Groups

        /// <summary>
        /// Get all users from LocalMachine
        /// </summary>
        public static IEnumerable<WinUser> GetUsers()
        {
            // As an iterator, this body runs only when the result is enumerated, and each new
            // enumeration queries the directory again.
            DirectoryEntry root = GetDirectoryObject();
            foreach (DirectoryEntry child in root.Children)
            {
                // The root's children are not all users, so only entries whose schema class is
                // User are turned into WinUser objects.
                if (child.SchemaClassName == UserSchemaClassName)
                {
                    WinUser winUser = new WinUser();
                    winUser.UserName = child.Properties[NameSchemaName].Value.ToString();
                    winUser.FullName = child.Properties[FullNameSchemaName].Value.ToString();
                    winUser.Description = child.Properties[DescriptionSchemaName].Value.ToString();

                    yield return winUser;
                }
            }
        }

        /// <summary>
        /// Get all groups from LocalMachine
        /// </summary>
        public static IEnumerable<WinGroup> GetGroups()
        {
            DirectoryEntry root = GetDirectoryObject();
            foreach (DirectoryEntry child in root.Children)
            {
                // Same filter as GetUsers, but keeping only entries of the Group class.
                if (child.SchemaClassName == GroupSchemaClassName)
                {
                    WinGroup winGroup = new WinGroup();
                    winGroup.Name = child.Properties[NameSchemaName].Value.ToString();
                    winGroup.Description = child.Properties[DescriptionSchemaName].Value.ToString();

                    yield return winGroup;
                }
            }
        }

        /// <summary>
        /// Get user all groups
        /// </summary>
        public static IEnumerable<WinGroup> GetUserGroups(string userName)
        {
            // Unlike GetUsers and GetGroups, this collects every group into a list before
            // returning, so the directory is read at call time rather than on enumeration.
            DirectoryEntry machineRoot = GetDirectoryObject(userName);
            // The user object's native Groups method returns the groups the user belongs to as
            // native objects.
            IEnumerable objectOfGroups = machineRoot.Invoke("Groups") as IEnumerable;

            List<WinGroup> groups = new List<WinGroup>();

            // Each returned item is a native directory object, wrapped in a DirectoryEntry so its
            // Name and Description can be read.
            foreach (object groupObject in objectOfGroups)
            {
                groupObject.ToString();
                // Get current group property
                DirectoryEntry groupOfUser = new DirectoryEntry(groupObject);

                WinGroup group = new WinGroup();
                group.Name = groupOfUser.Properties[NameSchemaName].Value.ToString();
                group.Description = groupOfUser.Properties[DescriptionSchemaName].Value.ToString();

                groups.Add(group);
            }

            return groups;

        }

        #endregion

        #region Add User and Group methods

        /// <summary>
        /// Add a user to LocalMachine
        /// </summary>
        /// <param name="userName">User name</param>
        /// <param name="password">User password</param>
        /// <param name="fullName">User fullname</param>
        /// <param name="description">discription</param>
        public static bool AddUser(string userName, string password, string fullName, string description)
        {
            try
            {
                DirectoryEntry root = GetDirectoryObject();
                DirectoryEntries children = root.Children;

                // Children.Add creates the entry under the machine root, but nothing is saved
                // until CommitChanges below.
                DirectoryEntry child = children.Add(userName, UserSchemaClassName);
                child.Properties[FullNameSchemaName].Add(fullName);
                child.Properties[DescriptionSchemaName].Add(description);
                // The password is passed to the native SetPassword method as its only argument.
                child.Invoke(SetPasswordMethodName, new Object[] { password });

                child.CommitChanges();

                // The method only ever returns true; any failure leaves through the catch as an
                // exception, so callers never receive false.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// create a group on LocalMachine
        /// </summary>
        public static bool AddGroup(string groupName, string description)
        {
            try
            {
                DirectoryEntry root = GetDirectoryObject();
                DirectoryEntries children = root.Children;

                // Created like a user in AddUser, but with the Group class and no password.
                DirectoryEntry child = children.Add(groupName, GroupSchemaClassName);
                child.Properties[GroupTypeSchemaName].Add(4);
                child.Properties[DescriptionSchemaName].Add(description);

                child.CommitChanges();

                return true;
            }
            catch(Exception ex) 
            {
                throw ex;
            }
        }

        #endregion

        #region Add user to group

        /// <summary>
        /// Add a user to group on LocalMachine
        /// </summary>
        /// <param name="userName">User name</param>
        /// <param name="groupName">Group name</param>
        public static bool AddUserInGroup(string userName, string groupName)
        {
            try
            {
                DirectoryEntry root = GetDirectoryObject(groupName);
                DirectoryEntry child = GetDirectoryObject(userName);
                root.Invoke("Add", new Object[] { child.Path });
              
                root.CommitChanges();

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Get user in a group

        /// <summary>
        /// Get all users of group
        /// </summary>
        public static IEnumerable<WinUser> GetUserInGroup(string groupName)
        {
            DirectoryEntry machineRoot = GetDirectoryObject(groupName);
            // The group's native Members method lists its members, and each one is wrapped in a
            // DirectoryEntry below.
            IEnumerable objectOfUsers = machineRoot.Invoke("Members") as IEnumerable;

            List<WinUser> users = new List<WinUser>();

            foreach (object userObject in objectOfUsers)
            {
                // Get current member property
                DirectoryEntry userOfGroup = new DirectoryEntry(userObject);

                WinUser user = new WinUser();
                user.UserName = userOfGroup.Properties[NameSchemaName].Value.ToString();
                user.Description = userOfGroup.Properties[DescriptionSchemaName].Value.ToString();
                // FullName is read only when the member entry has that property, and an empty
                // string is used otherwise, whereas Name and Description are read without a check.
                user.FullName = userOfGroup.Properties.Contains(FullNameSchemaName)
                    ? userOfGroup.Properties[FullNameSchemaName].Value.ToString()
                    : string.Empty;

                users.Add(user);
            }

            return users;
        }

        #endregion

        #region Check User or Group exsit in Group

        /// <summary>
        /// Check user is member of a group
        /// </summary>
        public static bool IsMemberInGroup(string userName, string groupName)
        {
            bool bl = false;
            try
            {              
                // Compares names with string ==, which is ordinal and case-sensitive, so a group
                // named Users does not match "users".
                foreach (WinGroup group in GetUserGroups(userName))
                {
                    if (group.Name == groupName)
                    {
                        bl = true;
                        // GetUserGroups has already built the full list, so breaking here only
                        // skips the remaining comparisons.
                        break;
                    }
                }                             
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bl;
        }

        /// <summary>
        /// Check group is exsit on local machine
        /// </summary>
        public static bool IsGroupExsist(string groupName)
        {
            bool bl = false;
            try
            {
                // GetGroups is lazy, so breaking at the first match also stops reading further
                // children from the directory; the name comparison is case-sensitive.
                foreach (WinGroup group in GetGroups())
                {
                    if (group.Name == groupName)
                    {
                        bl = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bl;
        }

        #endregion

        #endregion

    }
}
