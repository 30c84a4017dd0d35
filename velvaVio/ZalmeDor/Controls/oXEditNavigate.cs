/*
 * Drives adding, editing, cancelling, saving, deleting and moving between records of a WinForms
 * BindingSource. Each step raises a cancelable "before" event, then a notification event once it
 * is done. The flags m_IsNew and m_IsEditMode record whether the current item was freshly added or
 * is an existing record under edit. They are copied onto the binding source whenever it implements
 * IBindObjectType. New or BeginEdit enters a mode, EndEdit or CancelEdit clears both flags, and
 * the Move methods refuse to run while IsEditMode is true. BindingSource must be assigned first;
 * apart from New and the suspend/resume pair, the methods use it without a null check.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ZalmeDor.DataBinding;


namespace ZalmeDor.Controls
{
    public  class oXEditNavigate : Component, IEditNavigate
    {
        /// <summary>
        /// Disposed together with the component when non-null; only InitializeComponent creates it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// True from a successful New until EndEdit or CancelEdit runs. BeginEdit also resets it to
        /// false.
        /// </summary>
        protected bool m_IsNew;
        /// <summary>
        /// Set only by BeginEdit and cleared by EndEdit and CancelEdit. It is the flag
        /// CheckEditMode tests, so New alone does not block navigation.
        /// </summary>
        protected bool m_IsEditMode;
        /// <summary>
        /// The list every operation acts on; assigned through the BindingSource property.
        /// </summary>
        protected BindingSource m_BindingSource;

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))  components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Initial

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        public oXEditNavigate()
        {
        }

        #region IEditNavigate Members


        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException">BindingSource CAN NOT add item or BindingSource is readonly"</exception>
        public Object New()
        {
            // The new object is made by the source itself, so it must implement IBindObjectType.
            if (m_BindingSource == null || !m_BindingSource.AllowNew ||
                m_BindingSource.IsReadOnly || !(m_BindingSource is IBindObjectType))
                throw new InvalidOperationException("Binding source is null or is ReadOnly or does not allow to add new  items!");

            // A BeforeNew handler can set Cancel. New then returns null before any flag or list
            // change.
            CancelEventArgs e = new CancelEventArgs();
            this.OnBeforeNew(e);
            if (e.Cancel == true)
            {
                return null;
            }

            m_IsNew = true;

            if (m_BindingSource is IBindObjectType)
            {
                (m_BindingSource as IBindObjectType).IsEditMode = true;
                (m_BindingSource as IBindObjectType).IsNew = true;
            }

            // The source itself builds the object. Add appends it and returns its index, and
            // setting Position makes it Current, which is what Item, Delete and CancelEdit later
            // act on.
            object newobj = (m_BindingSource as IBindObjectType).CreateNewObject();

            int iIndex = m_BindingSource.Add(newobj);
            m_BindingSource.Position = iIndex;

            this.OnEditing(EventArgs.Empty);

            return newobj;
        }


        /// <summary>
        /// is new
        /// </summary>
        public bool IsNew
        {
            get
            {
                return m_IsNew;
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        public void BeginEdit()
        {
            // If a BeforeEditing handler cancels, neither the flags nor the source change and
            // Editing is not raised.
            CancelEventArgs e = new CancelEventArgs();
            this.OnBeforeEditing(e);
            if (e.Cancel == true)
            {
                return;
            }

            // Clearing m_IsNew makes a later CancelEdit revert the changes instead of removing the
            // item.
            m_IsNew = false;

            m_IsEditMode = true;

            if (m_BindingSource is IBindObjectType)
            {
                (m_BindingSource as IBindObjectType).IsEditMode = true;
                (m_BindingSource as IBindObjectType).IsNew = false;
            }


            OnEditing(EventArgs.Empty);
        }

        /// <summary>
        /// 取消编辑
        /// </summary>
        public void CancelEdit()
        {
            // BeforeCancel is asked only when a mode is active. With neither flag set, the flags
            // are still cleared and EditCancel is raised without asking.
            if (m_IsNew ||
                m_IsEditMode)
            {
                CancelEventArgs e = new CancelEventArgs();
                this.OnBeforeCancel(e);
                if (e.Cancel == true)
                {
                    return;
                }
            }

            // Is Adding or BindingList can not cancel current edite.
            if (m_IsNew)
            {
                // The current item is the one New positioned to, so removing it undoes the add.
                m_BindingSource.Remove(this.Item);
            }
            else if (m_IsEditMode)
            {
                // For an existing record, the currency manager's edit and then the BindingSource's
                // edit are cancelled. ResetCurrentItem then makes bound controls re-read the
                // restored values.
                m_BindingSource.CurrencyManager.CancelCurrentEdit();
                m_BindingSource.CancelEdit();
                m_BindingSource.ResetCurrentItem();
            }

            if (m_BindingSource is IBindObjectType)
            {
                (m_BindingSource as IBindObjectType).IsEditMode = false;
                (m_BindingSource as IBindObjectType).IsNew = false;
            }

            m_IsNew = false;
            m_IsEditMode = false;

            OnEditCancel(EventArgs.Empty);
        }

        /// <summary>
        /// 结束编辑
        /// </summary>
        public void EndEdit()
        {
            // If an EndingEdit handler cancels, the edit stays open and both flags keep their
            // values.
            CancelEventArgs e = new CancelEventArgs();
            this.OnEndingEdit(e);
            if (e.Cancel == true)
            {
                return;
            }

            // Commits the pending changes of the current item to the list.
            m_BindingSource.EndEdit();

            if (m_BindingSource is IBindObjectType)
            {
                (m_BindingSource as IBindObjectType).IsEditMode = false;
                (m_BindingSource as IBindObjectType).IsNew = false;
            }

            m_IsNew = false;
            m_IsEditMode = false;

            OnEndedEdit(EventArgs.Empty);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Delete()
        {
            // Delete does not check the edit mode. Unless Deleting cancels, it removes whatever
            // item is Current.
            CancelEventArgs e = new CancelEventArgs();
            this.OnDeleting(e);
            if (e.Cancel == true)
            {
                return;
            }
            m_BindingSource.Remove(this.Item);           
            this.OnDeleted(EventArgs.Empty);
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        public void PrintPreview()
        {
            // Only raises PrintPreviewEx; any previewing is done by its handlers.
            CancelEventArgs e = new CancelEventArgs();
            this.OnPrintPreview(e);
            if (e.Cancel == true)
            {
            }           
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            // Only raises PrintEx; any printing is done by its handlers.
            CancelEventArgs e = new CancelEventArgs();
            this.OnPrint(e);

            if (e.Cancel == true)
            {
            }          
        }

        /// <summary>
        /// 编辑模式
        /// </summary>
        public bool IsEditMode
        {
            get
            {
                return m_IsEditMode;
            }
        }

        /// <summary>
        /// 绑定的数据源
        /// </summary>
        public virtual BindingSource BindingSource
        {
            get
            {
                return m_BindingSource;
            }
            set
            {
                m_BindingSource = value;
            }
        }

        /// <summary>
        /// 向下移动记录
        /// </summary>
        public void MoveNext()
        {
            // Throws InvalidOperationException while IsEditMode is true, so an open edit must be
            // ended or cancelled before the position moves.
            this.CheckEditMode();

            m_BindingSource.MoveNext();
        }

        /// <summary>
        /// 向前移动到第1行记录
        /// </summary>
        public void MoveFirst()
        {
            this.CheckEditMode();

            m_BindingSource.MoveFirst();
        }

        /// <summary>
        /// 向上移动记录
        /// </summary>
        public void MovePrevious()
        {
            this.CheckEditMode();

            m_BindingSource.MovePrevious();
        }

        /// <summary>
        /// 移动到最后记录
        /// </summary>
        public void MoveLast()
        {
            this.CheckEditMode();

            m_BindingSource.MoveLast();
        }

        /// <summary>
        /// 事件
        /// </summary>
        public event CancelEventHandler BeforeEditing;
        public event CancelEventHandler BeforeNew;
        public event CancelEventHandler EndingEdit;
        public event EventHandler EndedEdit;
        public event EventHandler Editing;
        public event EventHandler EditCancel;
        public event CancelEventHandler BeforeCancel;
        public event CancelEventHandler Deleting;
        public event EventHandler Deleted;
        public event CancelEventHandler PrintPreviewEx;
        public event CancelEventHandler PrintEx;

        /// <summary>
        /// Reads BindingSource.Current, which is null when the list is empty because Position is
        /// then -1.
        /// </summary>
        public object Item
        {
            get
            {
                return m_BindingSource.Current;
            }
        }

        #endregion
        /// <summary>
        /// Subclasses can override this to relax or tighten the navigation guard.
        /// </summary>
        protected virtual  void CheckEditMode()
        {
            if (this.IsEditMode)
            {
                throw new InvalidOperationException("Binding source is in edit mode");
            }
        }

        /// <summary>
        /// Each On method raises its event only when handlers are attached. A subclass can override
        /// one to act before it, or instead of it.
        /// </summary>
        protected virtual void OnBeforeNew(CancelEventArgs e)
        {
            if (this.BeforeNew != null)
                this.BeforeNew(this, e);
        }

        protected virtual void OnBeforeEditing(CancelEventArgs e)
        {
            if (BeforeEditing != null)
            {
                BeforeEditing(this, e);
            }
        }

        protected virtual void OnEditCancel(EventArgs e)
        {
            if(this.EditCancel !=null)
            {
                this.EditCancel (this ,e);
            }
        }

        protected virtual void OnBeforeCancel(CancelEventArgs e)
        {
            if(this.BeforeCancel !=null)
            {
                this.BeforeCancel(this ,e);
            }
        }

        /// <summary>
        /// Handlers always receive EventArgs.Empty here, whatever e is passed.
        /// </summary>
        protected virtual void OnEditing(EventArgs e)
        {
            if(this.Editing!=null)
            {
                this.Editing(this,EventArgs.Empty);
            }
        }

        protected virtual void OnEndedEdit(EventArgs e)
        {
            if(this.EndedEdit!=null)
            {
                this.EndedEdit(this,EventArgs.Empty);
            }
        }

        protected virtual void OnEndingEdit(CancelEventArgs e)
        {
            if(this.EndingEdit !=null)
            {
                this.EndingEdit (this ,e);
            }
        }

        protected virtual void OnDeleting(CancelEventArgs e)
        {
            if(Deleting!=null)
            {
                Deleting(this,e);
            }
        }

        protected virtual void OnDeleted(EventArgs e)
        {
            if(Deleted!=null)
            {
                Deleted(this,e);
            }
        }

        protected virtual  void OnPrintPreview(CancelEventArgs e)
        {
            if(PrintPreviewEx !=null)
            {
                this.PrintPreviewEx (this ,e);
            }
        }

        protected virtual  void OnPrint(CancelEventArgs e)
        {
            if(this.PrintEx !=null)
            {
                this.PrintEx(this, e);
            }
        }

        /// <summary>
        /// BindingSource implements ICurrencyManagerProvider. Suspending its CurrencyManager stops
        /// bound controls from updating until ResumeBinding runs. Nothing happens, and no event is
        /// raised, when no source is set.
        /// </summary>
        public void SuspendBinding()
        {
            if (m_BindingSource != null)
            {
                ICurrencyManagerProvider manager = (ICurrencyManagerProvider)m_BindingSource;
                manager.CurrencyManager.SuspendBinding();
                this.OnBindingSuspended();
            }
        }

        /// <summary>
        /// The counterpart of SuspendBinding; it raises BindingResumed after the currency manager
        /// resumes.
        /// </summary>
        public void ResumeBinding()
        {
            if (m_BindingSource != null)
            {
                ICurrencyManagerProvider manager = (ICurrencyManagerProvider)m_BindingSource;
                manager.CurrencyManager.ResumeBinding();
                this.OnBindingResumed();
            }

        }
        public event EventHandler BindingSuspended;
        public event EventHandler BindingResumed;

        protected virtual void OnBindingSuspended()
        {
            if (BindingSuspended != null)
            {
                BindingSuspended(this, EventArgs.Empty);
            }
        }

        protected virtual void OnBindingResumed()
        {
            if (BindingResumed != null)
            {
                BindingResumed(this, EventArgs.Empty);
            }
        }
    } 
}
