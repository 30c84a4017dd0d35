/*
 * User control that lists all configuration objects in a read-only, single-row-select grid. The
 * constructor builds the grid, binds it to a binding source and loads the data from the config
 * database provider. Pressing Enter on a selected row opens an edit dialog on that binding source
 * and reloads the list after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ZalmeDor;
using ZalmeDor.Controls;
using ZalmeDor.GUI;
using ZalmeDor.DataBinding;
using velvaVio.Data;

namespace Konfiguracija
{
  public class ucKonfiguracia : BaseWindowContent
  {

    #region Fields
    IContainer components;
    private ZalmeDor.DataBinding.oXDataGrid oxdgKonfiguracija;
    private KonfiguracijaBindingSource m_BindingSource;
    #endregion

    #region Constructors


    public ucKonfiguracia()
    {

      InitializeComponent();
      // Order matters: binding needs the grid created, and the load needs the binding source.
      InitializeDataBinding();
      GetAllKonfigs();
    }
    #endregion

    #region Initialization
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.oxdgKonfiguracija = new ZalmeDor.DataBinding.oXDataGrid();
      ((System.ComponentModel.ISupportInitialize)(this.oxdgKonfiguracija)).BeginInit();
      this.SuspendLayout();
      // 
      // oxdgKonfiguracija
      // 
      this.oxdgKonfiguracija.AllowUserToAddRows = false;
      this.oxdgKonfiguracija.AllowUserToDeleteRows = false;
      this.oxdgKonfiguracija.AllowUserToResizeRows = false;
      this.oxdgKonfiguracija.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.oxdgKonfiguracija.BindCollumnAttributeType = typeof(ZalmeDor.DataBinding.oXDataGridCollumnAttribute);
      this.oxdgKonfiguracija.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.oxdgKonfiguracija.Dock = System.Windows.Forms.DockStyle.Fill;
      this.oxdgKonfiguracija.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
      this.oxdgKonfiguracija.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.oxdgKonfiguracija.iEditNavigate = null;
      this.oxdgKonfiguracija.Location = new System.Drawing.Point(5, 5);
      this.oxdgKonfiguracija.MultiSelect = false;
      this.oxdgKonfiguracija.Name = "oxdgKonfiguracija";
      this.oxdgKonfiguracija.ReadOnly = true;
      this.oxdgKonfiguracija.RowHeadersVisible = false;
      this.oxdgKonfiguracija.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.oxdgKonfiguracija.ShowCellErrors = false;
      this.oxdgKonfiguracija.ShowCellToolTips = false;
      this.oxdgKonfiguracija.ShowEditingIcon = false;
      this.oxdgKonfiguracija.ShowRowErrors = false;
      this.oxdgKonfiguracija.Size = new System.Drawing.Size(165, 140);
      this.oxdgKonfiguracija.StandardTab = true;
      this.oxdgKonfiguracija.TabIndex = 0;
      // 
      // ucKonfiguracia
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.oxdgKonfiguracija);
      this.Name = "ucKonfiguracia";
      ((System.ComponentModel.ISupportInitialize)(this.oxdgKonfiguracija)).EndInit();
      this.ResumeLayout(false);

    }

    private void InitializeDataBinding()
    {

      m_BindingSource = new KonfiguracijaBindingSource();
      // Replaces the column attribute type set in InitializeComponent, so columns follow
      // KonfigCollumnAttribute markings.
      oxdgKonfiguracija.BindCollumnAttributeType = typeof(velvaVio.Data.KonfigCollumnAttribute);

      this.oxdgKonfiguracija.DataSource = m_BindingSource;

      this.oxdgKonfiguracija.EnterKeyPressed += new EventHandler(oxdgKonfiguracija_EnterKeyPressed);

    }
    #endregion

    #region Private methods

    private void oxdgKonfiguracija_EnterKeyPressed(object sender, EventArgs e)
    {
      if (m_BindingSource.Current != null)
      {
              ChangeConfig ShowZcd = new ChangeConfig(m_BindingSource);
              ShowZcd.ShowDialog();
              // Reloads from the database so edits made in the dialog appear in the grid.
              GetAllKonfigs();
      }
    }

        private void GetAllKonfigs()
          {
              // The provider is looked up by its interface type on every load.
              velvaVio.DatabseProviders.IDBConfigProvider m_configProvider = (velvaVio.DatabseProviders.IDBConfigProvider)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(velvaVio.DatabseProviders.IDBConfigProvider));
              m_BindingSource.Bind(m_configProvider.GetAllConfigObjects(), false);
          }

        #endregion
  }
}
