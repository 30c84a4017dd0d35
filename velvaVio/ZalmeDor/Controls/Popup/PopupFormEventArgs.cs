/*
 * Event data for a popup form's release. It carries a status and an optional object, both fixed at
 * construction and read-only after that.
 */
using System;

namespace ZalmeDor.Controls.Popup {
    //-- popup release event args
    public class PopupFormEventArgs : EventArgs {    
        private PopupFormStatus m_Status;
        private object m_Object;

        /// <summary>
        /// With no arguments the event reports Cancel with no object.
        /// </summary>
        public PopupFormEventArgs() {
            m_Status = PopupFormStatus.Cancel;
            m_Object = null;
        }

        public PopupFormEventArgs(PopupFormStatus status, object obj) {
            m_Status = status;
            m_Object = obj;
        }

        public PopupFormStatus Status {
            get { return this.m_Status; }
        }

        public object Object {
            get { return this.m_Object; }
        }

    }
}
