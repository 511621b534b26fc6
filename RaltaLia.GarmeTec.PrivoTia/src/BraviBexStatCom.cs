using System;

using RaltaLia.Instruments;
using RaltaLia.Acq;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Class BraviBexStatCom. Class used for defining all the constants, enumerators, structures,
    /// static methods as well as all the properties, events and methods of BraviBexStatCom.
    /// </summary>
    public class BraviBexStatCom
	{
		///-------------------------------------------------------------------
		/// <summary>
		/// Enum FunctionType. Enumerator used for defining all the types of BraviBexStatCom.
		/// </summary>
		///-------------------------------------------------------------------
		public enum FunctionType
		{
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeStatCom")]
			StatCom = 28,
		};

		///-------------------------------------------------------------------
		/// <summary>
		/// Enum CtrlMode. Enumerator used for defining values of data entry CtrlMode(32843) on page LVStatComSettings of PageData.mpr
		/// </summary>
		///-------------------------------------------------------------------
		public enum CtrlMode
		{
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlModeVoltage")]
			Voltage = 0,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlModeVar")]
			Var = 1
		}

		public const float DEFAULT_IQ_REF = 0.0f;
		public const float DEFAULT_KP_ACTIVE = 5.0f;
		public const float DEFAULT_KI_ACTIVE = 20.0f;
		public const float DEFAULT_KP_REACTIVE = 10.0f;
		public const float DEFAULT_KI_REACTIVE = 20.0f;
		public const float DEFAULT_KP_DC_BUS = 5.0f;
		public const float DEFAULT_KI_DC_BUS = 5.0f;
		public const float DEFAULT_KP_AC_BUS = 2.5f;
		public const float DEFAULT_KI_AC_BUS = 10.0f;
		public const float DEFAULT_KP_ACTIVE_VAR = 5.0f;
		public const float DEFAULT_KI_ACTIVE_VAR = 20.0f;
		public const float DEFAULT_KP_REACTIVE_VAR = 10.0f;
		public const float DEFAULT_KI_REACTIVE_VAR = 20.0f;
		public const float DEFAULT_KP_DC_BUS_VAR = 5.0f;
		public const float DEFAULT_KI_DC_BUS_VAR = 5.0f;
		public const float DEFAULT_KP_AC_BUS_VAR = 2.5f;
		public const float DEFAULT_KI_AC_BUS_VAR = 10.0f;

		public const int NB_STATCOM_DATA = 5;
		public const int NB_STATCOM_SCADA_DATA = 32770;

		public const int NB_STATCOM_DATA_BYTES = NB_STATCOM_DATA * sizeof(int);
	}
}
