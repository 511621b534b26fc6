/*
 * Names a group of settings; LVSetting.IsInCategory and the LVSettings category indexer compare
 * categories by this name only.
 */
namespace RaltaLia
{
	/// <summary>
	/// Description de LVSettingCategory.
	/// </summary>
	public class LVSettingCategory
	{
		// Variables d'instances
		protected string mName = string.Empty;

		/// <summary>
		/// Constructeur.
		/// </summary>
		public LVSettingCategory(string name)
		{
			mName = name;
		}

		/// <summary>
		/// Accès en lecture seule au nom de la catégorie
		/// </summary>
		public string Name
		{
			get{return mName;}
		}
	}
}
