/*
 * A read-only, full-row-select DataGridView that builds its columns from attributes on the bound
 * object type. It turns the Insert, Delete, Enter and Escape keys into calls on an attached
 * IEditNavigate and into public events. When DataSource changes and rebuilding is enabled,
 * OnBindColumns drops all columns and reads the type from an IBindObjectType data source. It then
 * collects the matching attributes on that type's public properties, sorts them and creates one
 * column per attribute. The navigator's suspend and resume events detach and reattach the data
 * source while keeping the columns.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Collections;
using System.Drawing;

using ZalmeDor;

namespace ZalmeDor.DataBinding
{
    public class oXDataGrid : DataGridView
    {

        #region Hidden Fields

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only attributes whose runtime type equals this type are read, as
        /// oXDataGridCollumnAttribute, when columns are built.
        /// </summary>
        protected System.Type m_BindCollumnAttributeType =
                        typeof(oXDataGridCollumnAttribute);

        protected ZalmeDor.Controls.IEditNavigate m_iEditNavigate;

        /// <summary>
        /// The font that OnFontChanged forces back onto the grid whenever the font changes.
        /// </summary>
        protected System.Drawing.Font m_DefaultFont;


        /// <summary>
        /// False while the navigator has binding suspended, so that clearing and restoring
        /// DataSource keeps the current columns.
        /// </summary>
        private bool RebuildColumns = true;

        /// <summary>
        /// Holds the data source detached on BindingSuspended until BindingResumed puts it back.
        /// </summary>
        private object m_SuspendedBindingSoure = null;

        #endregion

        #region InitializeComponent

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // CDataGrid
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.MultiSelect = false;
            this.ReadOnly = true;
            this.RowHeadersVisible = false;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ShowCellErrors = false;
            this.ShowCellToolTips = false;
            this.ShowEditingIcon = false;
            this.ShowRowErrors = false;
            this.Size = new System.Drawing.Size(50, 50);
            this.StandardTab = true;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Events

        public event EventHandler InsertKeyPressed;
        public event EventHandler DeleteKeyPressed;
        public event EventHandler EnterKeyPressed;
        public event EventHandler EscapeKeyPressed;
        public event EventHandler BindColumns;

        #endregion

        #region Constructors

        public oXDataGrid()
            : base()
        {
            InitializeComponent();
            // Columns come only from CreateBindCollumnsEx, never from the grid's automatic
            // generation.
            this.AutoGenerateColumns = false;
            m_DefaultFont = new Font("Verdana", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        }
        #endregion

        #region OnFontChanged
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Any font set from outside is replaced. The assignment raises OnFontChanged again,
            // but the reference then matches, so the recursion stops after one step.
            if (this.Font != m_DefaultFont)
            {
                this.Font = m_DefaultFont;
            }
        }
        #endregion

        #region Interface

        public System.Type BindCollumnAttributeType
        {
            get
            {
                return m_BindCollumnAttributeType;
            }
            set
            {
                m_BindCollumnAttributeType = value;
            }
        }


        public ZalmeDor.Controls.IEditNavigate iEditNavigate
        {
            get
            {
                return m_iEditNavigate;
            }
            set
            {
                // Goes through OnEditNavigateChange so the event handlers move from the old
                // navigator to the new one.
                OnEditNavigateChange(value);
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The navigator acts first, and then InsertKeyPressed subscribers are notified. Delete and
        /// Enter follow the same order.
        /// </summary>
        protected virtual void OnInsertKeyPressed()
        {
            if (m_iEditNavigate != null)
            {
                m_iEditNavigate.New();
            }
            if (InsertKeyPressed != null)
            {
                InsertKeyPressed(this, EventArgs.Empty);
            }
        }

        protected virtual void OnDeleteKeyPressed()
        {
            if (m_iEditNavigate != null)
            {
                m_iEditNavigate.Delete();
            }
            if (DeleteKeyPressed != null)
            {
                DeleteKeyPressed(this, EventArgs.Empty);
            }
        }

        protected virtual void OnEnterKeyPressed()
        {
            if (m_iEditNavigate != null)
            {
                m_iEditNavigate.BeginEdit();
            }
            if (EnterKeyPressed != null)
            {
                EnterKeyPressed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Unlike the other keys, Escape does not call the navigator; it only raises
        /// EscapeKeyPressed.
        /// </summary>
        protected virtual void OnEscapeKeyPressed()
        {
            if (EscapeKeyPressed != null)
            {
                EscapeKeyPressed(this, EventArgs.Empty);
            }
        }

        protected virtual void OnBindColumns()
        {
            // Old columns are disposed before Clear removes them from the grid.
            foreach (DataGridViewColumn column in Columns)
            {
                column.Dispose();
            }
            Columns.Clear();


            CreateBindCollumnsEx();

            // Raised after the new columns exist, so handlers can adjust them or add to them.
            if (BindColumns != null)
            {
                BindColumns(this, EventArgs.Empty);
            }
        }

        protected virtual void CreateBindCollumnsEx()
        {
            // A data source that does not implement IBindObjectType leaves the grid with no
            // columns.
            if (this.DataSource is IBindObjectType)
            {
                Type t = (this.DataSource as IBindObjectType).BindObjectType;

                PropertyDescriptorCollection propertyDescriptorCollection =
                                                        TypeDescriptor.GetProperties(t);

                PropertyInfo[] pis = t.GetProperties(BindingFlags.Public | BindingFlags.Instance);
                if (pis != null)
                {
                    ArrayList bindColumnAtributes = new ArrayList();
                    foreach (PropertyInfo pi in pis)
                    {
                        LoadAllBindCollumnAttributesEx(pi, bindColumnAtributes);
                    }
                    // ArrayList.Sort orders the attributes through their own IComparable
                    // implementation before the columns are created.
                    bindColumnAtributes.Sort();
                    CreateDataGridColumn(bindColumnAtributes);
                }
            }
        }

        protected virtual void LoadAllBindCollumnAttributesEx(System.Reflection.PropertyInfo pi, ArrayList bindColumnAtributes)
        {
            object[] atrs = pi.GetCustomAttributes(true);
            if (atrs != null)
            {
                foreach (Attribute atr in atrs)
                {
                    // This is an exact type comparison, so attributes of subclasses of the
                    // configured type are not picked up.
                    if (atr.GetType() == m_BindCollumnAttributeType)
                    {
                        (atr as oXDataGridCollumnAttribute).PropertyName = pi.Name;
                        (atr as oXDataGridCollumnAttribute).PropertyType = pi.PropertyType;
                        // The attribute now carries the property's name and type.
                        // CreateDataGridColumn uses them for DataPropertyName and for choosing the
                        // kind of column.
                        bindColumnAtributes.Add(atr);
                    }
                }
            }
        }

        protected virtual void CreateDataGridColumn(ArrayList bindColumnAtributes)
        {
            DataGridViewColumn dgCollum;
            DataGridViewImageColumn dgImg;
            foreach (oXDataGridCollumnAttribute bc in bindColumnAtributes)
            {
                dgCollum = null;
                // The kind of column is chosen in order. A non-empty ColumnType goes to the shared
                // column factory, which throws when no builder is registered. Otherwise a Boolean
                // property gets a check box column, an Image or Bitmap property gets a Zoom image
                // column, and anything else gets a text box column.
                if (bc.ColumnType != null && bc.ColumnType != String.Empty)
                {
                    dgCollum = oXDGCollumnFactory.Factory.CreateCollumn(bc.ColumnType,
                                                                bc.ColumnTypeConstructorValues);
                }
                else if (bc.PropertyType == typeof(Boolean))
                {
                    dgCollum = new DataGridViewCheckBoxColumn();
                }
                else if (bc.PropertyType == typeof(Image) ||
                        bc.PropertyType == typeof(Bitmap))
                {
                    dgImg = new DataGridViewImageColumn();
                    dgImg.ImageLayout = DataGridViewImageCellLayout.Zoom;
                    dgCollum = dgImg;
                }
                else
                {
                    dgCollum = new DataGridViewTextBoxColumn();
                }

                // BeginInit and EndInit bracket the property assignments only for columns that
                // support ISupportInitialize.
                if (dgCollum is ISupportInitialize)
                {
                    (dgCollum as ISupportInitialize).BeginInit();
                }

                dgCollum.SortMode = bc.SortMode;
                // The attribute's HeaderText is passed through oXMultiLang.Language.GetString
                // before it is shown.
                dgCollum.HeaderText = oXMultiLang.Language.GetString(bc.HeaderText);
                dgCollum.DataPropertyName = bc.PropertyName;
                dgCollum.Visible = bc.Visible;
                dgCollum.Width = bc.Width;
                dgCollum.DefaultCellStyle.Format = bc.Formating;
                dgCollum.ReadOnly = bc.ReadOnly;
                if(!String.IsNullOrEmpty(bc.SubProperty))
                {
                    // Binds to a nested path. For example, PropertyName "Customer" with
                    // SubProperty "Name" gives "Customer.Name".
                    dgCollum.DataPropertyName = dgCollum.DataPropertyName + "." + bc.SubProperty;
                }

                if (dgCollum is ISupportInitialize)
                {
                    (dgCollum as ISupportInitialize).EndInit();
                }

                // Inserts at bc.Index when that position exists or is one past the end, and
                // appends otherwise. With 2 columns, Index 1 goes between them, Index 2 appends,
                // and Index 5 falls through to Add. A later insert can shift earlier columns to
                // the right.
                if (Columns.Count >= bc.Index)
                {
                    Columns.Insert(bc.Index, dgCollum);
                }
                else
                {
                    Columns.Add(dgCollum);
                }
            }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            // Skipped while binding is suspended, so setting DataSource to null and back keeps the
            // columns.
            if (RebuildColumns)
            {
                OnBindColumns();
            }
            base.OnDataSourceChanged(e);
            // Runs after the base handler, so the last column is stretched for the new set of
            // columns.
            this.OnResize(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            bool callBase = true;
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    OnInsertKeyPressed();
                    break;
                case Keys.Delete:
                    OnDeleteKeyPressed();
                    break;
                // Enter does not reach the base handler. The other keys are passed on to it after
                // the custom handling.
                case Keys.Return:
                    OnEnterKeyPressed();
                    callBase = false;
                    break;
                case Keys.Escape:
                    OnEscapeKeyPressed();
                    break;
            }
            if (callBase)
            {
                base.OnKeyDown(e);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (Width > 0)
            {
                int cWidth = 0;
                foreach (DataGridViewColumn c in Columns)
                {
                    cWidth = cWidth + c.Width;
                }

                // The spare width minus a fixed 21 goes to the last column. For example, Width 400
                // with columns of 100 and 150 gives 400 - 250 - 21 = 129, so the last column grows
                // to 279. A negative remainder leaves the widths unchanged.
                int rest = Width - cWidth - 21;

                if (rest > 0 && Columns.Count > 0)
                {
                    Columns[Columns.Count-1].Width = Columns[Columns.Count - 1].Width + rest;
                }                
            }
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // Data errors are swallowed. The event is cancelled, no exception is rethrown, and
            // passing false suppresses the default error dialog.
            e.Cancel = true;
            e.ThrowException = false;
            base.OnDataError(false, e);
        }

        protected override void Dispose(bool disposing)
        {
            // The data source is detached before the base disposal runs.
            if (disposing)
                this.DataSource = null;
            base.Dispose(disposing);
        }

        protected void OnEditNavigateChange(ZalmeDor.Controls.IEditNavigate value)
        {
            // Handlers are removed from the old navigator before the field is replaced. A new
            // delegate for the same method removes the existing subscription.
            if (m_iEditNavigate != null)
            {
                m_iEditNavigate.BindingSuspended -=
                                        new EventHandler(m_EditNavigate_BindigSuspended);
                m_iEditNavigate.BindingResumed -=
                                        new EventHandler(m_EditNavigate_BindingResumed);
            }

            m_iEditNavigate = value;

            if (m_iEditNavigate != null)
            {
                m_iEditNavigate.BindingSuspended +=
                                        new EventHandler(m_EditNavigate_BindigSuspended);
                m_iEditNavigate.BindingResumed +=
                                        new EventHandler(m_EditNavigate_BindingResumed);
            }
        }

        #endregion

        #region Event Handlers

        private void m_EditNavigate_BindingResumed(object sender, EventArgs e)
        {
            // DataSource is restored while RebuildColumns is still false, so the existing columns
            // are reused. The flag is turned back on only afterwards.
            this.DataSource = m_SuspendedBindingSoure;
            m_SuspendedBindingSoure = null;
            this.RebuildColumns = true;
        }

        private void m_EditNavigate_BindigSuspended(object sender, EventArgs e)
        {
            // The flag must be cleared before DataSource is set to null. Otherwise the resulting
            // OnDataSourceChanged would rebuild the columns against an empty source.
            this.RebuildColumns = false;
            m_SuspendedBindingSoure = this.DataSource;
            this.DataSource = null;
        }

        #endregion
    }
}
