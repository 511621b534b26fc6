using System;

namespace RaltaLia.Settings
{
	/// <summary>
	/// Names the text of an enum member: the key in the string table resourceBaseName.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class TranslationAttribute : Attribute
	{
		public TranslationAttribute(string resourceBaseName, string key)
		{
		}
	}
}
