using System;

namespace RaltaLia
{
	/// <summary>
	/// The row a PropertyBag reads or writes, and its value.
	/// </summary>
	public class PropertySpecEventArgs : EventArgs
	{
		private PropertySpec mProperty;
		private object mValue;

		public PropertySpecEventArgs(PropertySpec property, object value)
		{
			mProperty = property;
			mValue = value;
		}

		public PropertySpec Property { get { return mProperty; } }

		public object Value { get { return mValue; } set { mValue = value; } }
	}
}
