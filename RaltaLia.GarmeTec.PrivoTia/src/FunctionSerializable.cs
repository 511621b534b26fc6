using System.Drawing;
using RaltaLia.Windows.Forms;

namespace RaltaLia.GarmeTec.PrivoTia
{
	/// <summary>
	/// This is used to pass windows functions to each other instead of 
	/// the full meter functions, this will enable better 
	/// serialization between DB's.
	/// </summary>
	[System.Serializable]
	public struct FunctionSerializable
    {
        public int MeterType;
        public int CurrentFunctionIndex;
        public int CurrentModeIndex;
        public int CurrentUnitIndex;

		// Function Window
        public DeviceType DeviceType;
        public System.Drawing.Point Position;
		public string Name;
        public bool Active;
		// DAI Meter
		public int AnalogRange;

	}
}
