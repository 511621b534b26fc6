#region Usings

using System;
using System.Windows.Forms;
using RaltaLia.Instruments;
using RaltaLia.Settings;

#endregion Usings

namespace RaltaLia.GarmeTec.PrivoTia
{
	/// <summary>
	/// Chopper ems
	/// </summary>
	public class BraviBexChopper
    {

        #region DEFAULT VALUES

		/// <summary>
		/// Chopper type
		/// </summary>
		public const BraviBexChopper.FunctionType DEFAULT_CHOPPER_TYPE = BraviBexChopper.FunctionType.BuckBoostChopper;

		/// <summary>
		/// DC Bus
		/// </summary>
		public const BraviBexChopper.DCBusEnum DEFAULT_DC_BUS = BraviBexChopper.DCBusEnum.Unipolar;
		/// <summary>
		/// Switching frequency
		/// </summary>
		public const Int32 DEFAULT_SW = 1000;
		/// <summary>
		/// Switching frequency feedback
		/// </summary>
		public const Int32 DEFAULT_SW_FEEDBACK = 20000;
        /// <summary>
        /// Switching frequency drive
        /// </summary>
        public const Int32 DEFAULT_SW_DRIVE = 20000;
        /// <summary>
        /// Frequency control
        /// </summary>
        public const BraviBexChopper.FrequencyControlEnum DEFAULT_FREQUENCY_CONTROL = BraviBexChopper.FrequencyControlEnum.Knob;
		/// <summary>
		/// Reference input
		/// </summary>
		public const BraviBexChopper.ReferenceInputEnum DEFAULT_REFERENCE_INPUT = BraviBexChopper.ReferenceInputEnum.Knob0_100;
        /// <summary>
        /// Rotation
        /// </summary>
        public const BraviBexChopper.RotationEnum DEFAULT_ROTATION = BraviBexChopper.RotationEnum.Fwd;
		/// <summary>
		/// Current command (A)
		/// </summary>
		public const float DEFAULT_CURRENT_CMD = 0;

		/// <summary>
		/// Chopper reference
		/// </summary>
		public const Int32 DEFAULT_REFERENCE = 100;
        /// <summary>
        /// Speed command
        /// </summary>
        public const Int32 DEFAULT_SPEED_COMMAND = 0;


        /// <summary>
        /// Pulley ratio
        /// </summary>
        public const BraviBexChopper.PulleyRatio DEFAULT_PULLEY_RATIO = BraviBexChopper.PulleyRatio._24_12;

		/// <summary>
		/// Frequency (Hz)
		/// </summary>
		public const float DEFAULT_FREQUENCY = 60f;

		/// <summary>
		/// Duty Cycle
		/// </summary>
		public const Int32 DEFAULT_DUTY_CYCLE = 0;

		/// <summary>
		/// Voltage control
		/// </summary>
		public const BraviBexChopper.VoltageControlEnum DEFAULT_VOLTAGE_CONTROL = BraviBexChopper.VoltageControlEnum.Knob;

		/// <summary>
		/// Voltage (V)
		/// </summary>
		public const Int32 DEFAULT_VOLTAGE = 100;

		/// <summary>
		/// Knee voltage (V)
		/// </summary>
		public const Int32 DEFAULT_KNEE_VOLTAGE = 100;

		/// <summary>
		/// Knee voltage (Hz) for 60 Hz frequency
		/// </summary>
		public const float DEFAULT_KNEE_FREQUENCY_60 = 60f;

		/// <summary>
		/// Knee voltage (Hz) for 50 Hz frequency
		/// </summary>
		public const float DEFAULT_KNEE_FREQUENCY_50 = 50f;

		/// <summary>
		/// Modulation type
		/// </summary>
		public const BraviBexChopper.ModulationTypeEnum DEFAULT_MODULATION_TYPE = BraviBexChopper.ModulationTypeEnum.Sinusoidal;

		/// <summary>
		/// Kp
		/// </summary>
		public const Single DEFAULT_KP = 2;

		/// <summary>
		/// Ki
		/// </summary>
		public const Single DEFAULT_KI = 100;

		/// <summary>
		/// DEFAULT WCC Motor drive Kp
		/// </summary>
		public const Single DEFAULT_WCC_DRIVE_KP = 30;

