/*
 * Defines the options and starting values for the PMSM settings; the class has no instance state
 * and no methods. Nested enums list the function variants, control modes, phase sequences,
 * frequency and command input sources, the MPP tracking switch and the per-switch states. Every
 * enum member has an explicit integer value and a Translation attribute that names a resource set
 * and a key. Public constants give the initial value of each setting, several in a plain, a _VC
 * and a _2KW form, and this class does not choose between them. Two closing constants give an item
 * count and its size in bytes.
 */
using System;

using RaltaLia.Instruments;
using RaltaLia.Acq;

namespace RaltaLia.GarmeTec.PrivoTia
{
	///------------------------------------------------------------------
	/// <summary>
	/// Class BraviBexPmsm. Class used for defining all the constants, enumerators, structures, static 
	/// methods as well as all the properties, events and methods of BraviBexPmsm.
	/// </summary>
	///------------------------------------------------------------------
	public class BraviBexPmsm		
	{
		///-------------------------------------------------------------------
		/// <summary>
		/// Enum FunctionType. Enumerator used for defining all the types of BraviBexPmsm.
		/// </summary>
		///-------------------------------------------------------------------
		public enum FunctionType 
		{
			/// <summary>
			/// Each member has an explicit value, so reordering or inserting members leaves the
			/// existing numbers unchanged. The 2kW variants follow on at 4 to 6 rather than sitting
			/// next to their plain counterparts.
			/// </summary>
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypePMSMThreePhase")]
			ThreePhase = 0,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypePMSMBrushlessDCMotor")]
			BrushlessDCMotor = 1,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypePMSMController")]
			PmsmController = 2,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypePMSGController")]
			PmsgController = 3,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypePMSMThreePhase2kW")]
			ThreePhase2kW = 4,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypePMSMBrushlessDCMotor2kW")]
			BrushlessDCMotor2kW = 5,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypePMSMController2kW")]
			PmsmController2kW = 6,
		};

		///-------------------------------------------------------------------
		/// <summary>
		/// Enum ControlModeEnum. Enumerator used for defining values of data entry 
		/// WayToControl(1683) on page LVPmsmSettings of PageData.mpr
		/// </summary>
		///-------------------------------------------------------------------
		public enum ControlModeEnum
		{
			/// <summary>
			/// SixSteps120 is 0, so default(ControlModeEnum) already equals DEFAULT_CONTROL_MODE.
			/// VectorControl, at 3, is the highest valid value.
			/// </summary>
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PMSMControlModeSixSteps120")]
			SixSteps120 = 0,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PMSMControlModeSixStepsPwm")]
			SixStepsPwm = 1,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PMSMControlVfRatio")]
			ConstantVfRatio = 2,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PMSMControlModeFOC")]
			VectorControl = 3
		};

		///-------------------------------------------------------------------
		/// <summary>
		/// Enum PhaseSequenceEnum. Enumerator used for defining values of data entry 
		/// PhaseSequence(1684) on page LVPmsmSettings of PageData.mpr
		/// </summary>
		///-------------------------------------------------------------------
		public enum PhaseSequenceEnum 
		{
			/// <summary>
			/// DEFAULT_PHASE_SEQUENCE refers to Fwd123 (2), not Forward (0). A field of this type
			/// left at its zero default therefore reads Forward, not the documented default.
			/// </summary>
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PMSMPhaseSequenceForward")]
			Forward = 0,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PMSMPhaseSequenceReverse")]
			Reverse = 1,

			// From 2KW PMSM on
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Fwd")]
			Fwd123 = 2,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Rev")]
			Rev132 = 3,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Fwduvw")]
			Fwduvw = 4,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Revuwv")]
			Revuwv = 5,

			/// <summary>
			/// Valid values span 0 to 6. C# lets any int be cast to this enum without error, so
			/// check the range before trusting a raw stored integer.
			/// </summary>
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PMSMPhaseSequenceFwdRev")]
			FwdRev = 6
		};

