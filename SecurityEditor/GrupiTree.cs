/*
 * Shows a category hierarchy in a tree, loaded as one root node from the database provider, with
 * each node's Tag holding the category's Guid. A button bar assigned through CommandButtons drives
 * creation and editing: its New and Edit clicks open a category dialog, save through the category
 * provider and then reload the whole tree. Selecting a node updates whether the bar allows editing
 * and raises CategoryChanged.
 */
using System;
using System.Windows.Forms;
using velvaVio.Data;
using velvaVio.DatabseProviders;
using static ZalmeDor.oXMultiLang;


namespace SecurityEditor
{
	public class GrupiTree : System.Windows.Forms.TreeView	
	{
		private ZalmeDor.Controls.ucCommndButtons m_CommandButtons;

		#region Constructors
		public GrupiTree()
		{
			// Keeps the selected node highlighted while focus is on the command buttons.
			HideSelection = false;
		}
		#endregion
		
		#region Properties	
	/// <summary>
	/// Must be assigned before any node is selected, because OnAfterSelect uses the buttons
	/// directly.
	/// </summary>
	public ZalmeDor.Controls.ucCommndButtons CommandButtons
		{
			set
			{
				m_CommandButtons = value;
				OnCommandButtonsChanged();
			}
		}
		#endregion

		#region EventHandlers
		public event EventHandler CategoryChanged;
		#endregion

		#region OverridedMethods
		protected override void OnAfterSelect(TreeViewEventArgs e)	
		{
			base.OnAfterSelect(e);
			if(e.Node != null)
			{
				Guid id = (Guid)(SelectedNode.Tag);
				// The root node's Guid matches its own Tag, so editing is turned off for the root
				// only.
				if(id != (Guid)Nodes[0].Tag)
				{
					m_CommandButtons.AllowEdit = true;
				}
				else
				{
					m_CommandButtons.AllowEdit = false;
				}
			}
			if(CategoryChanged != null)
			{
				CategoryChanged(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Public Properties
		
		public Guid SelectedCategoryID
		{
			get
			{
				// Guid.Empty signals that no node is selected.
				if(SelectedNode == null)
					return Guid.Empty;
				return (Guid)(SelectedNode.Tag);
			}
		}
		#endregion
		
		#region PublicMethods
		public void Initialize()
		{
			try
			{
				Nodes.Clear();
				// The provider fetched as IDBSecuriyGroup must also implement IDBCategoryProvider;
				// otherwise the cast throws and the message box below shows the error.
				IDBSecuriyGroup prov = (IDBSecuriyGroup)(ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(velvaVio.DatabseProviders.IDBSecuriyGroup)));
				TreeNode rootNode = ((IDBCategoryProvider)prov).GetCategories();
				// The root's text is treated as a language key and replaced by its translation.
				rootNode.Text = Language.GetString(rootNode.Text);
				Nodes.Add(rootNode);
				rootNode.Expand();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.ToString());
			}
		}
		public Guid MainParentID
		{
			get
			{
				// Needs Initialize to have added the root first, or Nodes[0] throws.
				return (Guid)Nodes[0].Tag;
			}
		}
		public void NewCategory()
		{
			if(SelectedNode != null)
			{
				Guid parentID = (Guid)SelectedNode.Tag;
				// The new category gets its ID here, before the dialog fills in the rest.
				CCategory cat = new CCategory();
				cat.ID = Guid.NewGuid();
				FrmCategory frm = new FrmCategory(cat);
				if(frm.ShowDialog() == DialogResult.OK)
				{
					IDBCategoryProvider provider = (IDBCategoryProvider)(ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(velvaVio.DatabseProviders.IDBCategoryProvider)));
					provider.Save(cat, parentID);
					
				}
				// The tree is rebuilt even when the dialog is cancelled, so the current selection
				// is cleared.
				Initialize();
			}
		}
		public void UpdateCategory()
		{
			if(SelectedNode != null)
			{
				IDBCategoryProvider provider = (IDBCategoryProvider)(ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(velvaVio.DatabseProviders.IDBCategoryProvider)));
				
				Guid catID = (Guid)SelectedNode.Tag;
				CCategory cat = provider.GetCategory(catID);
				FrmCategory frm = new FrmCategory(cat);
				if(frm.ShowDialog() == DialogResult.OK)
				{
					provider.Update(cat);
				}
				Initialize();
			}
		}
		#endregion 

		#region AccessorsMethods
		private void OnCommandButtonsChanged()
		{
			if(m_CommandButtons != null)
			{
				// Handlers are attached each time a non-null button bar is assigned.
				m_CommandButtons.NewButtonClick += new EventHandler(m_CommandButtons_NewButtonClick);
				m_CommandButtons.EditButtonClick += new EventHandler(m_CommandButtons_EditButtonClick);
			}
		}
		#endregion
		
		private void m_CommandButtons_EditButtonClick(object sender, System.EventArgs e)
		{
			UpdateCategory();
		}

		private void m_CommandButtons_NewButtonClick(object sender, System.EventArgs e)
		{
			NewCategory();
		}
	}
}
