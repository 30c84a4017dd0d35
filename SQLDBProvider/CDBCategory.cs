/*
 * Stores categories in tblCategory and their parent links in tblCategoryParentChild, and builds a
 * Windows Forms TreeNode hierarchy from them. Initialize copies the provider's Connection into the
 * static InerrConnection, which every query uses, including those run by node instances made
 * through the private constructor. GetCategories ensures the m_MainParent row exists, reads it,
 * and lets each node load its children recursively before converting the tree to TreeNodes. Save,
 * Update and MoveCategory reject a name a sibling already uses, MoveCategory won't place a
 * category beneath itself, and Delete refuses categories that still have children.
 */
using System;
using System.Text;
using velvaVio.DatabseProviders;
using velvaVio.Data;
using System.Windows.Forms;
using ZalmeDor.DatabaseProvider;
using System.Data.SqlClient;
using System.Data;
using ZalmeDor;
using System.Collections;


namespace SQLDBProvider
{
    public class CDBCategory: BaseSQLDBProvider, IDBCategoryProvider
    {
        #region Constructors
        /// <summary>
        /// Static, so one value is shared by every CDBCategory and the last Initialize call sets it
        /// for all of them. Node objects from the private constructor never get Initialize yet
        /// still query through it. Until some Initialize has run it is null.
        /// </summary>
        protected static SqlConnection InerrConnection;

        /// <summary>
        /// Child nodes loaded by GetChilds or GetCategories. It stays null when nothing was loaded
        /// or there are no children, because ReadChilds and ReadParents return null rather than an
        /// empty list.
        /// </summary>
        private System.Collections.ArrayList m_SubCategories;
        private Guid m_ID;
        private string m_Name;
        private Guid m_MainParent = new Guid("00000000-0000-0000-0000-000000001112");
        /// <summary>
        /// Used only when CheckForMainParent inserts the row; an existing row keeps its stored
        /// name.
        /// </summary>
        private string m_MainParentName = "STR_Magacini";

        public CDBCategory()
        {
        }

        public override void Initialize(ZalmeDor.ConfigCollection config)
        {
            base.Initialize(config);
            InerrConnection = this.Connection;
        }


        public Guid MainParent
        {
            get { return m_MainParent; }
            set { m_MainParent = value; }
        }
        public string MainParentName
        {
            get { return m_MainParentName; }
            set { m_MainParentName = value; }
        }


        /// <summary>
        /// Builds a node holding only an ID and a name, used for tree loading and name comparison
        /// rather than as a provider.
        /// </summary>
        private CDBCategory(Guid ID, string Name)
        {
            m_ID = ID;
            m_Name = Name;
        }

        #endregion

        /// <summary>
        /// Selects only rows whose CategoryID equals m_MainParent, so the tree's top level is that
        /// row alone. Returns null if the connection is not open or the row is missing.
        /// </summary>
        private System.Collections.ArrayList ReadParents()
        {
            System.Collections.ArrayList tempCategories = null;
            if (InerrConnection.State == ConnectionState.Open)
            {
                string sqlQuery = "SELECT CategoryID, CategoryName, CategoryDescription FROM tblCategory WHERE tblCategory.CategoryID = '" + this.m_MainParent.ToString() + "'" +
                               "ORDER BY CategoryName";
                SqlCommand sqlCommand = new SqlCommand(sqlQuery, InerrConnection);
                SqlDataReader sqlReader = sqlCommand.ExecuteReader();
                if (sqlReader.HasRows)
                {
                    tempCategories = new System.Collections.ArrayList();
                    while (sqlReader.Read())
                    {
                        Guid ID = sqlReader.GetGuid(0);
                        string Name = sqlReader.GetString(1);
                        tempCategories.Add(new CDBCategory(ID, Name));
                    }
                }
                // Closed before returning so the next command can run, since without MARS a
                // SqlConnection allows only one open reader.
                sqlReader.Close();
            }

            return tempCategories;
        }