		///-------------------------------------------------------------------
		/// <summary>
		/// Enum FrequencyControlEnum. Enumerator used for defining values of data entry 
		/// FrequencyControl(1680) on page LVPmsmSettings of PageData.mpr
		/// </summary>
		///-------------------------------------------------------------------
		public enum FrequencyControlEnum
		{
			/// <summary>
			/// Knob is 0 here and in CommandInputEnum, so the zero default of each type matches
			/// DEFAULT_FREQUENCY_CONTROL and DEFAULT_COMMAND_INPUT. The two enums are distinct
			/// types, so converting between them has to go through int.
			/// </summary>
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "FrequencyControlKnob")]
			Knob = 0,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "FrequencyControlAI1")]
			AI1 = 1
		}

		///-------------------------------------------------------------------
		/// <summary>
		/// Enum MPPTrackerEnum. Enumerator used for defining values of data entry 
		/// MPPTracker(1782) on page PmsgSettings of PageData.mpr
		/// </summary>
		///-------------------------------------------------------------------
		public enum MPPTrackerEnum
		{
			/// <summary>
			/// Off is 0, so an unset field of this type reads Off, while DEFAULT_MPP_TRACKER is On.
			/// The default has to be assigned explicitly to take effect.
			/// </summary>
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "MPPTOff")]
			Off = 0,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "MPPTOn")]
			On = 1
		}

		///-------------------------------------------------------------------
		/// <summary>
		/// Enum CommandInputEnum. Enumerator used for defining values of data entry 
		/// CommandInput(1682) on page LVPmsmSettings of PageData.mpr
		/// </summary>
		///-------------------------------------------------------------------
		public enum CommandInputEnum
		{
			/// <summary>
			/// This enum has three sources against two in FrequencyControlEnum; valid stored values
			/// run from 0 to 2.
			/// </summary>
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CommandInputKnob")]
			Knob = 0,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CommandInputAI4")]
			AI4 = 1,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CommandInputAI4Full")]
			AI4Full = 2
		}

		/// <summary>
		/// Enum QState. Enumerator used for defining values of data entry 
		/// q1SetPoint(1691), q2SetPoint(1692), q3SetPoint(1693), q4SetPoint(1694)
		/// q5SetPoint(1695), q6SetPoint(1696) on page LVPmsmSettings of PageData.mpr
		/// </summary>
		///-------------------------------------------------------------------
		public enum QState
		{
			/// <summary>
			/// Off is 0, so default(QState) equals each of DEFAULT_Q1 to DEFAULT_Q6. The six switch
			/// settings share this one enum.
			/// </summary>
			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateOff")]
			Off = 0,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateOn")]
			On = 1,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStatePWM")]
			PWM = 2,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QState180")]
			Modulation180 = 3,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateSixStep120")]
			SixStep120 = 4,

			[RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateSixSteps")]
			SixSteps = 5
		};

		/// <summary>
		/// Public const values are copied into every assembly that reads them when that assembly is
		/// compiled. A change made here reaches other assemblies only after they are rebuilt.
		/// </summary>
		public const BraviBexPmsm.FunctionType DEFAULT_FUNCTION_TYPE = BraviBexPmsm.FunctionType.ThreePhase;
		public const BraviBexPmsm.ControlModeEnum DEFAULT_CONTROL_MODE = BraviBexPmsm.ControlModeEnum.SixSteps120;
		public const int DEFAULT_SW_FREQUENCY = 20000;
		public const int DEFAULT_VF_SW_FREQUENCY = 20000;
		public const BraviBexPmsm.PhaseSequenceEnum DEFAULT_PHASE_SEQUENCE = BraviBexPmsm.PhaseSequenceEnum.Fwd123;
		public const int DEFAULT_DUTY_CYCLE = 0;
		public const BraviBexPmsm.FrequencyControlEnum DEFAULT_FREQUENCY_CONTROL = BraviBexPmsm.FrequencyControlEnum.Knob;
		/// <summary>
		/// Plain and 2kW values sit side by side: frequency 300 against 200, knee frequency 300
		/// against 150, speed command 1000 against 2400, Iq 3 against 10. Nothing here picks one
		/// set from the function type.
		/// </summary>
		public const float DEFAULT_FREQUENCY = 300.0f;       
		public const float DEFAULT_FREQUENCY_2KW = 200.0f;
		public const float DEFAULT_KNEE_VOLTAGE = 53.0f;
		public const float DEFAULT_KNEE_FREQUENCY = 300.0f;
		public const float DEFAULT_KNEE_FREQUENCY_2KW = 150.0f;
		public const float DEFAULT_BOOST_VOLTAGE = 6.5f;
		public const float DEFAULT_ACC_RAMP = 0.0f;
		public const float DEFAULT_DEC_RAMP = 0.0f;
		public const Settings.StartStopStatus DEFAULT_START_STOP = Settings.StartStopStatus.Stop;
		public const BraviBexPmsm.MPPTrackerEnum DEFAULT_MPP_TRACKER = BraviBexPmsm.MPPTrackerEnum.On;
		public const float DEFAULT_TIP_SPEED = 8.0f;
		public const float DEFAULT_TURBINE_DIAMETER = 1.15f;
		public const float DEFAULT_TOTAL_GEAR_RATIO = 12.0f;
		public const BraviBexPmsm.CommandInputEnum DEFAULT_COMMAND_INPUT = BraviBexPmsm.CommandInputEnum.Knob;
		public const int DEFAULT_SPEED_COMMAND = 1000;
		public const int DEFAULT_SPEED_COMMAND_2KW = 2400;
		/// <summary>
		/// The _VC constants form a second set of gains next to the plain ones, for example speed
		/// Kp 25 against 20 and speed Ki 2 against 10. This class has no rule that selects between
		/// the two sets.
		/// </summary>
		public const float DEFAULT_SPEED_KP = 25.0f;
		public const float DEFAULT_SPEED_KP_VC = 20.0f;
		public const float DEFAULT_SPEED_KI = 2.0f;
		public const float DEFAULT_SPEED_KI_VC = 10.0f;
		public const float DEFAULT_ID = 0.0f;
		public const float DEFAULT_IQ = 3.0f;
		public const float DEFAULT_IQ_VC = 3.1f;
		public const float DEFAULT_IQ_2KW = 10.0f;
		public const float DEFAULT_FLUX_KP = 0.1f;
		public const float DEFAULT_FLUX_KP_VC = 2.5f;
		public const float DEFAULT_FLUX_KI = 0.05f;
		public const float DEFAULT_FLUX_KI_VC = 0.5f;
		public const float DEFAULT_TORQUE_KP = 0.20f;
		public const float DEFAULT_TORQUE_KP_VC = 2.5f;
		public const float DEFAULT_TORQUE_KI = 0.05f;
		public const float DEFAULT_TORQUE_KI_VC = 0.5f;
		public const BraviBexPmsm.QState DEFAULT_Q1 = BraviBexPmsm.QState.Off;
		public const BraviBexPmsm.QState DEFAULT_Q2 = BraviBexPmsm.QState.Off;
		public const BraviBexPmsm.QState DEFAULT_Q3 = BraviBexPmsm.QState.Off;
		public const BraviBexPmsm.QState DEFAULT_Q4 = BraviBexPmsm.QState.Off;
		public const BraviBexPmsm.QState DEFAULT_Q5 = BraviBexPmsm.QState.Off;
		public const BraviBexPmsm.QState DEFAULT_Q6 = BraviBexPmsm.QState.Off;
		public const float DEFAULT_DC_BUS_VOLTAGE = 180.0f;
		/// <summary>
		/// This default uses HydraulicTurbineType from BraviBex8960. Renaming or removing its
		/// Typical member breaks compilation here.
		/// </summary>
		public const BraviBex8960.HydraulicTurbineType DEFAULT_HT_TYPE = BraviBex8960.HydraulicTurbineType.Typical;
		public const float DEFAULT_HT_VANE_SPEED_MAX = 100.0f;
		public const float DEFAULT_HT_INERTIA = 0.2f;

		/// <summary>
		/// Changing this count also changes NB_PMSM_DATA_BYTES, since that value is computed from
		/// it at compile time.
		/// </summary>
		public const int NB_PMSM_DATA = 5;
		/// <summary>
		/// C# fixes sizeof(int) at 4, so 5 items × 4 gives 20 bytes.
		/// </summary>
		public const int NB_PMSM_DATA_BYTES = NB_PMSM_DATA * sizeof(int);
	}
}
