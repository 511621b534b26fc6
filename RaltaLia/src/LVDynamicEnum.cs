/*
 * Maps positions to strings in a Hashtable so that a list of names can be built at run time and
 * looked up both ways. The int indexer scans for the entry whose key, read back through
 * Convert.ToInt16, equals the index. The string indexer scans for the name and returns its
 * position, or -1.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace RaltaLia
{
	/// <summary>
	/// Class to supplement Enum class with non static values
	/// </summary>
	public class LVDynamicEnum
	{
		Hashtable mTable;
		
		/// <summary>
		/// constructor for an LVDynamicEnum with the specified array of attributes
		/// </summary>
		/// <param name="attributes"></param>
		public LVDynamicEnum(string[] attributes)
		{
			mTable = new Hashtable();
			for(int i = 0; i < attributes.Length; i++)
			{
				mTable.Add(i, attributes[i]);
			}
		}

		public LVDynamicEnum()
		{
			mTable = new Hashtable();
		}

		/// <summary>
		/// Returns the attribute located at the specified index.
		/// </summary>
		public string this[int index]
		{
			get
			{
				// An index at or beyond the entry count throws; inside that range, null comes back
				// only if no key converts to the index.
				if(index >= 0 && index < this.mTable.Count)
				{
					IDictionaryEnumerator enumerator = mTable.GetEnumerator();
					while(enumerator.MoveNext())
					{
						if(Convert.ToInt16(enumerator.Key.ToString()) == index)
						{
							return enumerator.Value.ToString();
						}
					}
					return null;
				}
				throw(new IndexOutOfRangeException("L'index demandé n'est pas compris dans la table"));
				
			}
		}
		
		/// <summary>
		/// Returns the index of the specified attribute
		/// </summary>
		public int this[string paramName]
		{
			get
			{
				if(mTable.ContainsValue(paramName))
				{
					IDictionaryEnumerator enumerator = mTable.GetEnumerator();
					while(enumerator.MoveNext())
					{
						if(enumerator.Value.ToString() == paramName)
						{
							// If the same name was added twice, Hashtable order decides which
							// position comes back.
							return Convert.ToInt16(enumerator.Key.ToString());
						}
					}
				
				}
				return -1;
			}
		}
		
		/// <summary>
		/// Adds the specified attribute to the end of the enum
		/// </summary>
		public void Add(string element)
		{
			// Keys the new entry by the count as a string, while the other adders use int keys;
			// Hashtable treats "2" and 2 as different keys, though both read back as index 2.
			mTable.Add(mTable.Count.ToString(), element);
		}
		
		/// <summary>
		/// Adds the specified list of atribute at the end of the enum
		/// </summary>
		public void Add(string[] element)
		{
			int sizeTable = mTable.Count;
			for(int i = 0; i < element.Length; i++)
			{
				mTable.Add(sizeTable+i, element[i]);
			}
		}

	}
}