        /// <summary>
        /// Returns the direct children of ParentIndex through the link table, sorted by name, or
        /// null when there are none or the connection is not open.
        /// </summary>
        private System.Collections.ArrayList ReadChilds(Guid ParentIndex)
        {
            System.Collections.ArrayList tempCategories = null;
            if (InerrConnection.State == ConnectionState.Open)
            {
                string sqlQuery = @"SELECT  CategoryID, CategoryName, CategoryDescription FROM  tblCategory 
                                    WHERE tblCategory.CategoryID IN 
                                    (SELECT ChildCategory FROM tblCategoryParentChild 
                                            WHERE tblCategoryParentChild.ParentCategory=@ParentIndex) 
                                    ORDER BY CategoryName ";
                SqlCommand sqlCommand = new SqlCommand(sqlQuery, InerrConnection);
                sqlCommand.Parameters.Add("@ParentIndex", SqlDbType.UniqueIdentifier).Value = ParentIndex;
                SqlDataReader sqlReader = sqlCommand.ExecuteReader();
                if (sqlReader.HasRows)
                {
                    tempCategories = new System.Collections.ArrayList();
                    while (sqlReader.Read())
                    {
                        Guid ID = sqlReader.GetGuid(0);
                        string Name = sqlReader.GetString(1);

                        tempCategories.Add(new CDBCategory(ID, Name));
                    }
                }
                sqlReader.Close();
            }
            return tempCategories;
        }

        /// <summary>
        /// Loads the whole subtree depth-first with one query per node. Each ReadChilds call has
        /// closed its reader before the recursion continues. Termination relies on the links having
        /// no cycle, and MoveCategory refuses moves that would create one.
        /// </summary>
        private void GetChilds()
        {
            m_SubCategories = ReadChilds(m_ID);
            if (m_SubCategories != null)
            {
                foreach (CDBCategory cat in m_SubCategories)
                {
                    cat.GetChilds();
                }
            }
        }

        /// <summary>
        /// Each node's Tag carries the category Guid, so a selected TreeNode maps back to its row.
        /// </summary>
        private TreeNode GetTreeCategories()
        {
            TreeNode tempTreeNode = new TreeNode(m_Name);
            tempTreeNode.Tag = m_ID;
            if (m_SubCategories != null)
            {
                foreach (CDBCategory cat in m_SubCategories)
                {
                    tempTreeNode.Nodes.Add(cat.GetTreeCategories());
                }
            }
            return tempTreeNode;
        }



        #region Controls views
        
        #region Treeview implement
        /// <summary>
        /// Rereads the tree on every call. The wrapper node built from this instance has the main
        /// parent rows as children, and Nodes[0] is the first of them, returned with its stored
        /// CategoryName and full subtree.
        /// </summary>
        public TreeNode GetCategories()
        {
            // Runs first so that ReadParents finds the root row even when the table starts empty.
            CheckForMainParent();
            m_SubCategories = ReadParents();
            if (m_SubCategories != null)
            {
                foreach (CDBCategory cat in m_SubCategories)
                {
                    cat.GetChilds();
                }
            }
            TreeNode tempTreeNode = GetTreeCategories();
            tempTreeNode.Text = this.m_MainParentName;
            tempTreeNode.Tag = m_MainParent;
            return tempTreeNode.Nodes[0];
        }

        #endregion
        #endregion

        #region IDBProvider Members

        /// <summary>
        /// Returns null when the ID is not found. With several matches, the last row read wins.
        /// A NULL description, which the root row created by CheckForMainParent has, is read as
        /// an empty string.
        /// </summary>
        public CCategory GetCategory(Guid ID)
        {
            CCategory tempCategory = null;
            string sqlQuery = "SELECT CategoryID, CategoryName, CategoryDescription FROM tblCategory WHERE CategoryID = @ID";
            SqlCommand sqlCommand = new SqlCommand(sqlQuery, InerrConnection);
            sqlCommand.Parameters.Add("@ID", SqlDbType.UniqueIdentifier).Value = ID;
            SqlDataReader sqlReader = sqlCommand.ExecuteReader();
            // The finally frees the shared connection's single reader slot even if a read throws.
            try
            {
                while (sqlReader.Read())
                {
                    tempCategory = new CCategory();
                    tempCategory.ID = sqlReader.GetGuid(0);
                    tempCategory.Name = sqlReader.GetString(1);
                    tempCategory.Description = sqlReader.IsDBNull(2) ? string.Empty : sqlReader.GetString(2);
                }
            }
            finally
            {
                sqlReader.Close();
            }
            return tempCategory;
        }

