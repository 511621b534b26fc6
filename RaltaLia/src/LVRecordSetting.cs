/*
 * A serializable description of one recorded column: instrument, item, mode, unit, description,
 * input, column number, and whether the column is written to the file. Every constructor and Init
 * sets the column number to -1, so a position has to be assigned afterwards through ColNumber.
 * Text fields not passed in get empty strings. Only the seven-argument constructor sets enabled;
 * everywhere else it keeps its default, false.
 */
using System;

namespace RaltaLia
{
	/// <summary>	
	/// The class LVRecordSetting is class describing fields of each element to record.
	/// </summary>
	[Serializable]
	public class LVRecordSetting
	{
		/// <summary>	Name of Virtual Instrument from wich to get data	</summary>
		private string instrument;
		/// <summary>	Item to get from Instrument		</summary>
		private string item;
		/// <summary>	Mode name			</summary>
		private string mode;
		/// <summary>	Unit name			</summary>
		private string unit;
		/// <summary>	Description						</summary>
		private string description;
		/// <summary>	Input					</summary>
		private string input;
		/// <summary>	Number of the column of this item in the file			</summary>
		private int colNumber;
		/// <summary>	is the data will be saved in the file			</summary>
		private bool enabled;

		/// <summary>
		/// Creates a LVRecordSetting instance.
		/// </summary>
		public LVRecordSetting()
		{
			// enabled is not assigned here, so a setting made this way stays disabled until
			// Enabled is set.
			instrument	=	"";
			item		=	"";
			mode		=	"";
			unit		=	"";
			description	=	"";
			colNumber	=	-1;
			input		=	"";
		}

		/// <summary>LVRecordSetting constructor.</summary>
		/// <param name="aInstrument">Instrument name.</param>
		/// <param name="aItem">Item name.</param>
		/// <param name="aUnit">Unit name.</param>
		/// <param name="aDescription">Description of this item.</param>
		public LVRecordSetting(string aInstrument, string aItem, string aUnit, string aDescription)
		{
			// mode and input are set to empty strings here, and enabled stays false.
			instrument	=	aInstrument;
			item		=	aItem;
			mode		=	"";
			unit		=	aUnit;
			description	=	aDescription;
			colNumber	=	-1;
			input		=	"";
		}

		/// <summary>LVRecordSetting constructor.</summary>
		/// <param name="aInstrument">Instrument name.</param>
		/// <param name="aItem">Item name.</param>
		/// <param name="aMode">Mode name.</param>
		/// <param name="aUnit">Unit name.</param>
		/// <param name="aDescription">Description of this item.</param>
		/// <param name="aInput">Input of this item.</param>
		public LVRecordSetting(string aInstrument, string aItem, string aMode, string aUnit, string aDescription, string aInput)
		{
			// Sets every text field, but enabled still stays false.
			instrument	=	aInstrument;
			item		=	aItem;
			mode		=	aMode;
			unit		=	aUnit;
			description	=	aDescription;
			colNumber	=	-1;
			input		=	aInput;
		}

		/// <summary>
		/// This is the only overload that sets enabled, so it is the only way to create a setting
		/// that is saved from the start.
		/// </summary>
		public LVRecordSetting(string aInstrument, string aItem, string aMode, string aUnit, string aDescription, string aInput, bool aEnabled)
		{
			instrument	=	aInstrument;
			item		=	aItem;
			mode		=	aMode;
			unit		=	aUnit;
			description	=	aDescription;
			colNumber	=	-1;
			input		=	aInput;
			enabled		=	aEnabled;
		}

		/// <summary>	
		/// Initialisation of data structure.
		/// </summary>
		/// <param name="aInstrument">Instrument name.</param>
		/// <param name="aItem">Item name.</param>
		/// <param name="aUnit">Unit name.</param>
		/// <param name="aDescription">Description of this item.</param>
		public void Init(string aInstrument, string aItem, string aUnit, string aDescription)
		{
			// Resets mode and input to empty strings and colNumber to -1. enabled keeps whatever
			// value it had.
			instrument	=	aInstrument;
			item		=	aItem;
			mode		=	"";
			unit		=	aUnit;
			description	=	aDescription;
			colNumber	=	-1;
			input		=	"";
		}

		/// <summary>	
		/// Initialisation of data structure.
		/// </summary>
		/// <param name="aInstrument">Instrument name.</param>
		/// <param name="aItem">Item name.</param>
		/// <param name="aUnit">Unit name.</param>
		/// <param name="aDescription">Description of this item.</param>
		/// <param name="aInput">Input of this item.</param>
		public void Init(string aInstrument, string aItem, string aUnit, string aDescription, string aInput)
		{
			// Unlike the four-argument Init, this one keeps the current mode while it replaces
			// input. colNumber still returns to -1, and enabled is kept.
			instrument	=	aInstrument;
			item		=	aItem;
			unit		=	aUnit;
			description	=	aDescription;
			colNumber	=	-1;
			input		=	aInput;
		}
		
		/// <summary> Instrument's name.</summary>
		public string Instrument
		{
			get{ return instrument;}
			set{ instrument = value;}
		}

		/// <summary> Item's name.</summary>
		public string Item
		{
			get{ return item;}
			set{ item = value;}
		}

		/// <summary> Mode's name.</summary>
		public string Mode
		{
			get{ return mode;}
			set{ mode = value;}
		}

		/// <summary> Unit's name.</summary>
		public string Unit
		{
			get{ return unit;}
			set{ unit = value;}
		}

		/// <summary> Description of this item.</summary>
		public string Description
		{
			get{ return description;}
			set{ description = value;}
		}

		/// <summary> Column number of item in file.</summary>
		public int ColNumber
		{
			// Any int is accepted, including -1. Nothing here checks the number against other
			// settings for duplicates.
			get{ return colNumber;}
			set{ colNumber = value;}
		}

		/// <summary> Whether the item is saved in the file.</summary>
		public bool Enabled
		{
			// Read and written directly; only the seven-argument constructor sets it when the
			// object is created.
			get{ return enabled;}
			set{ enabled = value;}
		}

		/// <summary> Input of item.</summary>
		public string Input
		{
			get{ return input;}
			set{ input = value;}
		}
	}
}
