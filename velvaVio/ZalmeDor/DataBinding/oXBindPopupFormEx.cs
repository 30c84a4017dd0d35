/*
 * Popup form that lets a user pick a TBind from a BindingSource shown in an oXBindPopupControl
 * grid, then writes the pick back to the parent control. Enter or a double-click in the grid calls
 * OnAcceptKey. OnAccept reads the chosen item's ValueMember property by reflection into the
 * parent's text. Whenever the source's current item changes, its DataMember property is copied
 * into DataMemberControl unless a SetDataMemberControlText handler cancels. ShowByValueMember and
 * ShowByDataMember prepare the form, reset the grid filter, pass the member name and the parent's
 * text to ApplyFilter, and show the dialog.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.Controls;
using ZalmeDor.Controls.Popup;
using System.ComponentModel;
using System.Reflection;

namespace ZalmeDor.DataBinding
{
	public class oXBindPopupFormEx<TBind>:CPopupForm,IBindSourcePopup,IPopupForm
	{
		protected BindingSource m_BindingSource;
		private oXBindPopupControl m_BindPopupControl;
		public event CancelEventHandler SetDataMemberControlText;  
		#region IBindSourcePopup Members
		/// <summary>
		/// These are property names read by reflection. ValueMember feeds the parent control and
		/// FindByValueMember, and DataMember feeds DataMemberControl.
		/// </summary>
		protected string m_ValueMember="";
		protected string m_DataMember="";
        
		public oXBindPopupFormEx()
		{
			m_BindPopupControl=new oXBindPopupControl();
			m_BindPopupControl.DoubleClick+=new EventHandler(m_BindPopupControl_DoubleClick);
			m_BindPopupControl.KeyPress+=new KeyPressEventHandler(m_BindPopupControl_KeyPress);
			// The inherited m_PopupControl is this same grid, reached through the popup interface.
			m_PopupControl=m_BindPopupControl;
		}

		private void m_BindPopupControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar=='\r')
				if (m_PopupForm!=null)
					m_PopupForm.OnAcceptKey();
		}

		private void m_BindPopupControl_DoubleClick(object sender, EventArgs e)
		{
			if (m_PopupForm!=null)
					m_PopupForm.OnAcceptKey();
		}

		public BindingSource BindingSource
		{
			get{return m_BindingSource;}
			set 
			{
				// CurrentChanged is unhooked from the old source before the source is replaced, so
				// only the current source drives DataMemberControl; OnBindingSourceChanged hooks
				// the new one.
				if(m_BindingSource !=null)
					m_BindingSource.CurrentChanged-=new EventHandler(m_BindingSource_CurrentChanged);
				m_BindingSource=value;
				OnBindingSourceChanged();
			}
		}		

		public string ValueMember
		{
			get{return m_ValueMember;}
			set{m_ValueMember=value;}
		}

		public string DataMember
		{
			get{return m_DataMember;}
			set{m_DataMember=value;}
		}

		public void ShowByValueMember()
		{
			try
			{
			// When PrepareForm returns false, the show stops before the filter or dialog is
			// touched.
			if (!PrepareForm()){
				return;
			}

			this.m_PopupControl.Initialize();
			this.ApplyFilter(this.ValueMember,this.m_ParentControl.Text);
			this.ShowFormDialog();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public void ShowByDataMember()
		{
			try
			{
				if (!this.PrepareForm()){
					return;
				}

				this.m_PopupControl.Initialize();
				this.ApplyFilter(this.DataMember,this.m_ParentControl.Text);
				this.ShowFormDialog();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		protected override void ShowForm()
		{
			// Empty name and expression, so an overriding ApplyFilter sees no filter on a plain
			// show.
			ApplyFilter("","");
			base.ShowForm();
		}

		protected virtual void Initialize()
		{
		}

		protected virtual void OnBindingSourceChanged()
		{
			m_BindPopupControl.DataSource=BindingSource;
			if(m_BindingSource !=null)
				m_BindingSource.CurrentChanged+=new EventHandler(m_BindingSource_CurrentChanged);
		}

		private void m_BindingSource_CurrentChanged(object sender, EventArgs e)
		{
			OnSetDataMemberControlText();
		}

		protected void OnSetDataMemberControlText()
		{
			try
			{
			if (DataMemberControl==null)
				return;
			// The text is cleared first, so a cancelling handler, an unknown property name or a
			// null value all leave the control empty.
			DataMemberControl.Text="";
			CancelEventArgs args=new CancelEventArgs();
			if (SetDataMemberControlText!=null)
				SetDataMemberControlText(this,args);
			if (args.Cancel)
				return;
			
			if(!string.IsNullOrEmpty(DataMember)&&DataMemberControl!=null&&m_BindingSource.Current!=null)
			{
				DataMemberControl.Text="";
				object obj=m_BindingSource.Current;
				// Example: with DataMember "Name" and a current item whose Name is "Milk", the
				// control shows "Milk".
				PropertyInfo pinfo=obj.GetType().GetProperty(this.DataMember);
				object value=null;
				if (pinfo!=null)
					value=pinfo.GetValue(obj,null);
				
				if (value!=null)
					DataMemberControl.Text=value.ToString();
			}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		#region IPopupForm Members
		
		protected override bool OnParentKeyDown(object sender, KeyEventArgs e)
		{
			bool result=base.OnParentKeyDown(sender, e);
			// Only keys the base leaves unhandled: the accept key opens the value-member search
			// and Down opens the data-member search, and either one marks the key handled.
			if (!result)
				try
				{
					if (e.KeyData==this.m_AcceptKey)
					{
						ShowByValueMember();
						result=true;
					}
					else
						if (e.KeyData==Keys.Down)
					{
						ShowByDataMember();
						result=true;
					}
				}
				catch(Exception ex)
				{
					throw ex;
				}
			return result;
		}
    

#endregion

		private Type bindCollumnAttributeType;
		public Type BindCollumnAttributeType
		{
			get{return bindCollumnAttributeType;}
			set {
				bindCollumnAttributeType=value;
				m_BindPopupControl.BindCollumnAttributeType=bindCollumnAttributeType;
			}
		}
		private Control m_DataMemberControl;

		public Control DataMemberControl
		{
			get { return m_DataMemberControl; }
			set { m_DataMemberControl = value; }
		}

		public TBind Current
		{
			// Casts the source's current item, so a BindingSource must be set.
			get { return (TBind)m_BindingSource.Current; }
		}


		protected override void OnAccept(PopupFormEventArgs e)
		{
			// Runs only for an accepted, non-null item with a parent control. Unless the list
			// holds exactly one item, Tab is then sent to move focus on. A single-item list is
			// accepted without showing the dialog.
			if (e.Status == PopupFormStatus.Accept  && e.Object!=null
				&& this.ParentControl != null)
			{				
				if(!string.IsNullOrEmpty(ValueMember))
				{
							PropertyInfo pinfo=e.Object.GetType().GetProperty(this.ValueMember);
							object value=null;
							if (pinfo!=null)
								value=pinfo.GetValue(e.Object,null);
							if (value!=null)
							{
								ParentControl.Text = value.ToString();
								// After the text changes, WriteValue is called on the parent's
								// binding control.
								if (ParentControl is ISupportBinding)
									(ParentControl as ISupportBinding).iBindingControl.WriteValue();
							}
				}
				if(m_BindingSource.Count !=1)
					SendKeys.Send("\t");	
			}

			base.OnAccept(e);

		}

#region IBindSourcePopup Members

		/// <summary>
		/// Linear scan that returns the first item whose ValueMember value equals value, trimming
		/// whichever side is a string; it returns null when nothing matches. Example: " 12 "
		/// matches "12 ", but int 12 does not equal string "12", because object.Equals compares
		/// type and value.
		/// </summary>
		public object FindByValueMember(object value)
		{
			object currentObj=null;
			try
			{
			
			foreach(object item in m_BindingSource.List)
			{
				
				PropertyInfo pinfo=item.GetType().GetProperty(this.ValueMember);
				object value1=null;
				if (pinfo!=null)
					value1=pinfo.GetValue(item,null);

				if (value1 is string )
					value1=(value1 as string).Trim();
				if (value is string )
					value=(value as string).Trim();
				if (object.Equals(value1,value))
				{
					currentObj=item;
					break;
				}
			}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return currentObj;
		}
		
		public void SetCurrentByValueMeber(object value)
			{
			try
			{
				object currentObj=FindByValueMember(value);
				if (currentObj!=null)
				{
					int oldPos=m_BindingSource.Position;
					m_BindingSource.Position=m_BindingSource.IndexOf(currentObj);
					// Setting Position to its current value raises no CurrentChanged, so the text
					// is refreshed directly; when nothing matches, DataMemberControl is cleared
					// instead.
					if (oldPos==m_BindingSource.Position)
						OnSetDataMemberControlText();
				}
				else
					if (this.DataMemberControl!=null)
					DataMemberControl.Text="";
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
	#endregion

#region IPopupForm Members

		protected override void OnCancel(PopupFormEventArgs e)
		{
			// Cancelling clears the companion text control.
			if(m_DataMemberControl!=null)
				m_DataMemberControl.Text=string.Empty;
			base.OnCancel(e);
		}

#endregion

		/// <summary>
		/// Does nothing in this class; ShowForm, ShowByValueMember and ShowByDataMember call it.
		/// </summary>
		protected virtual void ApplyFilter(string dataPropertyName, string expresion)
		{
		}

		protected override void ShowFormDialog()
		{
			// A single-item list is accepted immediately with that item, skipping the dialog.
			if (m_BindingSource.Count==1)
			{
				PopupFormEventArgs args=null;
				args=new PopupFormEventArgs(PopupFormStatus.Accept,m_BindingSource.Current);
				OnAccept(args);
				return;
			}
			base.ShowFormDialog();
		}


	}

}
