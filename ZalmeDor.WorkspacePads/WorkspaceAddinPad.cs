/*
 * Builds a pad whose child controls form a nested tree of workspace add-in nodes under
 * m_AddinPath, leaving out add-ins that fail a permission check. Initialize calls
 * BuidWorkspaceAddins, which takes the collection from calreNiaAddins.Addins, clears the pad and
 * starts BuildConfigTree. BuildConfigTree and BuildSubItems call each other to descend through
 * sub-paths, and AddTreeNode nests each node under an existing node with the same path or places
 * it by its add-in Index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;

using ZalmeDor.GUI;
using ZalmeDor.Security;

namespace ZalmeDor.Workspace.Pads
{
    public class WorkspaceAddinPad : BasePadContent, ZalmeDor.Security.IRequestPermission
	{
        private string m_PermissionPath = string.Empty;

		#region WorkspaceAddinPad

		/// <summary>
		/// Root path whose sub-paths become the top-level nodes.
		/// </summary>
		protected string m_AddinPath = "";

		protected WorkSpaceAddinCollection m_WorkspaceAddins;

		public WorkspaceAddinPad()
		{
			InitializeComponent();

            this.Dock = DockStyle.Fill;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

		}

		public WorkspaceAddinPad(string addinPath):this()
		{
			m_AddinPath = addinPath;
		}

		public WorkspaceAddinPad(string addinPath, string str_ID, string bitmapID):this(addinPath)
		{
			this.STR_ID = str_ID;
			this.BitmapID = bitmapID;
		}

		public void BuidWorkspaceAddins()
		{
			// Must be set before BuildConfigTree, which dereferences m_WorkspaceAddins.
			m_WorkspaceAddins = calreNiaAddins.Addins;
			// Clearing first keeps a rebuild from adding the nodes twice.
			this.Controls.Clear();
			BuildConfigTree(m_AddinPath, this.Controls);

			//设置父控件高度，避免重叠
			int h = 0;
			// Only the top-level nodes are summed, since nested nodes sit inside them.
			foreach(Control c in this.Controls)
			{
				h += c.Height;
			}
			this.Height = h;

            this.BackColor = Color.Transparent;
		}

		public override void Initialize()
		{
			base.Initialize();
			BuidWorkspaceAddins();
		}

		private System.ComponentModel.IContainer components;

		private void BuildConfigTree(string path, Control.ControlCollection nodes)
		{
			// A null result means nothing lies under this path, so nothing is added.
			WorkSpaceAddinCollection addinItems = m_WorkspaceAddins.FindConfigPadsByParentPath(path);
			if( addinItems != null)
			{
				foreach(string s in addinItems.FindAllSubPaths(path))
				{
					WorkSpaceAddinNode wn = BuildSubItems(path+s, addinItems, nodes);
					AddTreeNode(wn, nodes);
				}
			}
		}

		
		private WorkSpaceAddinNode BuildSubItems(string parentPath, WorkSpaceAddinCollection addinItems, Control.ControlCollection nodes)
		{
			WorkSpaceAddinNode tn = null;
			if( addinItems == null || addinItems.IsEmpty() )
				return tn;

			// Normalizes the path, e.g. "A\B" becomes "A\B\", so lookups and child paths built
			// from it agree.
			if( !parentPath.EndsWith("\\"))
				parentPath += "\\";

			IWorkSpaceAddin wa = addinItems.FindConfigPadByPath(parentPath);
			// Returning null here drops the add-in and its whole subtree, because AddTreeNode
			// ignores null nodes.
			if (oXSecurity.CheckRequestPermission(wa) == false)
			{
				wa = null;
				return tn;
			}

			if( wa != null)
			{
				tn = new WorkSpaceAddinNode(wa, parentPath);
				BuildConfigTree(parentPath, tn.Controls);
			}
			else
			{
				// With no add-in at this path, a node built from the path alone still groups the
				// children found below it.
				tn = new WorkSpaceAddinNode(parentPath);
				BuildConfigTree(parentPath, tn.Controls);
			}

			return tn;			
		}

		private void AddTreeNode(WorkSpaceAddinNode tn, Control.ControlCollection nodes)
		{
			if( tn == null || nodes == null)
				return;

			// If a node with the same path already exists anywhere below, the new node nests
			// inside it instead of being added again.
			WorkSpaceAddinNode dn = FindNodeByPath(tn.Path, nodes);
			if( dn != null )
			{
				dn.Controls.Add(tn);
			}
			else
			{
				nodes.Add(tn);
				// Example: four nodes after the add and Index 1 give child index 2; a negative
				// result is clamped to 0.
				int index = nodes.Count - tn.iAddin.Index -1;
				if (index < 0)
					index = 0;
				nodes.SetChildIndex(tn, index);
			}
		}

		private WorkSpaceAddinNode FindNodeByPath(string path, Control.ControlCollection nodes)
		{
			if( nodes != null)
			{
				// Depth-first search that returns the first match; every child control is cast to
				// WorkSpaceAddinNode.
				foreach(WorkSpaceAddinNode n in nodes)
				{
					if( n.Path == path )
						return n;

					WorkSpaceAddinNode found = FindNodeByPath(path, n.Controls);
					if( found != null )
						return found;
				}
			}

			return null;
		}
        #endregion

        #region IRequestPermission 成员

        public string PermissionPath
        {
            get
            {
                return m_PermissionPath;
            }
            set
            {
                m_PermissionPath = value;
            }
        }
        #endregion

        #region Form constructor and destructor

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WorkspaceAddinPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WorkspaceAddinPad";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Size = new System.Drawing.Size(150, 100);
            
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
		{
			base.OnLoad( e ) ;
		}

		protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

		#endregion
    }
}