        /// <summary>
        /// Matches CategoryName across all categories, not only siblings. As with the Guid
        /// overload, the last matching row read wins, and null means no match.
        /// </summary>
        public CCategory GetCategory(string CategoryName)
        {
            CCategory tempCategory = null;
            string sqlQuery = "SELECT CategoryID, CategoryName, CategoryDescription FROM tblCategory WHERE CategoryName = @CategoryName";
            SqlCommand sqlCommand = new SqlCommand(sqlQuery, InerrConnection);
            sqlCommand.Parameters.Add("@CategoryName", SqlDbType.NVarChar).Value = CategoryName;
            SqlDataReader sqlReader = sqlCommand.ExecuteReader();
            while (sqlReader.Read())
            {
                tempCategory = new CCategory();
                tempCategory.ID = sqlReader.GetGuid(0);
                tempCategory.Name = sqlReader.GetString(1);
                tempCategory.Description = sqlReader.GetString(2);
            }
            sqlReader.Close();
            return tempCategory;
        }

        /// <summary>
        /// Inserts the category, plus its link under ParentID unless that is Guid.Empty, in one
        /// transaction, so a failure leaves neither row. A category saved with no link is neither
        /// the m_MainParent row nor anyone's child, so it does not appear in the tree GetCategories
        /// builds.
        /// </summary>
        public void Save(CCategory Category,  Guid ParentID)
        {
            // Names are compared with C# string ==, so Tools and tools count as different, and the
            // check runs outside the transaction.
            bool nameTaken = NameExist(Category, ParentID);
            if (nameTaken)
            {
                throw new Exception("STR_DB_CategoryNameExist");
            }
            if (Category.Name.Trim() == "")
            {
                throw new Exception("STR_DB_YouMustTypaACategoryName");
            }
            
            // While this transaction is pending, SqlClient requires every command on the
            // connection to carry it, hence the two Transaction assignments below.
            SqlTransaction sqlTransaction = InerrConnection.BeginTransaction();
            string sqlCategory = "INSERT INTO tblCategory (CategoryID, CategoryName, CategoryDescription) " +
                                 "VALUES (@CategoryID, @CategoryName, @CategoryDescription) ";
            string sqlCategoryParentChild = "INSERT INTO tblCategoryParentChild (ParentCategory, ChildCategory) " +
                                            "VALUES (@ParentCategory, @ChildCategory) ";
            SqlCommand sqlCommandCategory = new SqlCommand(sqlCategory, InerrConnection);
            sqlCommandCategory.Parameters.Add("@CategoryID", SqlDbType.UniqueIdentifier).Value = Category.ID;
            sqlCommandCategory.Parameters.Add("@CategoryName", SqlDbType.NVarChar).Value = Category.Name;
            sqlCommandCategory.Parameters.Add("@CategoryDescription", SqlDbType.NVarChar).Value = Category.Description;
            SqlCommand sqlCommandCategoryParentChild = new SqlCommand(sqlCategoryParentChild, InerrConnection);
            sqlCommandCategoryParentChild.Parameters.Add("@ParentCategory", SqlDbType.UniqueIdentifier).Value = ParentID;
            sqlCommandCategoryParentChild.Parameters.Add("@ChildCategory", SqlDbType.UniqueIdentifier).Value = Category.ID;
            sqlCommandCategory.Transaction = sqlTransaction;
            sqlCommandCategoryParentChild.Transaction = sqlTransaction;
            try
            {
                sqlCommandCategory.ExecuteNonQuery();
                if (ParentID.ToString() != Guid.Empty.ToString())
                {
                    sqlCommandCategoryParentChild.ExecuteNonQuery();
                }
                sqlTransaction.Commit();
            }
            catch (Exception x)
            {
                // The rollback undoes the category insert when the link insert fails, then the
                // exception goes to the caller.
                sqlTransaction.Rollback();
                throw x;
            }
            finally
            {
                if (sqlTransaction != null)
                {
                    sqlTransaction = null;
                }
            }

        }

