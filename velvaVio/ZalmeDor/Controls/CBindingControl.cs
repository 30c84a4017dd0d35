/*
 * Wraps one WinForms Binding between a property of an owner control and a member of a
 * BindingSource. Every setter of a binding setting calls OnProperyChanged, which raises
 * ProperyChanged, clears the owner's DataBindings, unhooks the old binding and source, and builds
 * a new binding once source, value member and owner property are all set. A dotted value member is
 * bound on its first part, and the Format and Parse handlers walk the rest of the path through
 * TypeDescriptor. An attached IEditNavigate switches the owner between locked and editable and can
 * suspend binding by parking the BindingSource.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;

namespace ZalmeDor.Controls
{
	/// <summary>
	/// Both converters expose the type's properties so the designer can expand them in the property
	/// grid.
	/// </summary>
	/// <summary>
	/// Keeps one Binding on the owner control and rebuilds it whenever any binding setting changes.
	/// </summary>
	[TypeConverter(typeof(CBindingControlTypeConvert))]
	public class CBindingControl : IBindingControl, System.IDisposable
	{
		/// <summary>
		/// Null after Dispose; OnProperyChanged then stops right after raising its event.
		/// </summary>
		protected Control m_Owner;
		protected string m_FormatString = "";

		protected string m_OwnerBindProperty = "";
		/// <summary>
		/// Member path in the BindingSource; may be dotted, such as "Customer.Name".
		/// </summary>
		protected string m_ValueMamber;
		protected BindingSource m_BindingSoure; 
		protected bool m_EnableFormating;
		protected DataSourceUpdateMode m_UpdateMode;
		protected object m_NullValue;
		protected IEditNavigate m_EditNavigate;

		public event ConvertEventHandler Format;
		public event EventHandler ProperyChanged;
		public event BindingCompleteEventHandler BindingComplete;

		/// <summary>
		/// Holds the BindingSource while the edit navigator has binding suspended; BindingResumed
		/// puts it back and sets this to null.
		/// </summary>
		public System.Windows.Forms.BindingSource m_SuspendedBindingSoure;

		public CBindingControl(Control owner, string ownerBindProperty)
		{
			m_Owner = owner;
			m_OwnerBindProperty = ownerBindProperty;
			// No BindingSource is set yet, so this only clears whatever DataBindings the owner
			// already had.
			OnProperyChanged();
		}

		[Browsable(true)]
		public string ValueMember
		{
			get
			{
				return m_ValueMamber;
			}
			set
			{
				m_ValueMamber = value;
				OnProperyChanged();
			}
		}
		[Browsable(true)]
		public BindingSource BindingSource
		{
			get
			{
				return m_BindingSoure;
			}
			set
			{
				m_BindingSoure = value;
				OnProperyChanged();
			}
		}
		[Browsable(true)]
		public bool EnableFormating
		{
			get
			{
				return m_EnableFormating;
			}
			set
			{
				m_EnableFormating = value;
				OnProperyChanged();
			}
		}
		[Browsable(true)]
		public DataSourceUpdateMode UpdateMode
		{
			get
			{
				return m_UpdateMode;
			}
			set
			{
				m_UpdateMode = value;
				OnProperyChanged();
			}
		}
		[Browsable(true)]
		public object NullValue
		{
			get
			{
				return m_NullValue;
			}
			set
			{
				m_NullValue = value;
				OnProperyChanged();
			}
		}
		[Browsable(true)]
		public string FormatString
		{
			get
			{
				return m_FormatString;
			}
			set
			{
				m_FormatString = value;
				OnProperyChanged();
			}
		}
		[Browsable(true)]
		public IEditNavigate EditNavigate
		{
			get
			{
				return m_EditNavigate;
			}
			set
			{
				// Goes through OnEditNavigateChange to move the event subscriptions; the binding
				// itself is not rebuilt.
				OnEditNavigateChange(value);
			}
		}
		[Browsable(false)]
		public string OwnerBindProperty
		{
			get
			{
				return m_OwnerBindProperty;
			}
			set
			{
				m_OwnerBindProperty = value;
				OnProperyChanged();
			}
		}
		// ÇÁ·ÎÆÛÆ¼ÀÇ °ªÀª write
		public void WriteValue()
		{
			// DataBindings[0] is the binding built here, since OnProperyChanged clears the
			// collection before adding it; with no binding built both methods do nothing.
			if(m_Owner != null
				&& m_Owner.DataBindings != null
				&& m_Owner.DataBindings.Count > 0)
			{
				m_Owner.DataBindings[0].WriteValue();
			}
		}
		// µ¥ÀÌÅÍ¼Ò½ºÀÇ °ªÀ» read
		public void ReadValue()
		{
			if(m_Owner != null
				&& m_Owner.DataBindings != null
				&& m_Owner.DataBindings.Count > 0)
			{
				m_Owner.DataBindings[0].ReadValue();
			}
		}

		protected void OnProperyChanged()
		{
			if(ProperyChanged != null)
			{
				ProperyChanged(this, EventArgs.Empty);
			}
			
			if(m_Owner == null)
			{
				return;
			}

			// Clears every binding on the owner, not only the one this object made.
			m_Owner.DataBindings.Clear();

			// Handlers come off the old binding and source before they are dropped, so they stop
			// calling into this object.
			if(m_Binding != null)
			{
				m_Binding.Format -= new ConvertEventHandler(m_Binding_Format);
				m_Binding.BindingComplete -= new BindingCompleteEventHandler(m_Binding_BindingComplete);

				m_Binding = null;
			}

			if(m_ListenedSource != null)
			{
				m_ListenedSource.ListChanged -= new ListChangedEventHandler(m_BindingSource_Changed);
				m_ListenedSource.CurrentChanged -= new EventHandler(m_BindingSource_Changed);
				m_ListenedSource = null;
			}

			// With any of the three missing the owner stays unbound.
			if(BindingSource != null && string.IsNullOrEmpty(ValueMember) == false
				&& string.IsNullOrEmpty(m_OwnerBindProperty) == false)
			{
				// Mono binds a path such as "Nacionalnost.Ime" to a related list that never follows
				// the current record: the binding is made on the first member and Format/Parse go
				// through the rest.
				int dot = ValueMember.IndexOf('.');
				// With ValueMember "A.B.C", dot is 1: the Binding uses "A" and m_ValueMemberRest
				// is "B.C"; with no dot the rest is null and the member binds directly.
				m_ValueMemberRest = dot > 0 ? ValueMember.Substring(dot + 1) : null;
				m_Binding = new Binding(m_OwnerBindProperty, BindingSource, dot > 0 ? ValueMember.Substring(0, dot) : ValueMember, EnableFormating, UpdateMode, NullValue,FormatString);
				if(m_ValueMemberRest != null)
				{
					// Only a dotted path needs the custom Parse; a plain member is written back by
					// the Binding itself.
					m_Binding.Parse += new ConvertEventHandler(m_Binding_Parse);
				}
				// Mono does not push a reset of the current item to the bound controls.
				m_ListenedSource = BindingSource;
				m_ListenedSource.ListChanged += new ListChangedEventHandler(m_BindingSource_Changed);
				m_ListenedSource.CurrentChanged += new EventHandler(m_BindingSource_Changed);
				// Forced on whatever EnableFormating holds, so m_Binding_Format runs for every
				// read.
				m_Binding.FormattingEnabled = true;
				m_Binding.Format += new ConvertEventHandler(m_Binding_Format);
				m_Binding.BindingComplete += new BindingCompleteEventHandler(m_Binding_BindingComplete);

				m_Owner.DataBindings.Add(m_Binding);
			}
		}

		protected Binding m_Binding;

		void m_Binding_BindingComplete(object sender, BindingCompleteEventArgs e)
		{
			if(BindingComplete != null)
			{
				BindingComplete(sender, e);
			}
		}

		protected string m_ValueMemberRest;
		protected BindingSource m_ListenedSource;

		void m_BindingSource_Changed(object sender, EventArgs e)
		{
			// Re-reads the current record into the control on list or position changes; skipped
			// while the list has no current item.
			if(m_Binding != null && m_ListenedSource.Current != null)
			{
				m_Binding.ReadValue();
			}
		}

		/// <summary>
		/// Walks from the current item down all but the last path part, writes the value into the
		/// last property, then hands back the first-level object so the Binding writes that same
		/// object back. For "A.B" on record r it sets r.A.B and e.Value becomes r.A; null or an
		/// empty string becomes NullValue, and a value of another type goes through the property's
		/// converter.
		/// </summary>
		void m_Binding_Parse(object sender, ConvertEventArgs e)
		{
			object owner = m_ListenedSource.Current;
			string[] path = ValueMember.Split('.');
			for(int i = 0; i < path.Length - 1 && owner != null; i++)
			{
				owner = TypeDescriptor.GetProperties(owner)[path[i]].GetValue(owner);
			}
			// A null object on the path leaves nothing to write, and null is passed on.
			if(owner == null)
			{
				e.Value = null;
				return;
			}
			PropertyDescriptor pd = TypeDescriptor.GetProperties(owner)[path[path.Length - 1]];
			object value = e.Value;
			if(value == null || value is string && ((string)value).Length == 0)
			{
				value = NullValue;
			}
			pd.SetValue(owner, value == null || pd.PropertyType.IsInstanceOfType(value) ? value : pd.Converter.ConvertFrom(value));
			e.Value = TypeDescriptor.GetProperties(m_ListenedSource.Current)[path[0]].GetValue(m_ListenedSource.Current);
		}

		/// <summary>
		/// For a dotted path e.Value arrives as the first-level object; each remaining part is read
		/// from it, stopping at null, and the end value is turned into text with FormatString,
		/// using NullValue when it is null. A plain member reaches OnFormat unchanged.
		/// </summary>
		void m_Binding_Format(object sender, ConvertEventArgs e)
		{
			if(m_ValueMemberRest != null)
			{
				foreach(string member in m_ValueMemberRest.Split('.'))
				{
					e.Value = e.Value == null ? null : TypeDescriptor.GetProperties(e.Value)[member].GetValue(e.Value);
				}
				IFormattable formattable = (e.Value ?? NullValue) as IFormattable;
				e.Value = formattable != null ? formattable.ToString(FormatString, null) : Convert.ToString(e.Value);
			}
			OnFormat(e);
		}

		/// <summary>
		/// Old handlers come off before new ones go on, so switching navigators never leaves double
		/// subscriptions. EndedEdit shares the cancel handler, so finishing an edit also re-reads
		/// and locks the owner.
		/// </summary>
		protected void OnEditNavigateChange(IEditNavigate value)
		{
			if(m_EditNavigate != null)
			{
				m_EditNavigate.Editing -= new EventHandler(m_EditNavigate_Editing);
				m_EditNavigate.EditCancel -= new EventHandler(m_EditNavigate_EditCancel);
				m_EditNavigate.EndedEdit -= new EventHandler(m_EditNavigate_EditCancel);

				m_EditNavigate.BindingSuspended -= new EventHandler(m_EditNavigate_BindigSuspended);
				m_EditNavigate.BindingResumed -= new EventHandler(m_EditNavigate_BindingResumed);
			}

			m_EditNavigate = value;

			if(m_EditNavigate != null)
			{
				m_EditNavigate.Editing += new EventHandler(m_EditNavigate_Editing);
				m_EditNavigate.EditCancel += new EventHandler(m_EditNavigate_EditCancel);
				m_EditNavigate.EndedEdit += new EventHandler(m_EditNavigate_EditCancel);

				m_EditNavigate.BindingSuspended += new EventHandler(m_EditNavigate_BindigSuspended);
				m_EditNavigate.BindingResumed += new EventHandler(m_EditNavigate_BindingResumed);


				// A navigator already in new or edit mode has passed its Editing event, so the
				// owner is unlocked at once.
				if(m_EditNavigate.IsNew || m_EditNavigate.IsEditMode)
				{
					OnEditNavigateEditing(null, null);
				}
			}

			if(m_Owner != null && m_Binding == null)
			{
				// Design¿¡¼­ File>Open, File>New¿¡ »ç¿ëÇÏ´Â Form »ý¼ºÇÏ¿©ÁÙÆÄÀÏ µûÇÔ..
				m_Owner.Text = string.Empty;
			}
		}

		void m_EditNavigate_BindingResumed(object sender, EventArgs e)
		{
			BindingSource = m_SuspendedBindingSoure;
			m_SuspendedBindingSoure = null;
		}

		/// <summary>
		/// Setting the property, not the field, rebuilds with no source, so the owner stays unbound
		/// until BindingResumed restores the parked source.
		/// </summary>
		void m_EditNavigate_BindigSuspended(object sender, EventArgs e)
		{
			m_SuspendedBindingSoure = m_BindingSoure;
			BindingSource = null;
		}

		void m_EditNavigate_EditCancel(object sender, EventArgs e)
		{
			OnEditNavigateEditCancel(sender, e);
		}

		void m_EditNavigate_Editing(object sender, EventArgs e)
		{
			OnEditNavigateEditing(sender, e);
		}

		/// <summary>
		/// Unlocks the owner by reflection so any control type works: ReadOnly false when the type
		/// has that property, otherwise Enabled true.
		/// </summary>
		protected virtual void OnEditNavigateEditing(object sender, EventArgs e)
		{
			// ReadOnly property°¡ ÀÖ´Ù¸é readonlyÀ» false·Î ¼¼ÆÃÇÑ´Ù.
			PropertyInfo pi = m_Owner.GetType().GetProperty("ReadOnly");
			if(pi != null)
			{
				pi.SetValue(m_Owner, false, null);
			}
			else
			{
				pi = m_Owner.GetType().GetProperty("Enabled");

				if(pi != null)
				{
					pi.SetValue(m_Owner, true, null);
				}
			}
		}

		/// <summary>
		/// The reverse of editing: the record is read back, then ReadOnly set true or, lacking it,
		/// Enabled false.
		/// </summary>
		protected virtual void OnEditNavigateEditCancel(object sender, EventArgs e)
		{
			if(m_Owner == null)
			{
				return;
			}

			// The control shows the record again: a cancelled edit leaves the typed text in the
			// control on Mono, where resetting the current item does not push it back.
			ReadValue();

			PropertyInfo pi = m_Owner.GetType().GetProperty("ReadOnly");
			if(pi != null)
			{
				pi.SetValue(m_Owner, true, null);
			}
			else
			{
				pi = m_Owner.GetType().GetProperty("Enabled");

				if(pi != null)
				{
					pi.SetValue(m_Owner, false, null);
				}
			}
		}

		// ¹Ù¿îµù µÈ °ªÀ¸·Î ½Ã°¢È­¸¦ °»½Å½ÃÅ°±â Á÷ÀüÀÇ ÀÌº¥Æ® Ã³¸®
		protected virtual void OnFormat(ConvertEventArgs e)
		{
			if(Format != null)
			{
				Format(this, e);
				
			}	
		}

		#region IDisposable Members

		/// <summary>
		/// The properties are cleared rather than the fields, so navigator handlers come off and
		/// OnProperyChanged clears the owner's bindings and source handlers before the owner
		/// reference is dropped.
		/// </summary>
		public void Dispose()
		{
			EditNavigate = null;
			BindingSource = null;
			
			m_Owner = null;
		}

		#endregion
	}

	/// <summary>
	/// Lets the property grid expand a CBindingControl value into its own properties.
	/// </summary>
	public class CBindingControlTypeConvert : TypeConverter
	{
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			return TypeDescriptor.GetProperties(typeof(CBindingControl));
		}

		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
	}

	/// <summary>
	/// Same as above, but lists the properties declared on IBindingControl.
	/// </summary>
	public class IBindingControlTypeConvert : TypeConverter
	{
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			return TypeDescriptor.GetProperties(typeof(IBindingControl));
		}

		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
	}
}
