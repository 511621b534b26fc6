/*
 * Validates a dependent setting: a value equal, as text, to the watched value is allowed only if
 * some listed other setting currently holds one of its allowed values. The dictionary maps setting
 * ids to ArrayLists of allowed values, which are read from the LVSettings given at construction.
 */
using System.Collections;
using System.Collections.Specialized;

using RaltaLia.Localization;

namespace RaltaLia
{
	/// <summary>
	/// Description résumée de LVSettingValidater.
	/// </summary>
	public class LVSettingValidater : IValidater
	{
		private ListDictionary mDict;
		private object mValeur;
		private LVSettings mSettings;


		public LVSettingValidater(object val, LVSettings	aSettings, ListDictionary aDict )
		{
			mValeur = val;
			mDict = aDict;
			mSettings = aSettings;
		}

		// Méthode de validation
		public bool Validate(object val)
		{
			string keyString="";
			string valString="";
			bool settingValid = true;

			// Any other value passes at once. The method returns true whenever it returns, since
			// the refused case throws.
			if(val.ToString()==mValeur.ToString())
			{
				// Starts refused, and one match anywhere in the dictionary is enough. With watched
				// value 3 and entry 5 → [1, 2], the value is accepted if setting 5 holds 2 and
				// refused if it holds 7, with the message naming setting 5 and 7.
				settingValid = false;
				//On parcours les types de Setting	
				foreach(DictionaryEntry entry in mDict)
				{
					//On parcours les valeurs permises du type de Setting en cours
					foreach(object obj in ((ArrayList)entry.Value))
					{
						//On regarde que tous les settings du type en cours ont aussi la valeur qu'on essaie d'assigner
						if(mSettings[(int)entry.Key].Value.ToString() == obj.ToString())
						{
							settingValid= true;
							break;
						}
						//If we have a setting of an undesired type remember it in order to throw the exception with
						//the right informations
						else if(keyString=="" && valString=="")
						{
							// Keeps only the first mismatching setting's localized name and
							// translated value, for the error message.
							keyString = mSettings[(int)entry.Key].Name;
							valString = LVDescGetter.GetTranslateDesc(mSettings[(int)entry.Key].Value);
						}
							
						
					}
					if(settingValid)
						break;
				}

				//The value selected is not valid!!!!!
				if(settingValid==false)
				{
					// The message format is the localized LKEY_20 text, filled with the refused
					// value, then that setting's name and its current value.
					throw new LVValidaterException(string.Format(LVLanguage.GetText("LKEY_20", System.Reflection.Assembly.GetExecutingAssembly()), LVDescGetter.GetTranslateDesc(val), keyString, valString));
				}


			}



			return ((val.ToString()!=mValeur.ToString()) || (settingValid==true));

		}
		
	}
}
