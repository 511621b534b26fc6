/*
 * Describes one row of a PropertyBag: its name, type, category, description, default value, the
 * editor and the converter (by type name; "" or null for none), further attributes, and the Up and
 * Bottom limits that the wheel converters and LVIntEditor use.
 */
using System;
using System.Drawing.Design;

namespace RaltaLia
{
	public class PropertySpec
	{
		private string mName;
		private Type mType;
		private string mCategory;
		private string mDescription;
		private object mDefaultValue;
		private string mEditorTypeName;
		private string mConverterTypeName;
		private Attribute[] mAttributes;
		private object mUp;
		private object mBottom;

		public PropertySpec(string name, Type type, string category, string description)
			: this(name, type, category, description, null)
		{
		}

		public PropertySpec(string name, Type type, string category, string description, object defaultValue)
			: this(name, type, category, description, defaultValue, (string)null, null)
		{
		}

		public PropertySpec(string name, Type type, string category, string description, object defaultValue, string editorTypeName, string converterTypeName)
		{
			mName = name;
			mType = type;
			mCategory = category;
			mDescription = description;
			mDefaultValue = defaultValue;
			mEditorTypeName = editorTypeName;
			mConverterTypeName = converterTypeName;
		}

		public PropertySpec(string name, Type type, string category, string description, object defaultValue, Type editor, string converterTypeName, object up, object bottom)
			: this(name, type, category, description, defaultValue, editor == null ? null : editor.AssemblyQualifiedName, converterTypeName)
		{
			mUp = up;
			mBottom = bottom;
		}

		public string Name { get { return mName; } }

		public Type Type { get { return mType; } }

		public string Category { get { return mCategory; } }

		public string Description { get { return mDescription; } }

		public object DefaultValue { get { return mDefaultValue; } }

		public string EditorTypeName { get { return mEditorTypeName; } }

		public string ConverterTypeName { get { return mConverterTypeName; } }

		/// <summary>
		/// Further attributes of the row, such as ReadOnlyAttribute.
		/// </summary>
		public Attribute[] Attributes { get { return mAttributes; } set { mAttributes = value; } }

		public object Up { get { return mUp; } }

		public object Bottom { get { return mBottom; } }
	}
}