        /// <summary>
        /// Compares against the siblings under ParentID, or against the ReadParents rows when
        /// ParentID is empty, skipping the category's own ID so that an unchanged name passes on
        /// Update. Example: siblings Tools (ID a) and Parts (ID b); renaming b to Tools matches a,
        /// a differs from b, so the result is true.
        /// </summary>
        private bool NameExist(CCategory Category, Guid ParentID)
        {
            bool returnValue = false;
            System.Collections.ArrayList categories = null;
            if (ParentID != Guid.Empty)
            {
                categories = ReadChilds(ParentID);
            }
            else
            {
                categories = ReadParents();
            }
            if (categories != null)
            {
                foreach (CDBCategory cat in categories)
                {
                    if (cat.Name == Category.Name && cat.ID != Category.ID)
                    {
                        returnValue = true;
                        break;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Guid.Empty returns silently. Any child link makes it throw STR_DB_CanNotDeleteCategory,
        /// so this method never removes a subtree.
        /// </summary>
        public void Delete(Guid CategoryID)
        {
            if (CategoryID == Guid.Empty)
            {
                return;
            }
            System.Collections.ArrayList childrens = ReadChilds(CategoryID);
            bool hasContents = HasContents(CategoryID);

            if ((childrens != null) || (hasContents))
            {

                throw new Exception("STR_DB_CanNotDeleteCategory");

            }
            else
            {
                SqlTransaction sqlTransaction = InerrConnection.BeginTransaction();
                try
                {
                    // The link row and the category row are deleted in one transaction, and a
                    // failure in either restores both.
                    DeleteCategoryParentChild(CategoryID, sqlTransaction);
                    DeleteCategory(CategoryID, sqlTransaction);
                    sqlTransaction.Commit();
                }
                catch
                {
                    sqlTransaction.Rollback();
                    throw;
                }
                finally
                {
                    if (sqlTransaction != null)
                    {
                        sqlTransaction = null;
                    }
                }
            }
        }

        private void DeleteCategory(Guid CategoryID, SqlTransaction Transaction)
        {
            string sqlQuery = "DELETE FROM tblCategory WHERE CategoryID = @CategoryID";
            SqlCommand sqlCommand = new SqlCommand(sqlQuery, InerrConnection);
            sqlCommand.Parameters.Add("@CategoryID", SqlDbType.UniqueIdentifier).Value = CategoryID;
            sqlCommand.Transaction = Transaction;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Removes only the link where the category is the child; Delete has already refused any
        /// category that is still a parent.
        /// </summary>
        private void DeleteCategoryParentChild(Guid CategoryID, SqlTransaction Transaction)
        {
            string sqlQuery = "DELETE FROM tblCategoryParentChild WHERE ChildCategory = @CategoryID ";
            SqlCommand sqlCommand = new SqlCommand(sqlQuery, InerrConnection);
            sqlCommand.Parameters.Add("@CategoryID", SqlDbType.UniqueIdentifier).Value = CategoryID;
            sqlCommand.Transaction = Transaction;
            sqlCommand.ExecuteNonQuery();
        }
        private bool HasContents(Guid CategoryID)
        {
            bool returnValue = false;
            return returnValue;
        }

        public TreeNode GetSpecialCategories()
        {
            return null;
        }
        public bool isChildOfSpecial(Guid childCategoryID)
        {
            return false;
        }

        #endregion

        #region privates
        /// <summary>
        /// With a non-empty ParentID it inserts a link when the category had none and otherwise
        /// updates it; with Guid.Empty it deletes the link, detaching the category. A move onto
        /// itself or one of its descendants is skipped without error. A sibling name clash throws,
        /// and no transaction is used.
        /// </summary>
        public void MoveCategory(CCategory Category, Guid ParentID)
        {

            try
            {
                if ((Category.ID.ToString() != ParentID.ToString()) && (!IsGrandChild(Category.ID, ParentID)))
                {
                    bool nameTaken = NameExist(Category, ParentID);
                    if (nameTaken)
                    {
                        throw new Exception("STR_DB_CategoryNameExist");
                    }
                    string sqlQuery = string.Empty;
                    SqlCommand sqlCommand = null;
                    if (ParentID != Guid.Empty)
                    {
                        // GetParentID yields Guid.Empty both for a missing link and for a failed
                        // read, and either case takes the INSERT branch.
                        Guid oldParentID = GetParentID(Category.ID);
                        if (oldParentID == Guid.Empty)
                        {
                            sqlQuery = "INSERT INTO tblCategoryParentChild (ParentCategory, ChildCategory )" +
                                              " VALUES (@ParentCategory, @ChildCategory ) ";
                        }
                        else
                        {
                            sqlQuery = "UPDATE tblCategoryParentChild SET ParentCategory = @ParentCategory " +
                                       "WHERE ChildCategory = @ChildCategory";
                        }
                        sqlCommand = new SqlCommand(sqlQuery, InerrConnection);
                        sqlCommand.Parameters.Add("@ParentCategory", SqlDbType.UniqueIdentifier).Value = ParentID;
                        sqlCommand.Parameters.Add("@ChildCategory", SqlDbType.UniqueIdentifier).Value = Category.ID;
                        sqlCommand.ExecuteNonQuery();
                    }
                    else
                    {
                        sqlQuery = "DELETE FROM tblCategoryParentChild " +
                                                "WHERE ChildCategory = @ChildCategory ";
                        sqlCommand = new SqlCommand(sqlQuery, InerrConnection);
                        sqlCommand.Parameters.Add("@ChildCategory", SqlDbType.UniqueIdentifier).Value = Category.ID;
                        sqlCommand.ExecuteNonQuery();
                    }                    
                }
            }
            catch (Exception x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Walks upward from ChildID with one GetParentID query per level until Guid.Empty,
        /// returning true if ParentID appears. Example with links A over B over C: IsGrandChild(A,
        /// C) reads C's parent B, which is not A, then B's parent A, and returns true.
        /// </summary>
        private bool IsGrandChild(Guid ParentID, Guid ChildID)
        {
            bool returnValue = false;
            Guid tempParent = GetParentID(ChildID);
            if (ParentID == tempParent)
            {
                returnValue = true;
            }
            while (tempParent != Guid.Empty)
            {
                tempParent = GetParentID(tempParent);
                if (ParentID == tempParent)
                {
                    returnValue = true;
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Renames the category and changes its description in place; the name is checked against
        /// the siblings under its current parent. Returns the row count from ExecuteNonQuery, which
        /// is 0 for an unknown ID.
        /// </summary>
        public int Update(CCategory Category)
        {
            int rows_ret = -1;
            Guid ParentID = GetParentID(Category.ID);
            bool nameTaken = NameExist(Category, ParentID);
            if (nameTaken)
            {
                throw new Exception("STR_DB_CategoryNameExist");
            }
            if (Category.Name.Trim() == "")
            {
                throw new Exception("STR_DB_YouMustTypaACategoryName");
            }
            string sqlQuery = "UPDATE tblCategory SET CategoryName = @Name, CategoryDescription = @Description " +
                              "WHERE CategoryID = @CategoryID";
            SqlCommand sqlCommand = new SqlCommand(sqlQuery,InerrConnection);
            sqlCommand.Parameters.Add("@Name", SqlDbType.NVarChar).Value = Category.Name;
            sqlCommand.Parameters.Add("@Description", SqlDbType.NVarChar).Value = Category.Description;
            sqlCommand.Parameters.Add("@CategoryID", SqlDbType.UniqueIdentifier).Value = Category.ID;
            try
            {
                rows_ret = sqlCommand.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            return rows_ret;
        }

        /// <summary>
        /// Returns the first parent found, or Guid.Empty for a category with no link. Any exception
        /// while reading is caught and also yields Guid.Empty.
        /// </summary>
        private Guid GetParentID(Guid CategoryID)
        {
            Guid returnValue = Guid.Empty;
            string sqlQuery = "SELECT ParentCategory FROM tblCategoryParentChild WHERE ChildCategory = @CategoryID ";
            SqlCommand sqlCommand = new SqlCommand(sqlQuery, InerrConnection);
            sqlCommand.Parameters.Add("@CategoryID", SqlDbType.UniqueIdentifier).Value = CategoryID;

            SqlDataReader sqlReader = null;
            try
            {
                sqlReader = sqlCommand.ExecuteReader();
                while (sqlReader.Read())
                {
                    returnValue = sqlReader.GetGuid(0);
                    break;
                }
            }
            catch
            {
            }
            finally
            {
                if (sqlReader != null && !sqlReader.IsClosed)
                {
                    sqlReader.Close();
                }
            }
            return returnValue;
        }
        #endregion

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public Guid ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// When no row has the m_MainParent ID, inserts one named m_MainParentName; the count test
        /// and the insert go to the server as one batch. The description is omitted and so stays
        /// NULL. Being virtual, it lets a subclass replace this step, which GetCategories runs
        /// before every load.
        /// </summary>
        protected virtual void CheckForMainParent()
        {
            try
            {
                string mainParentName = this.m_MainParentName;
                string SQLString = @"if( (select count(*)  from tblCategory  WHERE CategoryID=@CategoryID) =0 ) INSERT INTO tblCategory " +
                " (CategoryID, CategoryName) " +
                " VALUES (@CategoryID, @CategoryName) ";
                SqlCommand myCommand = new SqlCommand(SQLString, InerrConnection);
                myCommand.Parameters.Add("@CategoryID", SqlDbType.UniqueIdentifier).Value = this.m_MainParent;
                // A null MainParentName is stored as an empty string.
                myCommand.Parameters.Add("@CategoryName", SqlDbType.NVarChar).Value = (object)mainParentName ?? string.Empty;
                myCommand.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
