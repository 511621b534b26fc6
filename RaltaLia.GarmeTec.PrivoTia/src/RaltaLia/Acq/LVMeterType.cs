namespace RaltaLia.Acq
{
	/// <summary>
	/// A meter type of the catalogue (its id is a BraviBexGlobal.MeterType) and its functions.
	/// </summary>
	public class LVMeterType
	{
		private string name;
		private int meterTypeID;
		private LVMeterFunction functions;

		public LVMeterType(string name, int meterTypeID, LVMeterFunction functions)
		{
			this.name = name;
			this.meterTypeID = meterTypeID;
			this.functions = functions;
		}

		public string Name
		{
			get { return name; }
		}

		public int MeterTypeID
		{
			get { return meterTypeID; }
		}

		public LVMeterFunction Functions
		{
			get { return functions; }
		}
	}
}
