using System.Windows.Forms;
using RaltaLia.Settings;
using RaltaLia.Settings.Serialization;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Description résumée de BraviBexGeneratorCtrl.
    /// </summary>
    public class BraviBexGeneratorCtrl
    {
        #region Functions

        /// <summary>
        /// Generator controller  functions
        /// </summary>
        public enum FunctionType
        {
            /// <summary>
            /// Dead Bus
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeGeneratorDeadBus")]
            DeadBus,
            /// <summary>
            /// Infinite Bus
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeGeneratorInfiniteBus")]
            InfiniteBus,
            /// <summary>
            /// Infinite Bus bal.
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeGeneratorInfiniteBusBal")]
            InfiniteBusBal,
            /// <summary>
            /// Generator paralleling
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeGeneratorGenParalleling")]
            GenParalleling,
            /// <summary>
            /// Microgrid
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeGeneratorMicrogrid")]
            Microgrid,
        }

        #endregion

        #region Generator settings

        /// <summary>
        /// Default nominal voltage
        /// </summary>
        public const float DEFAULT_NOMINAL_VOLTAGE = 208;

        /// <summary>
        /// Default Live bus voltage threshold (%)
        /// </summary>
        public const float DEFAULT_LIVE_BUS_VOLTAGE_THRESHOLD = 90;

        /// <summary>
        /// Default Voltage difference (%)
        /// </summary>
        public const float DEFAULT_VOLTAGE_DIFFERENCE = 5;

        /// <summary>
        /// Default Frequency difference (Hz)
        /// </summary>
        public const float DEFAULT_FREQUENCY_DIFFERENCE = 0.2f;

        /// <summary>
        /// Default Phase difference (Deg)
        /// </summary>
        public const float DEFAULT_PHASE_DIFFERENCE = 20;

        /// <summary>
        /// Default Breaker operate time (sec)
        /// </summary>
        public const float DEFAULT_CB_OPERATE_TIME = 0.05f;

        /// <summary>
        /// Relay outout
        /// </summary>
        public enum RelayOutputEnum
        {
            /// <summary>
            /// Normal
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RelayOutputNormal")]
            Normal,
            /// <summary>
            /// Automatic
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RelayOutputAutomatic")]
            Automatic,
            /// <summary>
            /// High
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RelayOutputHigh")]
            High,
            /// <summary>
            /// Low
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RelayOutputLow")]
            Low,
        }

        /// <summary>
        /// Default relay output value
        /// </summary>
        public const BraviBexGeneratorCtrl.RelayOutputEnum DEFAULT_RELAY_OUTPUT = RelayOutputEnum.Normal;

        /// <summary>
        /// Default dead bus voltage threshold (%)
        /// </summary>
        public const float DEFAULT_DEAD_BUS_VOLTAGE_THRESHOLD = 10;

        /// <summary>
        /// Default dead time (sec)
        /// </summary>
        public const float DEFAULT_DEAD_TIME = 1;

        /// <summary>
        /// Default voltage command (V)
        /// </summary>
        public const float DEFAULT_GENERATOR_VOLTAGE_COMMAND = 208;

        /// <summary>
        /// Default voltage droop (%)
        /// </summary>
        public const float DEFAULT_VOLTAGE_DROOP = 5;

        /// <summary>
        /// Default voltage ramp (V/s)
        /// </summary>
        public const float DEFAULT_VOLTAGE_RAMP = 200;

        /// <summary>
        /// Control mode
        /// </summary>
        public enum ControlModeEnum
        {
            /// <summary>
            /// Manual
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlModeManual")]
            Manual,
            /// <summary>
            /// Automatic
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlModeAutomatic")]
            Automatic,
        }

        /// <summary>
        /// Default control mode
        /// </summary>
        public const BraviBexGeneratorCtrl.ControlModeEnum DEFAULT_CONTROL_MODE = ControlModeEnum.Automatic;

        /// <summary>
        /// Default firing angle (Deg)
        /// </summary>
        public const float DEFAULT_FIRING_ANGLE = 120;

        /// <summary>
        /// Default min. firing angle limit (Deg)
        /// </summary>
        public const float DEFAULT_MIN_FIRING_ANGLE_LIMIT = 40;

        /// <summary>
        /// Default max. firing angle limit (Deg)
        /// </summary>
        public const float DEFAULT_MAX_FIRING_ANGLE_LIMIT = 120;

        #endregion

        #region Pro versions

        #region Generator voltage

        /// <summary>
        /// Default voltage Kp
        /// </summary>
        public const float DEFAULT_VOLTAGE_KP = 5;

        /// <summary>
        /// Default voltage Ki
        /// </summary>
        public const float DEFAULT_VOLTAGE_KI = 20;

        #region Nominal voltage 208 V

        /// <summary>
        /// Default 208V voltage Kp
        /// </summary>
        public const float DEFAULT_VOLTAGE_220_KP = 2;

        /// <summary>
        /// Default 208V voltage Ki
        /// </summary>
        public const float DEFAULT_VOLTAGE_220_KI = 10;

        #endregion

        #region Nominal voltage 240 V

        /// <summary>
        /// Default 240V voltage Kp
        /// </summary>
        public const float DEFAULT_VOLTAGE_240_KP = 1.25f;

        /// <summary>
        /// Default 240V voltage Ki
        /// </summary>
        public const float DEFAULT_VOLTAGE_240_KI = 5;

        #endregion

        #endregion

        #endregion

        #region Governor

        /// <summary>
        /// Governor control mode
        /// </summary>
        public enum GovControlModeEnum
        {
            /// <summary>
            /// Hydraulic
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "GovControlModeHyd")]
            Hydraulic,
            /// <summary>
            /// Engine
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "GovControlModeEngine")]
            Engine,
        }

        /// <summary>
        /// Default governor control mode
        /// </summary>
        public const BraviBexGeneratorCtrl.GovControlModeEnum DEFAULT_GOV_CONTROL_MODE = GovControlModeEnum.Engine;

        /// <summary>
        /// Default speed command (rpm)
        /// </summary>
        public const float DEFAULT_SPEED_COMMAND = 1800;

        /// <summary>
        /// Default Speed command hydraulic mode min. (rpm)
        /// </summary>
        public const float DEFAULT_SPEED_COMMAND_HYD_MIN = 0;

        /// <summary>
        /// Default Speed command engine mode min. (rpm)
        /// </summary>
        public const float DEFAULT_SPEED_COMMAND_ENG_MIN = 700;

        /// <summary>
        /// Default Speed command max. (rpm)
        /// </summary>
        public const float DEFAULT_SPEED_COMMAND_MAX = 2000;

        /// <summary>
        /// Default speed droop (%)
        /// </summary>
        public const float DEFAULT_SPEED_DROOP = 5;

        /// <summary>
        /// DC motor acceleration (rpm/s)
        /// </summary>
        public const float DEFAULT_ACCELERATION = 30;

        #region Hydraulic governor

        /// <summary>
        /// Default hydraulic KP
        /// </summary>
        public const float DEFAULT_HYD_KP = 20;

        /// <summary>
        /// Default hydraulic KI
        /// </summary>
        public const float DEFAULT_HYD_KI = 0;

        /// <summary>
        /// Default hydraulic KD
        /// </summary>
        public const float DEFAULT_HYD_KD = 40;

        #endregion

        #region Engine governor

        /// <summary>
        /// Default engine KP
        /// </summary>
        public const float DEFAULT_ENG_KP = 15;

        /// <summary>
        /// Default engine KI
        /// </summary>
        public const float DEFAULT_ENG_KI = 5;

        /// <summary>
        /// Default engine KD
        /// </summary>
        public const float DEFAULT_ENG_KD = 7;

        #endregion

        #endregion

        #region Hydralic turbine

        /// <summary>
        /// Default hydraulic turbine type
        /// </summary>
        public const BraviBex8960.HydraulicTurbineType DEFAULT_HT_TYPE = BraviBex8960.HydraulicTurbineType.Typical;

        /// <summary>
        /// Default vane maximum speed (deg/s)
        /// </summary>
        public const float DEFAULT_HT_VANE_SPEED_MAX = 100;

        /// <summary>
        /// Default water column inertia time constant (s)
        /// </summary>
        public const float DEFAULT_HT_INERTIA = 0.3f;

        #endregion

        #region Constants

        /// <summary>
        /// NB of Generator controller data
        /// </summary>
        public const int NB_GENERATOR_CTRL_DATA = 12;

        /// <summary>
        /// NB of Generator controller SCADA data
        /// </summary>
        public const int NB_GENERATOR_CTRL_SCADA_DATA = 0x8002;

        /// <summary>
        /// Number of bytes required for the generator controller data
        /// </summary>
        public const int NB_GENERATOR_CTRL_DATA_BYTES = 20;

        #endregion
    }
}