		/// <summary>
		/// DEFAULT WCC Motor drive Ki
		/// </summary>
		public const Single DEFAULT_WCC_DRIVE_KI = 1250;

		/// <summary>
		/// Feedback Kp
		/// </summary>
		public const Single DEFAULT_DRIVE_KP = 30;

		/// <summary>
		/// Feedback Ki
		/// </summary>
		public const Single DEFAULT_DRIVE_KI = 1250;

        /// <summary>
        /// Current Control Kp
        /// </summary>
        public const Single DEFAULT_CURRENT_KP = 15;

        /// <summary>
        /// Current Control Ki
        /// </summary>
        public const Single DEFAULT_CURRENT_KI = 1250;

        /// <summary>
        /// Feedback range
        /// </summary>
        public const BraviBexChopper.FeedbackRange DEFAULT_FEEDBACK_RANGE = BraviBexChopper.FeedbackRange.Range40;

		/// <summary>
		/// Cut off frequency
		/// </summary>
		public const Int32 DEFAULT_CUTOFF_FREQ = 1000;
        /// <summary>
        /// Cut off frequency for drive
        /// </summary>
        public const Int32 DEFAULT_CUTOFF_FREQ_DRIVE = 750;

		/// <summary>
		/// Current limit low
		/// </summary>
		public const Single DEFAULT_CURRENT_LIMIT_LOW = 2;

		/// <summary>
		/// Current limit high
		/// </summary>
		public const Single DEFAULT_CURRENT_LIMIT_HIGH = 5;

        /// <summary>
        /// Number of chopper dta
        /// </summary>
        public const int NB_CHOPPER_DATA = 5;

        /// <summary>
        /// Number of chopper control scada data
        /// </summary>
        public const int NB_CHOPPER_CTRL_SCADA_DATA = 32770;

        /// <summary>
        /// Number of chopper control bytes sent to speed plugin
        /// </summary>
        public const int NB_CHOPPER_DATA_BYTES = 20;

        #endregion DEFAULT VALUES

		#region Enumerations

