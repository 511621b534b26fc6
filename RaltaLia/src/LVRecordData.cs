/*
 * A serializable holder for one recorded reading: the instrument and item names it came from, plus
 * a float value. Values are set through the constructors, Init or the properties. The default
 * constructor fills empty strings and zero rather than nulls.
 */
using System;

namespace RaltaLia
{
	/// <summary>	
	/// The class LVRecordData is class describing fields of each data element to record.
	/// </summary>
	[Serializable]
	public class LVRecordData
	{
		/// <summary>	Name of Virtual Instrument from wich to get data	</summary>
		private string instrument;
		/// <summary>	Item to get from Instrument		</summary>
		private string item;
		/// <summary>	Data						</summary>
		private float data;

		public LVRecordData()
		{
			instrument	=	"";
			item		=	"";
			data		=	0.0f;
		}

		public LVRecordData(string aInstrument, string aItem, float aData)
		{
			instrument	=	aInstrument;
			item		=	aItem;
			data		=	aData;
		}		

		/// <summary>
		/// Refills an existing instance in place, so one object can be reused from record to
		/// record.
		/// </summary>
		public void Init(string aInstrument, string aItem, float aData)
		{
			instrument	=	aInstrument;
			item		=	aItem;
			data		=	aData;
		}		

		public string Instrument
		{
			get{ return instrument;}
			set{ instrument = value;}
		}

		public string Item
		{
			get{ return item;}
			set{ item = value;}
		}

		public float Data
		{
			get{ return data;}
			set{ data = value;}
		}
	}
}
