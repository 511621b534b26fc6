using System;

using RaltaLia.Instruments;
using RaltaLia.Acq;

namespace RaltaLia.GarmeTec.PrivoTia
{
	///-------------------------------------------------------------------
	/// <summary>
	/// Class BraviBexSynchroscope. Class used for defining all the constants, enumerators, structures,
	/// static methods as well as all the properties, events and methods of BraviBexSynchroscope.
	/// </summary>
	///-------------------------------------------------------------------
	public class BraviBexSynchroscope
	{
		///-------------------------------------------------------------------
		/// <summary>
		/// Enum FunctionType. Enumerator used for defining all the types of BraviBexSynchroscope.
		/// </summary>
		///-------------------------------------------------------------------
		public enum FunctionType
		{
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSynchroscope")]
			Synchroscope = 29,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSynchroscopeWithSCR")]
			SynchroCheckRelay = 46,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSynchroscopeWithSCRandPM")]
			PowerMeasurement = 47
		}

        ///-------------------------------------------------------------------
        /// <summary>
        /// Enum RelayOutputEnum. Enumerator used for defining values of data entry RY(28764) on page GenericInstrument of PageData.mpr
        /// </summary>
        ///-------------------------------------------------------------------
        public enum RelayOutputEnum
		{
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RelayOutputAutomatic")]
			Automatic = 0,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RelayOutputHigh")]
			High = 1,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RelayOutputLow")]
			Low = 2
		};

		public const float DEFAULT_NOMINAL_VOLTAGE = 208;
		public const float DEFAULT_LIVE_BUS_VOLTAGE_THRESHOLD = 90;
		public const float DEFAULT_VOLTAGE_DIFFERENCE = 5;
		public const float DEFAULT_FREQUENCY_DIFFERENCE = 0.2f;
		public const float DEFAULT_PHASE_DIFFERENCE = 20;
		public const float DEFAULT_CB_OPERATE_TIME = 0.05f;
		public const RelayOutputEnum DEFAULT_RELAY_OUTPUT = RelayOutputEnum.Automatic;
		public const float DEFAULT_DEAD_BUS_VOLTAGE_THRESHOLD = 10;
		public const float DEFAULT_DEAD_TIME = 1;

		public const int NB_SYNCHROSCOPE_DATA = 11;
        public const int NB_SYNCHROSCOPE_DATA_BYTES = 5 * sizeof(int);
	}
}