		/// <summary>
		/// DC Bus enumerations
		/// </summary>
		public enum DCBusEnum
        {
			/// <summary>
			/// Unipolar
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "DCBusUnipolar")]
			Unipolar,
            /// <summary>
			/// Bipolar
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "DCBusBipolar")]
			Bipolar
        }

		/// <summary>
		/// DutyCycleInput
		/// </summary>
		public enum DutyCycleInputEnum
        {
            /// <summary>
            /// Knob
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "DutyCycleInputKnob")]
			Knob0_100,
            /// <summary>
			/// AI1
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "DutyCycleInputAI1")]
            AI1
		}
        
        /// <summary>
        /// Feedback
        /// </summary>
        public enum FeedbackEnum
        {
            /// <summary>
            /// E4
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "FeedbackE4")]
            E4,
            /// <summary>
            /// I4
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "FeedbackI4")]
			I4,
			/// <summary>
			/// Speed
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "FeedbackSpeed")]
			Speed,
			/// <summary>
			/// Toruqe sensor
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "FeedbackAI2")]
			AI2,
            /// <summary>
            /// E4I4
            /// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "FeedbackE4I4")]
			E4I4
        }

		/// <summary>
		/// Feedback range
		/// </summary>
		public enum FeedbackRange
        {
            /// <summary>
            /// Range4
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Range4")]
            Range4,
			/// <summary>
			/// Range40
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Range40")]
			Range40
        }

		/// <summary>
		/// Frequency control
		/// </summary>
		public enum FrequencyControlEnum
        {
            /// <summary>
            /// Knob
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RefInputKnob")]
            Knob,
            /// <summary>
			/// AI1
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RefInputAI1")]
            AI1
        }

		/// <summary>
		/// Type of chopper enumerations
		/// </summary>
		public enum FunctionType
        {
			/// <summary>
			/// Buck chopper high
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeBuckChopperHigh")]
			BuckChopperHigh,
			/// <summary>
			/// Buck chopper low
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeBuckChopperLow")]
			BuckChopperLow,
			/// <summary>
			/// Buck/boost chopper
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeBuckBoostChopper")]
			BuckBoostChopper,
            /// <summary>
            /// Boost chopper
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeBoostChopper")]
            BoostChopper,
            /// <summary>
            /// Four quadrant chopper
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeFourQuadChopper")]
            FourQuadChopper,
            /// <summary>
            /// Feedback buck chopper
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeFeedbackBuckChopper")]
			FeedbackBuckChopper,
			/// <summary>
			/// Feedback boost chopper
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeFeedbackBoostChopper")]
			FeedbackBoostChopper,
			/// <summary>
			/// Single phase 180
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSinglePhase180")]
			SinglePhase180,
			/// <summary>
			/// Single phase PWM
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSinglePhasePWM")]
			SinglePhasePWM,
			/// <summary>
			/// Three phase 180
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeThreePhase180")]
            ThreePhase180,
            /// <summary>
            /// Three Phase PWM
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeThreePhasePWM")]
            ThreePhasePWM,
            /// <summary>
            /// Three Phase Vf
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeThreePhaseVf")]
            ThreePhaseVf,
			/// <summary>
			/// Insulated DC to DC converter
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeInsulatedDCToDCConverter")]
			InsulatedDCToDCConverter,
			/// <summary>
			/// DC Motor drive wihtout chopper current control
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeDCMotorDriveWithoutCC")]
			DCMotorDriveWithoutCC = 26,
			/// <summary>
			/// DC motor drive
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeDCMotorDrive")]
			DCMotorDrive = 27,
		}

		/// <summary>
		/// Modulation type
		/// </summary>
		public enum ModulationTypeEnum
        {
			/// <summary>
			/// Sinusoidal
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ModulationTypeSinusoidal")]
			Sinusoidal,
			/// <summary>
			/// Space vector
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ModulationTypeSpaceVector")]
			SpaceVector
		}

        /// <summary>
        /// Pulley ratio
        /// </summary>
        public enum PulleyRatio
        {
            /// <summary>
            /// 24:12
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PulleyRatio2412")]
            _24_12,
            /// <summary>
            /// 24:24
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PulleyRatio2424")]
            _24_24
        }


		/// <summary>
		/// QX States
		/// </summary>
		public enum QState
        {
			/// <summary>
			/// Off
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateOff")]
			Off,
			/// <summary>
			/// On
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateOn")]
			On,
			/// <summary>
			/// PWM
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStatePWM")]
			PWM,
			/// <summary>
			/// 180 modulation
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QState180")]
			Modulation180,
			/// <summary>
			/// Six steps
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateSixSteps")]
			SixSteps
		}

		/// <summary>
		/// Reference input
		/// </summary>
		public enum ReferenceInputEnum
        {
            /// <summary>
            /// Knob
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RefInputKnob")]
            Knob0_100,
            /// <summary>
			/// AI1
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RefInputAI1")]
            AI1,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RefInputFullAI1")]
            AI1Full,
        }

		/// <summary>
		/// Rotation
		/// </summary>
		public enum RotationEnum
        {
            /// <summary>
            /// Fwd
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Fwd")]
            Fwd,
            /// <summary>
			/// Rev
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Rev")]
            Rev,
            /// <summary>
			/// FwdRev
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "FwdRev")]
            FwdRev
        }

		/// <summary>
		/// Voltage control
		/// </summary>
		public enum VoltageControlEnum
        {
            /// <summary>
            /// Knob
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RefInputKnob")]
            Knob,
            /// <summary>
			/// AI2
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RefInputAI2")]
            AI2
        }

		#endregion Enumerations
	}

	/// <summary>
	/// Inverter EMS functionality
	/// </summary>
	public class BraviBexFunctionality
	{
		public int memberIndex;
		public string ExtractSerialNumber()
        {
            return serialNumber.ToUpper();
        }

		/// <summary>
		/// serialNumber
		/// </summary>
		public string serialNumber = String.Empty;

		/// <summary>
		/// Key table
		/// </summary>
		public uint[] keys = new uint[32];

        /// <summary>
        /// Functionality table
        /// </summary>
        public int[] functionality = new int[32];

		/// <summary>
		/// AllowReconnection
		/// </summary>
		public bool AllowReconnection = true;
	}
}
