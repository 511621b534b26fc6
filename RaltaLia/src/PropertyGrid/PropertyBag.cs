/*
 * An object for a PropertyGrid whose properties are the PropertySpec rows of Properties. Their
 * values are not held here: reading a row raises GetValue and writing one raises SetValue, which
 * LVCommonSettings.GetValue and SetValue answer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;

namespace RaltaLia
{
	/// <summary>
	/// The grid learns the rows through this ICustomTypeDescriptor, never through reflection on the
	/// class, so only the PropertySpec entries in Properties appear as properties.
	/// </summary>
	public class PropertyBag : ICustomTypeDescriptor
	{
		/// <summary>
		/// One row seen as a property. The component a caller hands to GetValue or SetValue is
		/// ignored: the value always comes from the bag's events.
		/// </summary>
		public class PropertySpecDescriptor : PropertyDescriptor
		{
			private PropertyBag mBag;
			private PropertySpec mItem;
			/// <summary>
			/// Static, so it is shared by every descriptor of every bag; LVPropertyGrid sets it
			/// back to null after each value change and each change of row.
			/// </summary>
			private static PropertySpec mItemOfCurrentEditor;

			public PropertySpecDescriptor(PropertySpec item, PropertyBag bag, string name, Attribute[] attrs)
				: base(name, attrs)
			{
				mBag = bag;
				mItem = item;
			}

			/// <summary>
			/// The row an open drop-down editor is editing; each value it writes reaches the settings.
			/// </summary>
			public static PropertySpec ItemOfCurrentEditor
			{
				get { return mItemOfCurrentEditor; }
				set { mItemOfCurrentEditor = value; }
			}

			public override Type ComponentType { get { return mBag.GetType(); } }

			/// <summary>
			/// The flag comes only from the attributes built in GetProperties, so a row is
			/// read-only when its PropertySpec.Attributes holds ReadOnlyAttribute.Yes.
			/// </summary>
			public override bool IsReadOnly { get { return Attributes.Matches(ReadOnlyAttribute.Yes); } }

			public override Type PropertyType { get { return mItem.Type; } }

			public override bool CanResetValue(object component)
			{
				return false;
			}

			public override void ResetValue(object component)
			{
			}

			public override bool ShouldSerializeValue(object component)
			{
				return false;
			}

			public override object GetValue(object component)
			{
				// The value starts as the row's DefaultValue, so with no GetValue handler, or one
				// that leaves Value alone, the default is shown.
				PropertySpecEventArgs e = new PropertySpecEventArgs(mItem, mItem.DefaultValue);
				mBag.OnGetValue(e);
				return e.Value;
			}

			public override void SetValue(object component, object value)
			{
				// When this row is the one an open editor is editing, ResetValueChanged runs
				// before SetValue is raised, so this write is not held back by an earlier write of
				// the same edit.
				if (mItemOfCurrentEditor == mItem)
					LVCommonSettings.ResetValueChanged();
				mBag.OnSetValue(new PropertySpecEventArgs(mItem, value));
				// Raises the handlers added through AddValueChanged for the bag.
				OnValueChanged(mBag, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Rows in insertion order; GetProperties returns descriptors in this order.
		/// </summary>
		private PropertySpecCollection mProperties = new PropertySpecCollection();

		public event PropertySpecEventHandler GetValue;
		public event PropertySpecEventHandler SetValue;

		public PropertySpecCollection Properties { get { return mProperties; } }

		protected virtual void OnGetValue(PropertySpecEventArgs e)
		{
			// With no handler, GetValue leaves the default in place and SetValue drops the value.
			if (GetValue != null)
				GetValue(this, e);
		}

		protected virtual void OnSetValue(PropertySpecEventArgs e)
		{
			if (SetValue != null)
				SetValue(this, e);
		}

		#region ICustomTypeDescriptor
		AttributeCollection ICustomTypeDescriptor.GetAttributes()
		{
			// Passing true makes TypeDescriptor describe the class itself instead of calling back
			// into this interface, which would recurse.
			return TypeDescriptor.GetAttributes(this, true);
		}

		string ICustomTypeDescriptor.GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		string ICustomTypeDescriptor.GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		TypeConverter ICustomTypeDescriptor.GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
		{
			// No row is marked as the default property.
			return null;
		}

		object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			// The attribute filter is ignored; every row is returned.
			return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]);
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
		{
			// New descriptors are built on each call, so changes to a PropertySpec show on the
			// next call.
			ArrayList props = new ArrayList();
			foreach (PropertySpec spec in mProperties)
			{
				ArrayList attrs = new ArrayList();
				if (spec.Category != null)
					attrs.Add(new CategoryAttribute(spec.Category));
				if (spec.Description != null)
					attrs.Add(new DescriptionAttribute(spec.Description));
				// The editor is given by type name with UITypeEditor as its base; an empty or null
				// name adds no EditorAttribute, leaving the property type's own editor.
				if (spec.EditorTypeName != null && spec.EditorTypeName != "")
					attrs.Add(new EditorAttribute(spec.EditorTypeName, typeof(UITypeEditor)));
				// LVPropertyGrid sends wheel notches only to rows whose converter, named here,
				// implements IPropertyEventReceiver.
				if (spec.ConverterTypeName != null && spec.ConverterTypeName != "")
					attrs.Add(new TypeConverterAttribute(spec.ConverterTypeName));
				if (spec.Attributes != null)
					attrs.AddRange(spec.Attributes);
				// The descriptor name is spec.Name; LVPropertyGrid finds the selected row's
				// PropertySpec by matching this name.
				props.Add(new PropertySpecDescriptor(spec, this, spec.Name, (Attribute[])attrs.ToArray(typeof(Attribute))));
			}
			return new PropertyDescriptorCollection((PropertyDescriptor[])props.ToArray(typeof(PropertyDescriptor)));
		}

		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
		{
			// Descriptors are given the bag itself as their component.
			return this;
		}
		#endregion
	}
}
