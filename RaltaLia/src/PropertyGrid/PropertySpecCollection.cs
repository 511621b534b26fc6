using System.Collections;

namespace RaltaLia
{
	/// <summary>
	/// The rows of a PropertyBag.
	/// </summary>
	public class PropertySpecCollection : CollectionBase
	{
		public PropertySpec this[int index]
		{
			get { return (PropertySpec)List[index]; }
		}

		public int Add(PropertySpec spec)
		{
			return List.Add(spec);
		}
	}
}
