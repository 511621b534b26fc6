using System.Windows.Forms;
using RaltaLia.Settings;
using RaltaLia.Settings.Serialization;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Description résumée de BraviBexHomeEnergy.
    /// </summary>
    public class BraviBexHomeEnergy
    {
        #region Functions

        /// <summary>
        /// Home Energy functions
        /// </summary>
        public enum FunctionType
        {
            /// <summary>
            /// Stand-alone inverter
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeStandAloneInverter")]
            StandAloneInverter,
            /// <summary>
            /// Grid-tied inverter
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeGridTiedInverter")]
            GridTiedInverter,
            /// <summary>
            /// Solar Power Inverter (LF)
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSolarPowerInverterLF")]
            SolarPowerInverterLF,
            /// <summary>
            /// Solar & Wind Power Inverter (HF)
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSolarWindPowerInverterHF")]
            SolarWindPowerInverterHF,
        }

        #endregion

        #region Controls

        /// <summary>
        /// Q state
        /// </summary>
        public enum QState
        {
            /// <summary>
            /// Off
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateOff")]
            Off,
            /// <summary>
            /// On
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateOn")]
            On,
            /// <summary>
            /// PWM
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStatePWM")]
            PWM,
            /// <summary>
            /// 180
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QState180")]
            Modulation180,
            /// <summary>
            /// Six steps
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateSixSteps")]
            SixSteps,
        }

        /// <summary>
        /// Default active current control
        /// </summary>
        public const ActiveCurrentControlEnum DEFAULT_ACTIVE_CURRENT_CONTROL = ActiveCurrentControlEnum.Knob;

        /// <summary>
        /// Active current control
        /// </summary>
        public enum ActiveCurrentControlEnum
        {
            /// <summary>
            /// Knob input
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ActiveCurrentControlKnob")]
            Knob,
            /// <summary>
            /// AI1
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ActiveCurrentControlAI1")]
            AI1,
        }

        /// <summary>
        /// Default reactive current control
        /// </summary>
        public const ReactiveCurrentControlEnum DEFAULT_REACTIVE_CURRENT_CONTROL = ReactiveCurrentControlEnum.Knob;

        /// <summary>
        /// Reactive current control
        /// </summary>
        public enum ReactiveCurrentControlEnum
        {
            /// <summary>
            /// Knob input
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ReactiveCurrentControlKnob")]
            Knob,
            /// <summary>
            /// AI2
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ReactiveCurrentControlAI2")]
            AI2,
        }

        #endregion

        #region Pro versions

        #region Grid tied settings

        /// <summary>
        /// Modulation type
        /// </summary>
        public enum ModulationTypeEnum
        {
            /// <summary>
            /// Sinusoidal
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ModulationTypeSinusoidal")]
            Sinusoidal,
            /// <summary>
            /// Space vector
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ModulationTypeSpaceVector")]
            SpaceVector,
        }

        /// <summary>
        /// GT (Grid Tied) Kp
        /// </summary>
        public const float DEFAULT_GT_KP = 2;

        /// <summary>
        /// GT (Grid Tied) Ki
        /// </summary>
        public const float DEFAULT_GT_KI = 20;

        #endregion

        #region DC voltage controller

        /// <summary>
        /// DC voltage Kp
        /// </summary>
        public const float DEFAULT_DC_VOLTAGE_KP = 2;

        /// <summary>
        /// DC voltage Ki
        /// </summary>
        public const float DEFAULT_DC_VOLTAGE_KI = 20;

        #endregion

        #region MPPT settings

        /// <summary>
        /// MPPT tracker
        /// </summary>
        public enum MPPTrackerEnum
        {
            /// <summary>
            /// Solar Panel
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "MPPTSolarPanel")]
            MPPTSolarPanel,
            /// <summary>
            /// Wind Turbine
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "MPPTWindTurbine")]
            MPPTWindTurbine,
            /// <summary>
            /// Off
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "MPPTOff")]
            MPPTOff,
            /// <summary>
            /// On
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "MPPTOn")]
            MPPTOn,
        }

        /// <summary>
        /// Default Kp
        /// </summary>
        public const float DEFAULT_KP = 6;

        /// <summary>
        /// Default Ki
        /// </summary>
        public const float DEFAULT_KI = 250;

        #region MPPT OFF Control

        /// <summary>
        /// Default MPPT OFF control Kp
        /// </summary>
        public const float DEFAULT_KP_MPPT_OFF = 15;

        /// <summary>
        /// Default MPPT OFF control Ki
        /// </summary>
        public const float DEFAULT_KI_MPPT_OFF = 500;

        #endregion

        #endregion

        #endregion

        #region Constants

        /// <summary>
        /// Number of Home energy data
        /// </summary>
        public const int NB_HOME_ENERGY_DATA = 7;

        /// <summary>
        /// Number of bytes required for the Home Energy data
        /// </summary>
        public const int NB_HOME_ENERGY_DATA_BYTES = 20;

        #endregion
    }
}
