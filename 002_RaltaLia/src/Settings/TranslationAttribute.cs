using System;

namespace RaltaLia.Settings
{
	/// <summary>
	/// Names the text of an enum member: the key in the string table resourceBaseName.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class TranslationAttribute : Attribute
	{
		private string mResourceBaseName;
		private string mKey;

		public TranslationAttribute(string resourceBaseName, string key)
		{
			mResourceBaseName = resourceBaseName;
			mKey = key;
		}

		public string ResourceBaseName { get { return mResourceBaseName; } }

		public string Key { get { return mKey; } }
	}
}
