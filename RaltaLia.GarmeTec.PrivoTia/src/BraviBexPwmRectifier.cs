/*
 * Holds the fixed settings for a PWM rectifier setup as translated option enums for array
 * configuration, control type and function type. It also gives default values for the power,
 * current, voltage and DC bus control loops and the size of the command data block. Nothing here
 * runs: other code reads these constants and enums, and the Translation attribute on each enum
 * member names the resource string key used to show it.
 */
using System.Resources;
using Translation = RaltaLia.Settings.TranslationAttribute;


namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Only static members, constants and nested enums, so an instance carries no state.
    /// </summary>
    public class BraviBexPwmRectifier
    {
        // Values
        public enum ArrayConfigurationEnum
        {
            /// <summary>
            /// Panel8806 is the only member, so its value is 0 and it is also
            /// DEFAULT_ARRAY_CONFIGURATION.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ArrayPanel8806")] Panel8806,
        };

        public enum ControlTypeEnum
        {
            /// <summary>
            /// Implicit values: Feeding is 0 and Forming is 1, and DEFAULT_CONTROL_TYPE picks
            /// Feeding.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "GridFeeding")] Feeding,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "GridForming")] Forming,
        }

        public const float DEFAULT_REACTIVE_POWER_COMMAND = 0;
        public const float DEFAULT_KP_ACTIVE = 0.3F;
        public const float DEFAULT_KI_ACTIVE = 4;
        public const float DEFAULT_KP_REACTIVE = 0.3F;
        public const float DEFAULT_KI_REACTIVE = 4;
        public const float DEFAULT_IDKP = 1;
        public const float DEFAULT_IDKI = 15;
        public const float DEFAULT_IQKP = 1;
        public const float DEFAULT_IQKI = 15;
        public const float DEFAULT_DC_BUS_VOLTAGE = 180;
        public const float DEFAULT_KP_CONTROLLER = 3;
        public const float DEFAULT_KI_CONTROLLER = 4;
        public const float DEFAULT_DCBUS_KP = 5;
        public const float DEFAULT_DCBUS_KI = 15;
        public const float DEFAULT_POWER_LIMIT = 225;
        public const float DEFAULT_POWER_INT_GAIN = 25;
        public const ArrayConfigurationEnum DEFAULT_ARRAY_CONFIGURATION = ArrayConfigurationEnum.Panel8806;
        public const float DEFAULT_DUTY_CYCLE = 25;
        public const float DEFAULT_REF_FREQUENCY = 60;
        public const ControlTypeEnum DEFAULT_CONTROL_TYPE = ControlTypeEnum.Feeding;

        // Id gain from modulation index to grid stream
        public const float DEFAULT_ID_PROP_GAIN_FORMING = 1;
        /// <summary>
        /// The feeding proportional gain is four times the forming one (4 against 1), while the
        /// integral gain is shared by both control types; the Iq group below repeats the same
        /// split.
        /// </summary>
        public const float DEFAULT_ID_PROP_GAIN_FEEDING = 4;
        public const float DEFAULT_ID_INT_GAIN = 1;

        // Iq gain from modulation index to grid stream
        public const float DEFAULT_IQ_PROP_GAIN_FORMING = 1;
        public const float DEFAULT_IQ_PROP_GAIN_FEEDING = 4;
        public const float DEFAULT_IQ_INT_GAIN = 1;

        // Ed gain from modulation index to grid stream
        public const float DEFAULT_ED_PROP_GAIN = 5;
        public const float DEFAULT_ED_INT_GAIN = 3;

        // Eq gain from modulation index to grid stream
        public const float DEFAULT_EQ_PROP_GAIN = 5;
        public const float DEFAULT_EQ_INT_GAIN = 3;

        public const float DEFAULT_REF_VOLTAGE = 83;
        public const float DEFAULT_REF_VOLTAGE_RAMP = 83;
        public const float DEFAULT_REF_ACTIVE_POWER = 0;
        public const float DEFAULT_REF_REACTIVE_POWER = 0;
        public const float DEFAULT_VOLTAGE_REFERENCE = 180;

        public enum FunctionType
        {
            /// <summary>
            /// Values are set by hand and out of declaration order (25, 24, 23, 42, 44), so
            /// reordering or inserting members leaves every number unchanged.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypePWMWithBuckBoost")] PWMWithVoltageCtrl = 25,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypePWMWithBuckBoost")] PWMWithBuckBoost = 24,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeThreePhasePWMRectifier")] ThreePhasePWMRectifier = 23,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeThreePhaseGridTiedSolarInverter")] TypeThreePhaseGridTiedSolarInverter = 42,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeThreePhaseBatteryEnergyStorageSystem")] TypeThreePhaseBatteryEnergyStorageSystem = 44
        };

        // Help
        public const int NB_PWM_RECTIFIER_DATA = 8; // Nb command data
        /// <summary>
        /// Follows the data count at two bytes per item plus 4 more bytes: 8 * 2 + 4 = 20, so
        /// changing NB_PWM_RECTIFIER_DATA changes this size with it.
        /// </summary>
        public const int NB_PWM_RECTIFIER_DATA_BYTES = NB_PWM_RECTIFIER_DATA * 2 + 4;
    }
}
