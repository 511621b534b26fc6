/*
 * Holds a mutable key and value pair of any type; the parameterless constructor starts with an
 * empty-string key and a null value.
 */
namespace RaltaLia
{
	/// <summary>
	/// Description résumée de LVSettingElement.
	/// </summary>
	public class LVSettingElement
	{
		public LVSettingElement() : this("", null)
		{}
		public LVSettingElement(object key, object value)
		{
			mKey = key;
			mValue = value;
		}

		private object mKey;

		public object Key
		{
			get {return mKey;}
			set {mKey = value;}
		}

		private object mValue;

		public object Value
		{
			get {return mValue;}
			set {mValue = value;}
		}

	}
}
