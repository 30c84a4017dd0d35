/*
 * A BindingSource specialised to items of type TBind. Subclasses supply CreateBindObject, and the
 * constructor sets that object as DataSource, so the list is typed to TBind, and then empties it.
 * Data is loaded with Bind, which replaces or appends a sequence, or with Add, which rejects
 * values that are not TBind. Move* navigation throws while IsEditMode is set. Capability
 * properties report protected fields that subclasses set. ApplySort copies the items, sorts them
 * with SortComparer, reloads them and raises a Reset. OnListChanged and OnCurrentChanged remember
 * the last reported item so that CurrentChanged is also raised when a list change alone moves
 * Current.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

namespace ZalmeDor.DataBinding
{
    public abstract class oXBindingSource<TBind> : BindingSource, IBindObjectType, System.Collections.Generic.IEnumerable<TBind>
    {
        /// <summary>
        /// Backing fields for the overridden capability and sort properties. They start false or at
        /// their defaults, so editing and removal are reported as not allowed until a subclass sets
        /// them.
        /// </summary>
        protected bool m_AllowEdit;
        protected bool m_AllowRemove;
        protected bool m_IsReadOnly;
        protected bool m_IsSorted;
        protected System.ComponentModel.ListSortDirection m_SortDirection;
        protected PropertyDescriptor m_SortProperty;
        /// <summary>
        /// Read by CheckEditMode. In the code shown it is changed only through the IsEditMode
        /// property.
        /// </summary>
        protected bool m_IsEditMode = false;
        protected bool m_IsNew = false;

        public oXBindingSource() {
            InitializeComponent();

            AllowNew = true;
            // A fresh TBind as DataSource gives the source a list of that item type. The Clear
            // call then removes that object, so the source starts empty.
            this.DataSource = this.CreateBindObject();
            this.Clear();
        }

        /// <summary>
        /// Must return a new TBind each time. It is also what CreateNewObject returns.
        /// </summary>
        public abstract TBind CreateBindObject();

        protected override void Dispose(bool disposing)
        {
            //---Stop the bind process (not from the finalizer thread, whose bound controls may be gone).
            if (disposing)
                this.DataSource = null;
            base.Dispose(disposing);
        }

        public override PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            if (listAccessors != null)
            {
                foreach (PropertyDescriptor pd in listAccessors)
                {
                }
            }

            return base.GetItemProperties(listAccessors);
        }

        public override string GetListName(PropertyDescriptor[] listAccessors)
        {
            return base.GetListName(listAccessors);
        }

        public Type BindObjectType
        {
            get { return typeof(TBind); }
        }

        public void Add(TBind obj)
        {
            base.Add(obj);
        }

        public TBind AddNew()
        {
            return (TBind)base.AddNew();
        }

        /// <summary>
        /// For a reference-type TBind, an empty list gives null.
        /// </summary>
        public new TBind Current
        {
            get
            {
                return (TBind)base.Current;
            }
        }

        public new TBind this[int index]
        {
            get
            {
                return (TBind)base[index];
            }
            set
            {
                base[index] = value;
            }
        }

        public bool IsEditMode
        {
            get { return m_IsEditMode; }
            set { m_IsEditMode = value; }
        }

        public bool IsNew
        {
            get { return m_IsNew; }
            set { m_IsNew = value; }
        }

        /// <summary>
        /// When append is false the list is cleared first, so a null sequence then leaves it empty.
        /// Items reach the base Add through Add(TBind).
        /// </summary>
        public void Bind(IEnumerable<TBind> iEnumerable, bool append)
        {
            if (!append)
            {
                this.Clear();
            }

            if (iEnumerable == null)
            {
                return;
            }

            System.Collections.Generic.IEnumerator<TBind> iEm = iEnumerable.GetEnumerator();

            while (iEm.MoveNext())
            {
                this.Add(iEm.Current);
            }
        }

        /// <summary>
        /// Items go straight to the base Add, without the TBind check of Add(object).
        /// </summary>
        public void Bind(IEnumerable iEnumerable, bool append)
        {
            if (!append)
            {
                this.Clear();
            }

            if (iEnumerable == null)
            {
                return;
            }

            IEnumerator iEm = iEnumerable.GetEnumerator();

            while (iEm.MoveNext())
            {
                base.Add(iEm.Current);
            }
        }

        /// <summary>
        /// Guard used by the four Move* methods. Subclasses can override it to change the rule.
        /// </summary>
        protected virtual void CheckEditMode() { 
            if(IsEditMode){
                throw new InvalidOperationException("Binding source is in edit mode");
            }
        }

        public void MoveFirst()
        {
            CheckEditMode();
            base.MoveFirst();
        }

        public void MoveNext()
        {
            CheckEditMode();
            base.MoveNext();
        }

        public void MovePrevious()
        {
            CheckEditMode();
            base.MovePrevious();
        }

        public void MoveLast()
        {
            CheckEditMode();
            base.MoveLast();
        }

        /// <summary>
        /// Returns a new item from CreateBindObject without adding it to the list.
        /// </summary>
        public object CreateNewObject()
        {
            return CreateBindObject();
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            // Every DataSource change empties the list, so data is loaded with Bind or Add
            // afterwards. When a list is given as DataSource, that list itself is cleared.
            this.Clear();
        }

        public override int Add(object value)
        {
            // null also fails this test, so adding null throws too.
            if (!(value is TBind))
            {
                throw new InvalidCastException();
            }

            return base.Add(value);
        }

        public override bool AllowEdit
        {
            get { return m_AllowEdit; }
        }

        public override bool AllowRemove
        {
            get { return this.m_AllowRemove; }
        }

        /// <summary>
        /// Always true, so events are raised whatever the base would decide.
        /// </summary>
        protected override bool CanRaiseEvents
        {
            get { return true; }
        }

        protected bool m_SupportsFiltering = true;
        public override bool IsReadOnly
        {
            get { return this.m_IsReadOnly; }
        }

        public override bool SupportsFiltering
        {
            get { return m_SupportsFiltering; }
        }

        protected bool m_SupportsSearching = true;
        public override bool SupportsSearching
        {
            get { return m_SupportsSearching; }
        }

        protected bool m_SupportsSorting = true;
        public override bool SupportsSorting
        {
            get { return m_SupportsSorting; }
        }

        public override bool IsSorted
        {
            get { return m_IsSorted; }
        }

        public override ListSortDirection SortDirection
        {
            get { return m_SortDirection; }
        }

        public override PropertyDescriptor SortProperty
        {
            get { return m_SortProperty; }
        }

        /// <summary>
        /// The item last reported through OnCurrentChanged. It is compared by reference, not by
        /// Equals.
        /// </summary>
        protected object m_LastCurrent;

        /// <summary>
        /// Mono's BindingSource raises no CurrentChanged when a list change alone gives a new
        /// current item (the first item added to an empty list, a clear); it is raised here then,
        /// once, so the rules' target and the popups' name labels follow Current.
        /// </summary>
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
            // (Mono sets DataSource before it creates its CurrencyManager, and its Current
            // throws while the position is out of step with the list.)
            if (this.CurrencyManager == null)
            {
                return;
            }
            // Example: when the first item is added to an empty list, position 0 gives that item
            // while m_LastCurrent is null, so CurrentChanged is raised. After a Clear the position
            // gives null while the last item did not, so it is raised again. Replacing an item
            // with an equal but different instance also raises it.
            int position = this.Position;
            object current = (position >= 0 && position < this.List.Count) ? this.List[position] : null;
            if (!object.ReferenceEquals(current, m_LastCurrent))
            {
                this.OnCurrentChanged(EventArgs.Empty);
            }
        }

        protected override void OnCurrentChanged(EventArgs e)
        {
            int position = this.Position;
            // The item is recorded before the base raises the event, so a list change caused by a
            // handler compares against the item already reported.
            m_LastCurrent = (position >= 0 && position < this.List.Count) ? this.List[position] : null;
            base.OnCurrentChanged(e);
        }

        public override void ApplySort(System.ComponentModel.PropertyDescriptor property, System.ComponentModel.ListSortDirection sort)
        {
            // The items are copied out, sorted, and then put back through the base Add.
            // ArrayList.Sort is not stable, so items whose keys compare equal may change their
            // relative order.
            ArrayList items = new ArrayList(this.Count);

            object obj;
            foreach (TBind type in this)
            {
                obj = type;
                items.Add(obj);
            }

            items.Sort(new SortComparer(property, sort));
            this.Clear();
            foreach (object obj2 in items)
            {
                base.Add(obj2);
            }

            // The sort state is recorded only after the list has been rebuilt.
            this.m_IsSorted = true;
            this.m_SortProperty = property;
            this.m_SortDirection = sort;
            // A Reset tells bound controls to reread the whole list.
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, 0));
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.AllowNew = true;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        public new IEnumerator<TBind> GetEnumerator()
        {
            // The as cast gives null when the base enumerator does not implement
            // IEnumerator<TBind>.
            return base.GetEnumerator() as IEnumerator<TBind>;
        }

        /// <summary>
        /// Orders items by one property. It uses the comparer named by that property's
        /// oXDataGridCollumnAttribute if there is one, and otherwise compares the values' strings.
        /// </summary>
        internal class SortComparer : IComparer
        {

            protected PropertyDescriptor Property;
            protected ListSortDirection Sort;
            IComparer comparer;

            public SortComparer(PropertyDescriptor property, ListSortDirection sort)
            {
                this.Property = property;
                this.Sort = sort;
                oXDataGridCollumnAttribute attribute = null;
                // The first matching attribute on the property wins. Without it, or without a
                // comparer type, comparer stays null.
                foreach (Attribute attr in this.Property.Attributes)
                {
                    if (attr is oXDataGridCollumnAttribute)
                    {
                        attribute = attr as oXDataGridCollumnAttribute;
                        break;
                    }
                }
                if ((attribute != null) && (attribute.ColumnComparerType != null))
                {
                    this.comparer = oXDGCollumnFactory.Factory.CreateComparer(attribute.ColumnComparerType);
                }
            }

            public int Compare(object x, object y)
            {
                // Values are read by reflection on each object's runtime type, using only the
                // descriptor's name. This lookup runs on every comparison.
                object xValue = x.GetType().GetProperty(this.Property.Name).GetValue(x, null);
                object yValue = y.GetType().GetProperty(this.Property.Name).GetValue(y, null);

                int result = this.OnCompare(xValue, yValue, this.comparer);
                if (this.Sort == ListSortDirection.Descending)
                {
                    // Descending flips the sign. For example, a result of 1 becomes -1.
                    result = -result;
                }
                return result;
            }

            /// <summary>
            /// Any exception, such as a null value's ToString, makes the pair compare equal. String
            /// comparison orders digits as text: "10".CompareTo("9") is negative, so 10 sorts
            /// before 9.
            /// </summary>
            protected virtual int OnCompare(object xValue, object yValue, IComparer comparer)
            {
                int result = 0;
                try
                {
                    if (comparer != null)
                    {
                        result = comparer.Compare(xValue, yValue);
                    }
                    else
                    {
                        result = xValue.ToString().CompareTo(yValue.ToString());
                    }
                }
                catch
                {
                    result = 0;
                }
                return result;
            }
        }
    }
}//end of namespace
