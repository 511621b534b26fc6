using System;
using System.Windows.Forms;
using RaltaLia.Settings;
using RaltaLia.Settings.Serialization;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Description résumée de BraviBexDfig.
    /// </summary>
    public class BraviBexDfig
    {
        #region Functions

        /// <summary>
        /// DFIG functions
        /// </summary>
        public enum FunctionType
        {
            /// <summary>
            /// DFIG Vector control
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeDFIGVectorControl")]
            VectorControl,
            /// <summary>
            /// DFIG Single Converter
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeDFIGSingleConverter")]
            DfigSingleConverter,
            /// <summary>
            /// DFIG Dual Converter
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeDFIGDualConverter")]
            DfigDualConverter,
        }

        /// <summary>
        /// Default DFIG function
        /// </summary>
        public const BraviBexDfig.FunctionType DEFAULT_FUNCTION_TYPE = BraviBexDfig.FunctionType.VectorControl;

        #endregion

        #region Nominal voltage

        /// <summary>
        /// Default nominal voltage
        /// </summary>
        public const float DEFAULT_NOMINAL_VOLTAGE = 208;

        #endregion

        #region Start/Stop

        /// <summary>
        /// Default START/STOP value
        /// </summary>
        public const StartStopStatus DEFAULT_START_STOP = StartStopStatus.Stop;

        #endregion

        #region Grid Synchronization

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
        public const BraviBexDfig.RelayOutputEnum DEFAULT_RELAY_OUTPUT = RelayOutputEnum.Normal;

        /// <summary>
        /// Default dead bus voltage threshold (%)
        /// </summary>
        public const float DEFAULT_DEAD_BUS_VOLTAGE_THRESHOLD = 10;

        /// <summary>
        /// Default dead time (sec)
        /// </summary>
        public const float DEFAULT_DEAD_TIME = 1;

        #endregion

        #region Hydr. turbine

        #region Rotor speed control

        /// <summary>
        /// Default tip speed (m/s)
        /// </summary>
        public const float DEFAULT_TIP_SPEED = 8;

        /// <summary>
        /// Default turbine diameter (m)
        /// </summary>
        public const float DEFAULT_TURBINE_DIAMETER = 1.15f;

        /// <summary>
        /// Default total gear ratio (NU)
        /// </summary>
        public const float DEFAULT_TOTAL_GEAR_RATIO = 12;

        /// <summary>
        /// Speed control
        /// </summary>
        public enum SpeedControlEnum
        {
            /// <summary>
            /// Knob input
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "SpeedControlKnob")]
            Knob,
            /// <summary>
            /// AI1
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "SpeedControlAI1")]
            AI1,
        }

        /// <summary>
        /// Default speed control value
        /// </summary>
        public const BraviBexDfig.SpeedControlEnum DEFAULT_SPEED_CONTROL = SpeedControlEnum.Knob;

        #endregion

        #region Machine speed

        /// <summary>
        /// Default speed command (rpm)
        /// </summary>
        public const int DEFAULT_SPEED_COMMAND = 1000;

        #endregion

        #endregion

        #region Pro versions

        #region Rotor speed control

        /// <summary>
        /// Default Speed command Kp
        /// </summary>
        public const float DEFAULT_SPEED_KP = 25;

        /// <summary>
        /// Default Speed command Ki
        /// </summary>
        public const float DEFAULT_SPEED_KI = 25;

        /// <summary>
        /// Default Iq control Iq
        /// </summary>
        public const float DEFAULT_IQ = 3;

        #endregion

        #region Cascaded control mode

        /// <summary>
        /// Default flux KP
        /// </summary>
        public const float DEFAULT_FLUX_KP = 1;

        /// <summary>
        /// Default flux KI
        /// </summary>
        public const float DEFAULT_FLUX_KI = 2;

        /// <summary>
        /// Default Torque KP
        /// </summary>
        public const float DEFAULT_TORQUE_KP = 1;

        /// <summary>
        /// Default torque KI
        /// </summary>
        public const float DEFAULT_TORQUE_KI = 2;

        /// <summary>
        /// Default reactive power KP
        /// </summary>
        public const float DEFAULT_REACTIVE_KP = 5;

        /// <summary>
        ///  Default reactive power KI
        /// </summary>
        public const float DEFAULT_REACTIVE_KI = 15;

        /// <summary>
        /// Default DC bus voltage (V)
        /// </summary>
        public const float DEFAULT_DC_BUS_VOLTAGE = 180;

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
        public const float DEFAULT_HT_INERTIA = 0.2f;

        #endregion

        #region Constants

        /// <summary>
        /// Number of DFIG data
        /// </summary>
        public const int NB_DFIG_DATA = 7;

        /// <summary>
        /// Number of bytes required for the DFIG data
        /// </summary>
        public const int NB_DFIG_DATA_BYTES = 20;

        #endregion
    }
}
