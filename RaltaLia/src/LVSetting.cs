/*
 * Holds one application setting: its value, numeric id, declared type, localization keys for name,
 * category and description, validators, categories and persistors. Every assignment through Value
 * runs the validators before storing and then raises SettingChanged, which LVSettings forwards;
 * SetValue stores without either. Name, Category and Description are looked up through LVLanguage
 * in the assembly that called the constructor. Parse turns saved text into a typed value, and
 * PropertySpec describes the setting for a PropertyBag grid, taking its limits from the first
 * LVDomainValidater.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Drawing.Design;
using System.ComponentModel;

using RaltaLia.Localization;

namespace RaltaLia
{
	/// <summary>
	/// Description de LVSetting.
	/// </summary>
	public class LVSetting
	{
		// Variables d'instances
		protected string mName = string.Empty;
		protected string mCategory = string.Empty;
		protected string mDescription = string.Empty;
		protected object mValue;
		protected int mId;
		protected IPersistor[] mSupportedPersistor;
		protected IValidater[] mValidaters;
		/// <summary>
		/// Declared type; Parse switches on it, and when it is null PropertySpec falls back to the
		/// runtime type of the current value.
		/// </summary>
		protected Type mType;
		protected ArrayList mCategories = new ArrayList();
		/// <summary>
		/// Turned on only by the constructors that take a name, category and description; otherwise
		/// PropertySpec returns null.
		/// </summary>
		protected bool mSupportGrid = false;
		protected Type mUITypeEditor = null;
		/// <summary>
		/// False in every constructor here, so GetGridDefaultValue passes null to the grid unless a
		/// subclass sets it.
		/// </summary>
		protected bool mUseDefaultValueInGrid;
		protected object mTag;
		/// <summary>
		/// Converter type name, in the same form as the defaults PropertySpec uses; empty means
		/// PropertySpec picks a default converter or none.
		/// </summary>
		protected string mTypeConverter="";
		/// <summary>
		/// Suffix appended to the localized Name; grid lookups and LVSettings.GetSetting match on
		/// Name, so it changes the name a setting is found under.
		/// </summary>
		protected string nameAdd = "";

		/// <summary>
		/// Assembly whose resources LVLanguage.GetText searches for the name, category and
		/// description keys.
		/// </summary>
		protected Assembly mAssembly;

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="val">Valeur du setting.</param>
		/// <param name="id">Identifieur du setting.</param>
		public LVSetting(object val, int id, Type type, IValidater[] validationTests)
		{
			// Validators are stored before Value is assigned, so the initial value is already
			// checked; an invalid initial value throws from the constructor.
			mValidaters = validationTests;
			Value = val;
			mId = id;
			mType = type;
			mSupportGrid = false;
			mUseDefaultValueInGrid = false;
			// Records the assembly calling this constructor. Inside a chain that caller is this
			// assembly itself, so every chained constructor repeats the assignment after the inner
			// one returns; the outermost one leaves the assembly of the code that created the
			// setting.
			mAssembly = Assembly.GetCallingAssembly();
		}
		public LVSetting(object val, int id, Type type) : this (val, id, type, null)
		{
			mAssembly = Assembly.GetCallingAssembly();
		}
		public LVSetting(object val, int id, string name, string category, string description, Type type, LVSettingCategory[] settingCategory, IPersistor[] supportedPersistor, IValidater[] validationTests) : this(val, id, name, category, description, type, settingCategory, null, supportedPersistor, validationTests)
		{
			mAssembly = Assembly.GetCallingAssembly();
		}
		public LVSetting(object val, int id, string name, string category, string description, Type type, LVSettingCategory[] settingCategory, IPersistor[] supportedPersistor, IValidater[] validationTests, string typeConverter) : this(val, id, name, category, description, type, settingCategory, null, supportedPersistor, validationTests)
		{
			mAssembly = Assembly.GetCallingAssembly();
			// Set after the chained constructor has left it empty; PropertySpec then pairs this
			// converter with the Up and Bottom limits.
			mTypeConverter = typeConverter;
		}
		/// <summary>
		/// The only constructor that turns on grid support, so every setting meant for the property
		/// grid ends up here.
		/// </summary>
		public LVSetting(object val, int id, string name, string category, string description, Type type, LVSettingCategory[] settingCategory, Type typeEditor, IPersistor[] supportedPersistor, IValidater[] validationTests) : this(val, id, type, validationTests)
		{
			mName = name;
			mCategory = category;
			mDescription = description;

			// Null means no categories, and IsInCategory then returns false for every category.
			if (settingCategory != null)
			{
				for (int i = 0; i < settingCategory.Length; i++)
					mCategories.Add(settingCategory[i]);
			}

			mSupportedPersistor = supportedPersistor;

			mSupportGrid = true;
			mUITypeEditor = typeEditor;

			mAssembly = Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Accès à PropertySpec pour affichage dans grille de setting.
		/// </summary>
		public virtual PropertySpec PropertySpec
		{
			get
			{
				// Settings built without grid data produce no grid entry.
				if (!mSupportGrid) 
					return null;
				else if (mType == null) 
					return new PropertySpec(Name, mValue.GetType(), Category, Description); 
				else
				{
					// Single and Int32 get a default converter without limits when neither an
					// editor nor a converter name is given, so a plain Single gets
					// LVFloatTypeConverter; with either one, Up and Bottom are passed as limits.
					// Other types get a plain spec in that case.
					switch (mType.FullName)
					{
						case "System.Single":	// Porté unique
						{
							if (mUITypeEditor != null)
								return new PropertySpec(Name, mType, Category, Description, GetGridDefaultValue(), mUITypeEditor, mTypeConverter, Up, Bottom);
							else
							{
								// Without an editor, a converter name is paired with the base
								// UITypeEditor type, which allows the limits to be passed as well.
								if(mTypeConverter!=null && mTypeConverter!="")
									return new PropertySpec(Name, mType, Category, Description, GetGridDefaultValue(), typeof(System.Drawing.Design.UITypeEditor), mTypeConverter, Up, Bottom);
								else
									return new PropertySpec(Name, mType, Category, Description, GetGridDefaultValue(), "", "RaltaLia.LVFloatTypeConverter, RaltaLia");
							}
						}
						case "System.Int32":
						{
							if (mUITypeEditor != null)
								return new PropertySpec(Name, mType, Category, Description, GetGridDefaultValue(), mUITypeEditor, mTypeConverter, Up, Bottom);
							else
							{
								if(mTypeConverter!=null && mTypeConverter!="")
									return new PropertySpec(Name, mType, Category, Description, GetGridDefaultValue(), typeof(System.Drawing.Design.UITypeEditor), mTypeConverter, Up, Bottom);
								else
									return new PropertySpec(Name, mType, Category, Description, GetGridDefaultValue(), "", "RaltaLia.LVIntTypeConverter, RaltaLia");
							}
						}
						default:
						{
							if (mUITypeEditor == null)
							{
								if(mTypeConverter!=null && mTypeConverter!="")
									return new PropertySpec(Name, mType, Category, Description, GetGridDefaultValue(), typeof(System.Drawing.Design.UITypeEditor), mTypeConverter, Up, Bottom);
								else
									return new PropertySpec(Name, mType, Category, Description, GetGridDefaultValue());
							}
							else
							{
								return new PropertySpec(Name, mType, Category, Description, GetGridDefaultValue(), mUITypeEditor, mTypeConverter, Up, Bottom);
							}
						}
					}
					
				}
			}
		}

		/// <summary>
		/// Accès en lecture seule à l'identifiant du setting.
		/// </summary>
		public int Id			{get{return mId;} }

		/// <summary>
		/// Accès au tag
		/// </summary>
		public object Tag
		{
			get
			{
				return mTag;
			}
			set
			{
				mTag = value;
			}
		}

		/// <summary>
		/// Accès à la valeur du setting
		/// </summary>
		public virtual object Value
		{
			get{return mValue;}
			set
			{
				// Captured before validation so the event can report the previous value.
				object oldVal = mValue;

				// A validator that throws stops the assignment here: mValue keeps its old content
				// and no event is raised.
				ValidateValue(value);
				mValue = value;

				// Both values are turned into strings for the event, a null one into an empty
				// string; during the constructor's first assignment no handler exists yet.
				if(this.SettingChanged != null)
					this.SettingChanged(this, new LVSettingEventArgs(Convert.ToString(oldVal), Convert.ToString(value)));

			}
		}

		/// <summary>
		/// Stores a value without running validators or raising SettingChanged.
		/// </summary>
		public void SetValue(object val)
		{
			mValue = val;
		}

		/// <summary>
		/// Lower limit from the first LVDomainValidater, or null when there is none. The setter
		/// writes it into every domain validator, so all of them share one bound.
		/// </summary>
		public object Bottom
		{
			get
			{
				if (mValidaters != null)
				{
					for (int i = 0; i < mValidaters.Length; i++)
					{
						if (mValidaters[i] is LVDomainValidater)
							return ((LVDomainValidater)mValidaters[i]).Bottom;
					}
				}

				return null;
			}
			set
			{
				if (mValidaters != null)
				{
					for (int i = 0; i < mValidaters.Length; i++)
					{
						if (mValidaters[i] is LVDomainValidater)
							((LVDomainValidater)mValidaters[i]).Bottom = value;
					}
				}
			}
		}

		/// <summary>
		/// Upper limit, read from the first LVDomainValidater and written to all of them, as Bottom
		/// is.
		/// </summary>
		public object Up
		{
			get
			{
				if (mValidaters != null)
				{
					for (int i = 0; i < mValidaters.Length; i++)
					{
						if (mValidaters[i] is LVDomainValidater)
							return ((LVDomainValidater)mValidaters[i]).Up;
					}
				}

				return null;
			}
			set
			{
				if (mValidaters != null)
				{
					for (int i = 0; i < mValidaters.Length; i++)
					{
						if (mValidaters[i] is LVDomainValidater)
							((LVDomainValidater)mValidaters[i]).Up = value;
					}
				}
			}
		}

		/// <summary>
		/// Retourne la valeur du setting sous forme de chaîne
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return Value.ToString();
		}

		/// <summary>
		/// Retourne la valeur sous forme d'entier.
		/// </summary>
		/// <returns></returns>
		public virtual int ToInt()
		{
			// Unboxing needs the stored value to be exactly Int32; a boxed long or float throws
			// InvalidCastException.
			return (int)Value;
		}

		/// <summary>
		/// Retourne la valeur sous forme de réel.
		/// </summary>
		/// <returns></returns>
		public virtual float ToFloat()
		{
			// The same unboxing rule applies: only a boxed Single converts, so a setting holding
			// an Int32 throws here.
			return (float)Value;
		}

		/// <summary>
		/// Retourne un tableau de persistors supportés par le setting.
		/// </summary>
		/// <returns></returns>
		public IPersistor[] Persistors
		{
			get
			{
				return mSupportedPersistor;
			}
		}

		/// <summary>
		/// Accès en lecture seule au nom du setting.
		/// </summary>
		public string Name
		{
			get
			{
				// Translates the key through the assembly recorded at construction. An empty
				// translation is marked with a '!_' prefix before the suffix is added: key Gain
				// with no text and NameAdd ' 2' gives '!_Gain 2'.
				string res = LVLanguage.GetText(mName, mAssembly);
				if (res == "")	res = "!_" + mName;
				res += nameAdd;

				return res;
			}
		}

		public string NameAdd
		{
			get {return nameAdd;}
			set {nameAdd = value;}
		}
			
		/// <summary>
		/// Accès en lecture seule à la catégorie du setting.
		/// </summary>
		public string Category
		{
			get{
				   // Same lookup and '!_' marker as Name, but without the suffix; Description
				   // works the same way.
				   string result = LVLanguage.GetText(mCategory, mAssembly);
				   if (result == "") result = "!_" + mCategory;
				   return result;
			   }
		}
		/// <summary>
		/// Accès en lecture seule à la description du setting.
		/// </summary>
		public string Description
		{
			get{
				   string result = LVLanguage.GetText(mDescription, mAssembly);
				   if (result == "") result = "!_" + mDescription;
				   return result;
			   }
		}
		/// <summary>
		/// Retourne la valeur du setting pour l'UI.
		/// Par défaut, retourne la valeur du setting.
		/// </summary>
		/// <returns></returns>
		public virtual object GetValueForUI()
		{
			return Value;
		}
		/// <summary>
		/// Assigne une chaîne au setting.
		/// </summary>
		/// <param name="val"></param>
		public void Parse(string val)
		{
			// mType must be set. Every branch assigns through Value, so parsed text is validated
			// and raises SettingChanged; an enum is parsed from its member name or number.
			if (mType.IsEnum)
				Value = Enum.Parse(mType, val);
			else
			{
				switch (mType.FullName)
				{
					case "System.String": Value = val; break;
					case "System.Int32": Value = int.Parse(val); break;
					case "System.Int64": Value = long.Parse(val); break;
					case "System.Single": 
					{
						// Both ',' and '.' become the current culture's decimal separator, so text
						// saved under either convention parses. With ',' as the separator, '1.5'
						// becomes '1,5' and yields 1.5. The other numeric types parse with the
						// current culture unchanged.
						val = val.Replace(",", System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
						val = val.Replace(".", System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
						Value = float.Parse(val); 
						break;
					}
					case "System.Double": Value = double.Parse(val); break;
					case "System.Boolean": Value = bool.Parse(val); break;
					// Types not listed cannot be read from text; LVSettings.LoadFromXml catches
					// this and skips the node.
					default: throw new NotImplementedException("Assignation of " + this.GetType().FullName + " of type " + mType.FullName + " from a string representation is not implemented.");
				}
			}
		}
		/// <summary>
		/// Modifie la valeur du setting selon la valeur envoyée par liaison
		/// à l'interface.
		/// </summary>
		/// <param name="val"></param>
		public virtual void SetValueFromUI(object val)
		{
			// Goes through Value, so values edited in the UI are validated and announced like any
			// other assignment.
			this.Value = val;
		}
		/// <summary>
		/// Indique si le setting est dans la catégorie passée en paramètre.
		/// </summary>
		/// <param name="settingCategory"></param>
		/// <returns></returns>
		public bool IsInCategory(LVSettingCategory settingCategory)
		{
			// Categories match by Name rather than by instance, so a new LVSettingCategory with
			// the same name still finds the setting.
			for (int i = 0; i < mCategories.Count; i++)
			{
				if (settingCategory.Name == ((LVSettingCategory)mCategories[i]).Name)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Finds the grid property by the localized Name and Category, the labels PropertySpec
		/// gives it, and makes it read-only or editable.
		/// </summary>
		public static void SetStateSetting(PropertyBag bag, bool disable, LVSetting setting)
		{
			for(int i=0; i < bag.Properties.Count; i++)
			{
				if(bag.Properties[i].Name == setting.Name && bag.Properties[i].Category == setting.Category)
				{
					// The attribute array is replaced, not extended, so any other attributes on
					// that property are dropped.
					if(disable)
						bag.Properties[i].Attributes = new Attribute[]{ReadOnlyAttribute.Yes};
					else
						bag.Properties[i].Attributes = new Attribute[]{ReadOnlyAttribute.No};
					// Only the first matching property changes.
					break;
				}
			}
		}

		public event EventHandler SettingChanged;


		#region Abstraite

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		protected LVSetting()
		{
		}
		
		/// <summary>
		/// Valide la valeur du setting.
		/// </summary>
		/// <param name="value">Valeur du setting.</param>
		protected virtual void ValidateValue(object value)
		{
			// The validators' return values are ignored; a validator rejects a value only by
			// throwing, which stops the assignment in Value.
			if (mValidaters != null)
			{
				for (int i = 0; i < mValidaters.Length; i++)
					mValidaters[i].Validate(value);
			}
		}
		protected object GetGridDefaultValue()
		{
			if(this.mUseDefaultValueInGrid)
				return mValue;
			else
				return null;
		}

		#endregion

		~LVSetting()
		{
		}
	}
}
