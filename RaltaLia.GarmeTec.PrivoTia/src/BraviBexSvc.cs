using System;

using RaltaLia.Instruments;
using RaltaLia.Acq;

namespace RaltaLia.GarmeTec.PrivoTia
{
	///-------------------------------------------------------------------
	/// <summary>
	/// Class BraviBexSvc. Class used for defining all the constants, enumerators, structures, static 
	/// methods as well as all the properties, events and methods of BraviBexSvc.
	/// </summary>
	///-------------------------------------------------------------------
	public class BraviBexSvc
	{
		///-------------------------------------------------------------------
		/// <summary>
		/// Enum FunctionType. Enumerator used for defining all the types of BraviBexSvc.
		/// </summary>
		///-------------------------------------------------------------------
		public enum FunctionType
		{
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeStaticVarCompensator")]
			StaticVarCompensator = 0,
		};

		///-------------------------------------------------------------------
		/// <summary>
		/// Enum CtrlModeSVC. Enumerator used for defining values of data entry CtrlMode(1633) on page LVSvcSettings of PageData.mpr
		/// </summary>
		///-------------------------------------------------------------------
		public enum CtrlModeSVC
		{
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlModeSVCManual")]
			Manual = 0,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlModeSVCAutomaticReactivePower")]
			AutomaticReactivePower = 1,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlModeSVCAutomaticVoltage")]
			AutomaticVoltage = 2
		}

		///-------------------------------------------------------------------
		/// <summary>
		/// Enum FiringAngleControlEnum. Enumerator used for defining values of 
		/// data entry FiringAngleControl(1634) on page LVSvcSettings of PageData.mpr
		/// </summary>
		///-------------------------------------------------------------------
		public enum FiringAngleControlEnum
		{
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlInputKnob")]
			Knob = 0,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlInputAI1")]
			AI1 = 1
		}

		///-------------------------------------------------------------------
		/// <summary>
		/// Enum TscControlEnum. Enumerator used for defining values of data entry TscControl(1647) on page LVSvcSettings of PageData.mpr
		/// </summary>
		///-------------------------------------------------------------------
		public enum TscControlEnum
		{
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TscControlButton")]
			Button = 0,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TscControlDI")]
			DI = 1
		}

		///-------------------------------------------------------------------
		/// <summary>
		/// Enum TscState. Enumerator used for defining values of data entry TscState(32844) on page LVSvcSettings of PageData.mpr
		/// </summary>
		///-------------------------------------------------------------------
		public enum TscState
		{
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TscStateSwitchedIn")]
			SwitchedIn = 0,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TscStateSwitchedOut")]
			SwitchedOut = 1
		}

        public const float DEFAULT_KP_VOLTAGE = 1.0f;
		public const float DEFAULT_KI_VOLTAGE = 4.0f;
		public const float DEFAULT_KP_VAR = 0.5f;
		public const float DEFAULT_KI_VAR = 6.0f;
        public const float DEFAULT_REFERENCE_120 = 120.0f;
        public const float DEFAULT_REFERENCE_220 = 220.0f;
        public const float DEFAULT_REFERENCE_240 = 240.0f;
		public const float DEFAULT_PHASE_ADJUSTER = 0.0f;

		public const int NB_SVC_DATA = 4;
		public const int NB_SVC_SCADA_DATA = 32770;
		public const int NB_SVC_DATA_BYTES = 5 * sizeof(int);
	}
}
