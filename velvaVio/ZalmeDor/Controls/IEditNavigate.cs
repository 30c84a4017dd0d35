using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalmeDor.Controls
{

    /// <summary>
    /// Navigates and edits the current item of BindingSource.
    /// </summary>
    public interface IEditNavigate
    {
        object New();
        bool IsNew{get;}

        /// <summary>
        /// Prepne do edit modu. Uvolni aktualni Edit mode.
        /// </summary>
        void BeginEdit();

        /// <summary>
        /// Zmeny editovaneho objektu se zahodi a ukonci Edmode
        /// </summary>
        void CancelEdit();

        /// <summary>
        /// Zmeny se ulozi a ukonci se edit mod.
        /// </summary>
        void EndEdit();

        bool IsEditMode
        {
            get;
        }

        BindingSource BindingSource
        {
            get;
            set;
        }
        
        void MoveNext();
        void MoveFirst();
        void MovePrevious();
        void MoveLast();

        void Delete();

        /// <summary>
        /// Handlers of the Cancel events can stop the action. The plain events report what
        /// happened.
        /// </summary>
        event CancelEventHandler BeforeEditing;
        event CancelEventHandler BeforeNew;
        event CancelEventHandler EndingEdit;
        event EventHandler EndedEdit;
        event EventHandler Editing;
        event EventHandler EditCancel;
        event CancelEventHandler BeforeCancel;
        event CancelEventHandler Deleting;
        event EventHandler Deleted;

        object Item
        {
            get;
        }

        /// <summary>
        /// Stops updates from the source until ResumeBinding.
        /// </summary>
        void SuspendBinding();
        void ResumeBinding();
        event EventHandler BindingSuspended;
        event EventHandler BindingResumed;

        /// <summary>
        /// Cancel events for print preview and print.
        /// </summary>
        event CancelEventHandler PrintPreviewEx;
        event CancelEventHandler PrintEx;
    }
}
