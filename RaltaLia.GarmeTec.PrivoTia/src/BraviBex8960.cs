/*
 * Defines the fixed vocabulary of the 8960 module as compile-time data: default values and limits
 * for every source, charger, discharger, load and emulator mode, the enums that name those modes,
 * their steps and the host and calibration command codes, two integer lookup tables, and one
 * helper that fills module-name placeholders in text. The only non-constant state is the three
 * static name strings and the two static arrays, and any caller can read or overwrite them. Most
 * enum members carry a Translation attribute that pairs a resource base name with a key, while the
 * command, state and power enums carry none. Enums without explicit values number their members
 * from zero in declaration order, so inserting or reordering a member changes the integer behind
 * every member after it.
 */
using System;
using System.Linq;
using RaltaLia.GarmeTec.PrivoTia.Resources.Translation;
using RaltaLia.Settings;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Serves only as a container: it declares no instance fields or methods, so every member is
    /// reached through the type name, and the nested enums are written as BraviBex8960.LoadType,
    /// BraviBex8960.ChargeStep and so on from outside the class.
    /// </summary>
    public class BraviBex8960
    {
        // ***** Default values *****
        public const KnobControl    DEFAULT_VOLTAGE_CTRL=KnobControl.Knob;
        /// <summary>
        /// Every DEFAULT_ value is a const, so the compiler copies the literal into each caller at
        /// build time, and another assembly that uses one keeps the old value until it is rebuilt.
        /// Knob and Slider are the zero-valued first members of their enums, so these control
        /// defaults equal default(KnobControl) and default(SliderControl).
        /// </summary>
        public const KnobControl    DEFAULT_CURRENT_CTRL=KnobControl.Knob;
        public const SliderControl  DEFAULT_SOLAR_IRRADIANCE_CTRL = SliderControl.Slider;
        /// <summary>
        /// All DC, AC and 50/60 Hz source set-points start at zero. The AC offset and frequency
        /// defaults are typed int rather than float, so they cannot hold fractional values.
        /// </summary>
        public const float          DEFAULT_VOLTAGE = (float)0;
        public const float          DEFAULT_VOLTAGE_PLUS = (float)0;
        public const float          DEFAULT_VOLTAGE_NEG = (float)0;
        public const float          DEFAULT_CURRENT = (float)0;
        public const float          DEFAULT_CURRENT_PLUS = (float)0;
        public const float          DEFAULT_CURRENT_NEG =(float)0;
        public const float          DEFAULT_AC_SOURCE_VOLTAGE =(float)0;
        public const int            DEFAULT_AC_SOURCE_OFFSET = 0;
        public const int            DEFAULT_AC_SOURCE_FREQUENCY = 0;
        public const float          DEFAULT_AC_SOURCE_50HZ_VOLTAGE = (float)0;
        public const float          DEFAULT_AC_SOURCE_60HZ_VOLTAGE = (float)0;
        /// <summary>
        /// The 48 V float voltage is exactly four times the 12 V one (13.8 × 4 = 55.2), while the
        /// 48 V float-charger current (0.9) is not a simple multiple of the 12 V current (0.23).
        /// </summary>
        public const float          DEFAULT_FLO_MAX_CHARGE_CURRENT_12V = (float)0.23;
        public const float          DEFAULT_FLO_MAX_CHARGE_CURRENT_48V = (float)0.9;
        public const float          DEFAULT_FLO_FLOAT_VOLTAGE_12V = (float)13.8;
        public const float          DEFAULT_FLO_FLOAT_VOLTAGE_48V = (float)55.2;
        /// <summary>
        /// At both battery voltages the fast lead-acid maximum current is three times its C
        /// current: 0.23 × 3 = 0.69 for 12 V and 0.9 × 3 = 2.7 for 48 V.
        /// </summary>
        public const float          DEFAULT_FLA_C_CURRENT_12V = (float)0.23;
        public const float          DEFAULT_FLA_MAX_CURRENT_12V = (float)0.69;
        public const float          DEFAULT_FLA_GASSING_VOLTAGE_12V = (float)14.4;
        /// <summary>
        /// Each default sits inside its own MIN/MAX pair. For 12 V, gassing 14.4 lies in [13.0,
        /// 60.0] and float 13.8 lies in [13.0, 57.6]. For 48 V, gassing 58.2 lies in [13.0, 60.0]
        /// and float 55.2 lies in [13.0, 57.6]. The 12 V, 48 V and custom ranges use identical
        /// bounds, so moving one bound alone makes the battery settings disagree.
        /// </summary>
        public const float          DEFAULT_FLA_GASSING_VOLTAGE_12V_MIN = (float)13.0;
        public const float          DEFAULT_FLA_GASSING_VOLTAGE_12V_MAX = (float)60.0;
        public const float          DEFAULT_FLA_FLOAT_VOLTAGE_12V = (float)13.8;
        public const float          DEFAULT_FLA_FLOAT_VOLTAGE_12V_MIN = (float)13.0;
        public const float          DEFAULT_FLA_FLOAT_VOLTAGE_12V_MAX = (float)57.6;
        public const float          DEFAULT_FLA_C_CURRENT_48V = (float)0.9;
        public const float          DEFAULT_FLA_MAX_CURRENT_48V = (float)2.7;
        public const float          DEFAULT_FLA_GASSING_VOLTAGE_48V = (float)58.2;
        public const float          DEFAULT_FLA_GASSING_VOLTAGE_48V_MIN = (float)13.0;
        public const float          DEFAULT_FLA_GASSING_VOLTAGE_48V_MAX = (float)60.0;
        public const float          DEFAULT_FLA_FLOAT_VOLTAGE_48V = (float)55.2;
        public const float          DEFAULT_FLA_FLOAT_VOLTAGE_48V_MIN = (float)13.0;
        public const float          DEFAULT_FLA_FLOAT_VOLTAGE_48V_MAX = (float)57.6;
        /// <summary>
        /// The custom battery setting gets only bounds here and no default gassing or float
        /// voltage, so a custom value has to come from somewhere other than this class.
        /// </summary>
        public const float          DEFAULT_FLA_GASSING_VOLTAGE_CUSTOM_MIN = (float)13.0;
        public const float          DEFAULT_FLA_GASSING_VOLTAGE_CUSTOM_MAX = (float)60.0;
        public const float          DEFAULT_FLA_FLOAT_VOLTAGE_CUSTOM_MIN = (float)13.0;
        public const float          DEFAULT_FLA_FLOAT_VOLTAGE_CUSTOM_MAX = (float)57.6;
        public const float          DEFAULT_TCO = (float)50.0;
        /// <summary>
        /// The constant-voltage cut-off of 14.5 is above the 12 V gassing default of 14.4 and
        /// inside the 12 V gassing range of [13.0, 60.0].
        /// </summary>
        public const float          DEFAULT_CV_CURRENT = (float)0.1;
        public const float          DEFAULT_CV_CUTOFF_VOLTAGE = (float)14.5;
        public const float          DEFAULT_TC_CURRENT = (float)0.2;
        public const float          DEFAULT_TC_TIME_LIMIT = (float)15.0;
        /// <summary>
        /// The dV/dt and dT/dt chargers both default to a current of 1.0, and differ only in their
        /// stop threshold (0.05 against 0.85).
        /// </summary>
        public const float          DEFAULT_DV_CURRENT = (float)1.0;
        public const float          DEFAULT_DV_DV = (float)0.05;
        public const float          DEFAULT_DT_CURRENT = (float)1.0;
        public const float          DEFAULT_DT_DTDT = (float)0.85;
        /// <summary>
        /// Step 1 of the three-step charge copies the dT/dt defaults (current 1.0, threshold 0.85),
        /// and step 2 reuses the timed-charge current of 0.2. The step currents fall from 1.0 to
        /// 0.2 to 0.06, and only step 2 has a duration default.
        /// </summary>
        public const float          DEFAULT_TSC_STEP1_CURRENT = (float)1.0;
        public const float          DEFAULT_TSC_STEP1_DTDT = (float)0.85;
        public const float          DEFAULT_TSC_STEP2_CURRENT = (float)0.2;
        public const float          DEFAULT_TSC_STEP2_DURATION = (float)30.0;
        public const float          DEFAULT_TSC_STEP3_CURRENT = (float)0.06;
        /// <summary>
        /// _13S1P has the value 1, so this default differs from default(LiTypeEnum), which is the
        /// zero member _13S3P. The cell-type default Unspecified is the zero member.
        /// </summary>
        public const LiTypeEnum     DEFAULT_LI_TYPE = LiTypeEnum._13S1P;
        public const LiCellTypeEnum DEFAULT_LI_CELL_TYPE = LiCellTypeEnum.Unspecified;
        /// <summary>
        /// These lithium-ion defaults are the string "-" rather than numbers, so code that feeds
        /// them to float.Parse gets a FormatException, and float.TryParse returns false.
        /// </summary>
        public const String         DEFAULT_LI_CC = "-";
        public const String         DEFAULT_LI_CV = "-";
        public const String         DEFAULT_LI_CUTOFF_CURRENT = "-";
        public const String         DEFAULT_LI_CUTOFF_VOLTAGE = "-";
        public const String         DEFAULT_LI_ION_RATED_CAPACITY = "-";
        /// <summary>
        /// A discharge with these defaults draws 1.0 for up to 60.0, and 9.8 sits below every
        /// lead-acid voltage bound above (the lowest is 13.0).
        /// </summary>
        public const float          DEFAULT_DIS_CURRENT = (float)1.0;
        public const float          DEFAULT_DIS_DURATION = (float)60.0;
        public const float          DEFAULT_DIS_CUTOFF_VOLTAGE = (float)9.8;
        /// <summary>
        /// The irradiance default equals IRRADIANCE_MAX (1000.0), so a panel starts at the top of
        /// its range. Shading No has the value 1, while default(SpeShadingEnum) is Yes.
        /// </summary>
        public const int            DEFAULT_SPE_IRRADIANCE = 1000;
        public const SpeShadingEnum DEFAULT_SPE_SHADING = SpeShadingEnum.No;
        /// <summary>
        /// The series count of 6 satisfies both the plain minimum of 1 and the shaded minimum of 2,
        /// so switching between the two panel modes leaves the default valid. The parallel count
        /// has no minimum defined here.
        /// </summary>
        public const int            DEFAULT_SPE_NBR_IN_SERIES = 6;
        public const int            DEFAULT_SPE_NBR_IN_SERIES_MIN= 1;
        public const int            DEFAULT_SPE_NBR_IN_SERIES_SHADED_MIN = 2;
        public const int            DEFAULT_SPE_NBR_IN_PARALLEL = 30;
        /// <summary>
        /// Automatic is value 1 of PanelCtrlEnum, so it differs from default(PanelCtrlEnum), which
        /// is Manual. The panel and sun azimuth defaults are both 225.
        /// </summary>
        public const PanelCtrlEnum  DEFAULT_SPE_PANEL_CTRL = PanelCtrlEnum.Automatic;
        public const int            DEFAULT_SPE_PANEL_TILT = 30;
        public const int            DEFAULT_SPE_PANEL_AZIMUTH = 225;
        public const int            DEFAULT_SPE_SUN_ALTITUDE = 60;
        public const int            DEFAULT_SPE_SUN_AZIMUTH = 225;
        /// <summary>
        /// The torque and speed controls default to Knob and the wind control to Slider, which are
        /// the zero members of their enums.
        /// </summary>
        public const KnobControl    DEFAULT_TORQUE_CTRL=KnobControl.Knob;
        public const KnobControl    DEFAULT_SPEED_CTRL=KnobControl.Knob;
        public const SliderControl  DEFAULT_WIND_CTRL = SliderControl.Slider;
        /// <summary>
        /// All prime-mover, constant-speed, constant-torque and four-quadrant set-points start at
        /// zero, and droop starts Off. DEFAULT_NOMINAL_TORQUE is the only non-zero value in this
        /// group.
        /// </summary>
        public const float          DEFAULT_TQ_TORQUE2_QUAD = (float)0;
        public const float          DEFAULT_SP_PRIMEMOVER =  (float)0;
        public const float          DEFAULT_SP_PRIMEMOVER_CW = (float)0;
        public const float          DEFAULT_SP_PRIMEMOVER_CCW = (float)0;
        public const float          DEFAULT_SP_CS_PRIMEMOVER_CW = (float)0;
        public const float          DEFAULT_SP_CS_PRIMEMOVER_CCW = (float)0;
        public const float          DEFAULT_SP_SPEED_4QUAD = (float)0;
        public const SpeedDroopType DEFAULT_SPEED_DROOP = SpeedDroopType.Off;
        public const float          DEFAULT_DROOP = (float)0;
        public const float          DEFAULT_NOMINAL_TORQUE = (float)1;
        public const float          DEFAULT_TQ_PRIMEMOVER = (float)0;
        public const float          DEFAULT_TQ_CT_PRIMEMOVER_CW = (float)0;
        public const float          DEFAULT_TQ_CT_PRIMEMOVER_CCW = (float)0;
        /// <summary>
        /// Friction defaults exist for only three of the EmulatorType members (flywheel 0.05,
        /// conveyor 0.1, crane 0.5), and each is well below TORQUE_8960_MAX of 3.0.
        /// </summary>
        public const float          DEFAULT_ML_INERTIA = (float)0.01;
        public const float          DEFAULT_ML_FRICTION_TORQUE_FLYWHEEL = (float)0.05;
        public const float          DEFAULT_ML_FRICTION_TORQUE_CONVEYOR = (float)0.1;
        public const float          DEFAULT_ML_FRICTION_TORQUE_CRANE = (float)0.5;
        /// <summary>
        /// The default speed sweep runs from 0.0 to 1000.0, inside ±SPEED_8960_MAX (2500.0). Step
        /// counts are stored as float, and 25.0 converts to the int 25 exactly.
        /// </summary>
        public const float          DEFAULT_SS_START_SPEED = (float)0.0;
        public const float          DEFAULT_SS_FINISH_SPEED = (float)1000.0;
        public const float          DEFAULT_SS_STEP_NUMBER = (float)25.0;
        public const float          DEFAULT_SS_STEP_TIME = (float)5.0;
        public const float          DEFAULT_SS_INIT_TIME = (float)15.0;
        /// <summary>
        /// The default torque sweep ends at 3.0, which equals TORQUE_8960_MAX, so the last step
        /// lands exactly on the torque limit.
        /// </summary>
        public const float          DEFAULT_TS_START_TORQUE = (float)0.0;
        public const float          DEFAULT_TS_FINISH_TORQUE = (float)3.0;
        public const float          DEFAULT_TS_STEP_NUMBER = (float)25.0;
        public const float          DEFAULT_TS_STEP_TIME = (float)5.0;
        /// <summary>
        /// The default wind speed of 5.0 lies inside [WIND_SPEED_MIN, WIND_SPEED_MAX] = [0.0,
        /// 12.0]. The air density of 1.225 repeats DEFAULT_BI_AIR_DENSITY, so changing one does not
        /// change the other.
        /// </summary>
        public const float          DEFAULT_WT_WIND_SPEED = (float)5.0;
        public const float          DEFAULT_WT_AIR_DENSITY = (float)1.225;
        public const float          DEFAULT_WT_PITCH = (float)0.0;
        public const float          DEFAULT_WT_INERTIA = (float)0.02831;
        public const float          DEFAULT_WT_GEAR_RATIO = (float)1.0;
        /// <summary>
        /// Typical and Off are the zero members of their enums, so these two defaults equal the
        /// enums' default values.
        /// </summary>
        public const WindTurbineType DEFAULT_WT_TYPE = WindTurbineType.Typical;
        public const WindTurbineAutoPitchEnum DEFAULT_WT_AUTO_PITCH = WindTurbineAutoPitchEnum.Off;
        public const float          DEFAULT_WT_POWER_LIMIT = (float)300.0;
        public const SliderControl  DEFAULT_VANE_CTRL = SliderControl.Slider;
        /// <summary>
        /// Typical is the only member of HydraulicTurbineType, and Slider is the zero member of
        /// SliderControl, so neither default has an alternative within its own enum beyond the
        /// control choice.
        /// </summary>
        public const HydraulicTurbineType DEFAULT_HT_TYPE = HydraulicTurbineType.Typical;
        public const float          DEFAULT_HT_VANE_SPEED_MAX = (float)10.0;
        public const float          DEFAULT_HT_INERTIA = (float)0.3;
        public const SliderControl  DEFAULT_ECU_CTRL = SliderControl.Slider;
        /// <summary>
        /// Typical is the only member of EngineType. The fuel-rack default of 100.0 and the engine
        /// inertia of 0.063 are plain literals with no matching MIN/MAX constants in this class.
        /// </summary>
        public const EngineType     DEFAULT_EN_TYPE = EngineType.Typical;
        public const float          DEFAULT_EN_FUEL_RACK_POSITION = (float)100.0;
        public const float          DEFAULT_EN_INERTIA = (float)0.063;
        /// <summary>
        /// Bicycle defaults: the wind speed and road grade start at zero, and the air density
        /// repeats the wind-turbine value of 1.225.
        /// </summary>
        public const float          DEFAULT_BI_MASS = (float)90.0;
        public const float          DEFAULT_BI_WHEEL_DIAM = (float)700.0;
        public const float          DEFAULT_BI_COEFF_ROLL = (float)0.01;
        public const float          DEFAULT_BI_GEAR_RATIO = (float)18.0;
        public const float          DEFAULT_BI_AREA = (float)0.5;
        public const float          DEFAULT_BI_DRAG = (float)0.88;
        public const float          DEFAULT_BI_AIR_DENSITY = (float)1.225;
        public const float          DEFAULT_BI_WIND_SPEED = (float)0.0;
        public const float          DEFAULT_BI_ROAD_GRADE = (float)0.0;
        public const float          DEFAULT_BI_POWER_RIDER = (float)150.0;
        public const float          DEFAULT_SPEED_KP = (float)512;
        public const float          DEFAULT_SPEED_KI = (float)64;
        public const float          DEFAULT_SPEED_KD = (float)0;
        public const float          DEFAULT_TORQUE_KP = (float)32;
        public const float          DEFAULT_TORQUE_KI = (float)192;
        public const float          DEFAULT_TORQUE_KD = (float)0;

        /// <summary>
        /// YesNo is written with its full namespace even though RaltaLia.Settings is imported. No
        /// is the default, so recording is off until set.
        /// </summary>
        public const YesNo          DEFAULT_RECORD_DATA=RaltaLia.Settings.YesNo.No;
        /// <summary>
        /// The battery thermistor and the general thermistor get different defaults from the same
        /// enum: T1 and None.
        /// </summary>
        public const ThermistorType DEFAULT_BATT_THERMISTOR_TYPE = ThermistorType.T1;
        public const ThermistorType DEFAULT_THERMISTOR_TYPE = ThermistorType.None;
        /// <summary>
        /// Battery12V and Type8801AX are the zero members of their enums, so these defaults match
        /// default(BatteryVoltage) and default(NiMHTypeEnum).
        /// </summary>
        public const BatteryVoltage DEFAULT_BATT_NUMBER_TYPE = BatteryVoltage.Battery12V;
        public const NiMHTypeEnum   DEFAULT_NIMH_TYPE = NiMHTypeEnum.Type8801AX;
        public const float          DEFAULT_OVER_HEAT = (float)200;

        /// <summary>
        /// _24_24 is value 2 of PulleyRatio, not its zero member. DCVoltageSource and Brake are the
        /// zero members of their enums.
        /// </summary>
        public const StartStopStatus DEFAULT_OP_STATUS=StartStopStatus.Start;
        public const PulleyRatio    DEFAULT_P_RATIO = PulleyRatio._24_24;
        public const PowerSupplyType DEFAULT_PS_TYPE = PowerSupplyType.DCVoltageSource;
        public const LoadType       DEFAULT_LD_TYPE = LoadType.Brake;

        /// <summary>
        /// Every default in this group, except the pulley ratio above, is the first member of its
        /// enum: Clockwise, FlyWheel, Bipolar (explicitly 0), LeadAcid, SolarPanel, FloatLeadAcid,
        /// VoltageCutOff, LithiumIon and VoltageCutOff.
        /// </summary>
        public const DirectionType  DEFAULT_DIRECTION_TYPE = DirectionType.Clockwise;
        public const EmulatorType   DEFAULT_EMULATOR_TYPE = EmulatorType.FlyWheel;
        public const PolarityEnum   DEFAULT_POLARITY = PolarityEnum.Bipolar;
        public const BatteryTypeEnum DEFAULT_BATTERY_TYPE = BatteryTypeEnum.LeadAcid;
        public const EmulatorTypePSEnum DEFAULT_EMULATOR_TYPE_PS = EmulatorTypePSEnum.SolarPanel;
        public const ChargerTypeLeadAcidEnum DEFAULT_CHARGER_TYPE_LEAD_ACID = ChargerTypeLeadAcidEnum.FloatLeadAcid;
        public const ChargerTypeNiMHEnum DEFAULT_CHARGER_TYPE_NIMH =ChargerTypeNiMHEnum.VoltageCutOff;
        public const ChargerTypeLithiumIonEnum DEFAULT_CHARGER_TYPE_LITHIUMION = ChargerTypeLithiumIonEnum.LithiumIon;
        public const DischargerTypeEnum DEFAULT_DISCHARGER_TYPE = DischargerTypeEnum.VoltageCutOff;


        /// <summary>
        /// These are static, writable fields. They are filled once when the type's static fields
        /// are initialised, so they keep whatever the Strings properties returned at that moment
        /// until someone assigns them. moduleName and motorName read the same resource, so
        /// {LongName} and {LongName2} give the same text unless one field is reassigned.
        /// </summary>
        public static String moduleName= Strings.ModuleName8960;
        public static String motorName = Strings.ModuleName8960;
        public static String moduleShortName = Strings.ModuleShortName8960;

        /// <summary>
        /// ALL_PACKAGES is 0xff, that is 255, with all eight bits of a byte set.
        /// </summary>
        public const int NB_8960_DATA = 9;
        public const int NB_8960_DATA_BYTES = 28;
        public const int ALL_PACKAGES = 0xff;

        /// <summary>
        /// The voltage range is not symmetric: the minimum is 0.07553 further from zero than the
        /// maximum. The display limits are the doubles ±152, which lie just inside both ends. Each
        /// float cast keeps only about seven significant digits of these literals.
        /// </summary>
        public const float VOLTAGE_8960_MAX = (float)154.63039;
        public const float VOLTAGE_8960_MIN = (float)-154.70592;
        public const double VOLTAGE_8960_MAX_FOR_DISPLAY = 152;
        public const double VOLTAGE_8960_MIN_FOR_DISPLAY = -152;
        /// <summary>
        /// The current range is skewed the same way: -8.6021 is 0.0042 further from zero than
        /// 8.5979.
        /// </summary>
        public const float CURRENT_8960_MAX = (float)8.5979;
        public const float CURRENT_8960_MIN = (float)-8.6021;
        /// <summary>
        /// Temperature limits are a symmetric ±100.0, unlike the voltage and current ranges above.
        /// </summary>
        public const float TEMP_8960_MAX = (float)100.0;
        public const float TEMP_8960_MIN = (float)-100.0;
        /// <summary>
        /// The _IMP value is 19.13 × 1.8 + 32 = 34.434 + 32 = 66.434, the Celsius-to-Fahrenheit
        /// formula applied to the first value, so the two must change together.
        /// </summary>
        public const double TEMP_8960_MIN_FOR_DISPLAY = 19.13;
        public const double TEMP_8960_MIN_FOR_DISPLAY_IMP = 66.434;

        /// <summary>
        /// Plain limits are ±3.0 for torque and ±2500.0 for speed. The ASSER limits allow up to
        /// 3000.0, with a minimum of 0.0 for wind, hydraulic and bicycle use and -3000.0 for the
        /// mechanical-load minimum.
        /// </summary>
        public const float TORQUE_8960_MAX = (float)3.0;
        public const float TORQUE_8960_MIN = (float)-3.0;
        public const float SPEED_8960_MAX = (float)2500.0;
        public const float SPEED_8960_MIN = (float)-2500.0;
        public const float SPEED_8960_ASSER_MAX = (float)3000.0;
        public const float SPEED_8960_ASSER_WIND_HYD_MIN = (float)0.0;
        public const float SPEED_8960_ASSER_ML_MIN = (float)-3000.0;
        public const float SPEED_8960_ASSER_BI_MIN = (float)0.0;
        public const float SPEED_8960_DELTA_BI = (float)500.0; /* max delta between sweep start and finish speed values */
        /// <summary>
        /// The display speed limits of ±9999 are doubles and wider than every control limit above,
        /// so any value the limits allow can be displayed.
        /// </summary>
        public const double SPEED_8960_MAX_FOR_DISPLAY = 9999;
        public const double SPEED_8960_MIN_FOR_DISPLAY = -9999;

        /// <summary>
        /// Three wind-speed maxima (12.0, 25.0 and 24.0) share a single minimum of 0.0, which is
        /// also the lower bound of the irradiance range.
        /// </summary>
        public const float WIND_SPEED_MAX =  (float)12.0;
        public const float WIND_SPEED_TYPE3_MAX=(float)25.0;
        public const float WIND_SPEED_TYPE4_MAX = (float)24.0;
        public const float WIND_SPEED_MIN = (float)0.0;
        /// <summary>
        /// The irradiance range is [0.0, 1000.0], and DEFAULT_SPE_IRRADIANCE sits at its top.
        /// </summary>
        public const float IRRADIANCE_MAX =  (float)1000.0;
        public const float IRRADIANCE_MIN = (float)0.0;

        /// <summary>
        /// The Translation attributes in this class pass their base name as a string literal and do
        /// not refer to this constant.
        /// </summary>
        public const String RESOURCES = "RaltaLia.Instruments.LV8960Ctrl.Resources.Translation.Strings";

        /// <summary>
        /// Members have no explicit values, so they run from DCVoltageSource = 0 to
        /// SolarPanelWithShading = 25, and inserting one shifts every later number. If these are
        /// stored or sent as integers, add new members only at the end.
        /// </summary>
        public enum PowerSupplyType
        {
            /// <summary>
            /// DCVoltageSource and Voltage share the key TypeVoltage, so both show the same text.
            /// DCCurrentSource and Current do the same with TypeCurrent.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeVoltage")]
            DCVoltageSource,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeVoltage")]
            Voltage,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeVoltagePlus")]
            VoltagePlus,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeVoltageNeg")]
            VoltageNeg,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeCurrent")]
            DCCurrentSource,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeCurrent")]
            Current,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeCurrentPlus")]
            CurrentPlus,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeCurrentNeg")]
            CurrentNeg,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeACPowerSource")]
            ACPowerSource,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeACPowerSource50Hz")]
            ACPowerSource50Hz,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeACPowerSource60Hz")]
            ACPowerSource60Hz,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeDCFixed200V")]
            DCFixed200V,
            /// <summary>
            /// The charger, discharger and solar names below reuse names from the dedicated charger
            /// and emulator enums, but with different numbers: here FloatLeadAcid is 13 and
            /// SolarPanel is 24, while in their own enums both are 0. Convert between the enums by
            /// name, not by casting.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeBatteryChargers")]
            BatteryChargers,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeFloatLeadAcid")]
            FloatLeadAcid,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeFastLeadAcid")]
            FastLeadAcid,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeVoltageCutOff")]
            VoltageCutOff,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeTimedCharge")]
            TimedCharge,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeWithdVdt")]
            WithdVdt,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeWithdTdt")]
            WithdTdt,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeThreeStepCharge")]
            ThreeStepCharge,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeLithiumIon")]
            LithiumIon,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeBatteryDischarger")]
            BatteryDischarger,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeDischarger")]
            Discharger,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypePSEmulators")]
            Emulators,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSolarPanel")]
            SolarPanel,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSolarPanelWithShading")]
            SolarPanelWithShading
        };

        /// <summary>
        /// _1_1 = 0, _24_12 = 1, _24_24 = 2 and _24_32 = 3. The leading underscore is needed
        /// because a C# identifier cannot start with a digit.
        /// </summary>
        public enum PulleyRatio
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PulleyRatio11")]
            _1_1,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PulleyRatio2412")]
            _24_12,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PulleyRatio2424")]
            _24_24,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PulleyRatio2432")]
            _24_32
        };

        /// <summary>
        /// The codes are explicit and are not listed in numeric order: 0x0E = 14, 0x19 = 25, 0x21 =
        /// 33 and 0x1F = 31. Moving a line therefore leaves every value unchanged.
        /// </summary>
        public enum CalibrationCommand
        {
            FlashTorqueValues = 0x0E,		/* Flashing torque Values */
            AskSpeedForInertia = 0x19,	/* Speed asked by T8960 to calibrate inertia */
            AskkVrpm = 0x21,		/* Gain asked by T8960 to calibrate Speed*/
            WritekVrpmInFlash = 0x1F		/* Writing new gain */

        };
        /// <summary>
        /// Clockwise = 0, CounterClockwise = 1 and Bidirectional = 2, and Clockwise is also the
        /// class default.
        /// </summary>
        public enum DirectionType
        {

            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "DirectionCW")]
            Clockwise,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "DirectionCCW")]
            CounterClockwise,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "DirectionBidirectional")]
            Bidirectional
        };

        /// <summary>
        /// The keys TypeFloat and TypeFast differ from the TypeFloatLeadAcid and TypeFastLeadAcid
        /// keys that PowerSupplyType uses for the same names, so the two enums can show different
        /// text.
        /// </summary>
        public enum ChargerTypeLeadAcidEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeFloat")]
            FloatLeadAcid,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeFast")]
            FastLeadAcid
        };

        /// <summary>
        /// This enum has no Translation attributes. Its first four members match ChargeStep both by
        /// name and by number (0 to 3), but StopError is 4 here and 9 in ChargeStep, so a cast
        /// between the two enums gives the wrong step for StopError.
        /// </summary>
        public enum FastLeadAcidState
        {
            Init,
            MaxCurrent,
            GassingVoltage,
            FloatVoltage,
            StopError
        };

        /// <summary>
        /// The keys carry an A4 prefix, unlike the PowerSupplyType keys for the same names.
        /// VoltageCutOff = 0 through ThreeStepCharge = 4.
        /// </summary>
        public enum ChargerTypeNiMHEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeA4VoltageCutOff")]
            VoltageCutOff,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeA4TimedCharge")]
            TimedCharge,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeA4WithdVdt")]
            WithdVdt,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeA4WithdTdt")]
            WithdTdt,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeA4ThreeStepCharge")]
            ThreeStepCharge
        };


        /// <summary>
        /// LithiumIon is the only member, so its value is 0, and that is also the class default.
        /// </summary>
        public enum ChargerTypeLithiumIonEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeLithiumIon")]
            LithiumIon
        };


        /// <summary>
        /// The trailing comma after the last member is legal C# and adds no member.
        /// </summary>
        public enum LiTypeEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "LiType13S3P")]
            _13S3P,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "LiType13S1P")]
            _13S1P,
        };

        /// <summary>
        /// Unspecified is value 0, which makes it both default(LiCellTypeEnum) and
        /// DEFAULT_LI_CELL_TYPE.
        /// </summary>
        public enum LiCellTypeEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "LiCellTypeUnspecified")]
            Unspecified,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "LiCellTypeV1")]
            V1,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "LiCellTypeV2")]
            V2
        };


        /// <summary>
        /// The steps run Standby = 0 through ConstantVoltage = 5. The trailing comma adds no
        /// member.
        /// </summary>
        public enum LithiumIonStep
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepStandby")]
            Standby,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepLowTension")]
            LowTension,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepPrecharge")]
            Precharge,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepConstantCurrent")]
            ConstantCurrent,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepConstantCurrentToConstantVoltage")]
            ConstantCurrentToConstantVoltage,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepConstantVoltage")]
            ConstantVoltage,
        };

        /// <summary>
        /// This nested type shares its name with PowerSupplyType.TimedCharge and
        /// ChargerTypeNiMHEnum.TimedCharge. That causes no clash, because enum members are always
        /// qualified by their type. It has the same four-member layout as WithdTdt, WithdVdt and
        /// WithVoltageCutoff, but each is a separate type.
        /// </summary>
        public enum TimedCharge
        {
            Init,
            Current,
            Cutoff,
            EndOfCharge
        };

        public enum WithdTdt
        {
            Init,
            Current,
            Cutoff,
            EndOfCharge
        };

        public enum WithdVdt
        {
            Init,
            Current,
            Cutoff,
            EndOfCharge
        };

        /// <summary>
        /// The extra Current steps push Cutoff to 4 and EndOfCharge to 5, while the four-step enums
        /// place them at 2 and 3.
        /// </summary>
        public enum ThreeStepCharge
        {
            Init,
            Current1,
            Current2,
            Current3,
            Cutoff,
            EndOfCharge
        };

        public enum WithVoltageCutoff
        {
            Init,
            Current,
            Cutoff,
            EndOfCharge,
        };

        /// <summary>
        /// None is value 0, so an unset ThermistorType reads as None.
        /// </summary>
        public enum ThermistorType
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThermistorNone")]
            None,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThermistorT1")]
            T1,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThermistorT2")]
            T2,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThermistorT3")]
            T3
        };

       /// <summary>
       /// Each member has matching MIN/MAX voltage constants above, but only Battery12V and
       /// Battery48V have default gassing and float values.
       /// </summary>
       public enum BatteryVoltage
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Battery12V")]
            Battery12V,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Battery48V")]
            Battery48V,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "BatteryCustom")]
            BatteryCustom
        };

        /// <summary>
        /// Type8801AX = 0 and TypeCustom = 1, and the class default is Type8801AX.
        /// </summary>
        public enum NiMHTypeEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "NiMHType8801AX")]
            Type8801AX,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "NiMHTypeCustom")]
            TypeCustom
         };
        /// <summary>
        /// Reasons are numbered implicitly from WrongBatterySetting = 0 to BatteryAlreadyFull = 10.
        /// Each key string must match its resource entry character for character.
        /// </summary>
        public enum StopParameter
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "WrongBattertSetting")]
            WrongBatterySetting,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StopFlaCCurrent")]
            FlaCCurrent,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StopCvVoltageCutoff")]
            CvVoltageCutoff,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StopTco")]
            Tco,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StopTcTimeLimit")]
            TcTimeLimit,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StopDVdV")]
            DVdV,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StopDTdT")]
            DTdT,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StopDisDuration")]
            DisDuration,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StopDisVoltageCutoff")]
            DisVoltageCutoff,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StopThermistorDisconnected")]
            ThermistorDisconnected,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StopBatteryAlreadyFull")]
            BatteryAlreadyFull
        };

        /// <summary>
        /// This has no Translation attributes. Its Init and FloatVoltage are 0 and 1 here, while
        /// ChargeStep.FloatVoltage is 3.
        /// </summary>
        public enum FloatLeadAcidState
        {
            Init,
            FloatVoltage
        };

        /// <summary>
        /// WindTurbine, HydraulicTurbine, Engine and Bicycle are 7 to 10 here but 15 to 18 in
        /// LoadType, so a cast between the two enums selects a different mode.
        /// </summary>
        public enum EmulatorType
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "MLTypeFlyWheel")]
            FlyWheel,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "MLTypeFan")]
            Fan,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "MLTypeGrinder")]
            Grinder,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "MLTypeConveyor")]
            Conveyor,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "MLTypeCalender")]
            Calender,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "MLTypeCrane")]
            Crane,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "MLTypeUserDefined")]
            UserDefined,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "EmulatorWindTurbine")]
            WindTurbine,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "EmulatorHydraulicTurbine")]
            HydraulicTurbine,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "EmulatorEngine")]
            Engine,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeBicycle")]
            Bicycle
        };

        /// <summary>
        /// The four members are numbered 0 to 3 with Typical as the default, and each has its own
        /// translation key.
        /// </summary>
        public enum WindTurbineType
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "WTTypeTypical")]
            Typical,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "WTTypeTypical2")]
            Typical2,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "WTTypeTypical3")]
            Typical3,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "WTTypeTypical4")]
            Typical4
        };
        /// <summary>
        /// Off is value 0, matching DEFAULT_WT_AUTO_PITCH.
        /// </summary>
        public enum WindTurbineAutoPitchEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "WTAutoPitchOff")]
            Off,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "WTAutoPitchOn")]
            On
        };

        /// <summary>
        /// Only one member is defined, so every HydraulicTurbineType value other than Typical (0)
        /// has no name.
        /// </summary>
        public enum HydraulicTurbineType
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "HTTypeTypical")]
            Typical
        };
        /// <summary>
        /// Only one member is defined, so an EngineType holds Typical (0) unless an out-of-range
        /// value is cast in.
        /// </summary>
        public enum EngineType
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ENTypeTypical")]
            Typical
        };

        /// <summary>
        /// This step list spans every lead-acid and NiMH charge flow: Init = 0, MaxCurrent = 1,
        /// GassingVoltage = 2, FloatVoltage = 3, Current = 4, Current1 to Current3 = 5 to 7, Cutoff
        /// = 8 and StopError = 9.
        /// </summary>
        public enum ChargeStep
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepInit")]
            Init,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepMaxCurrent")]
            MaxCurrent,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepGassingVoltage")]
            GassingVoltage,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepFloatVoltage")]
            FloatVoltage,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepCurrent")]
            Current,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepCurrent1")]
            Current1,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepCurrent2")]
            Current2,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepCurrent3")]
            Current3,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepCutoff")]
            Cutoff,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StopError")]
            StopError
        };

        /// <summary>
        /// VoltageCutOff is the only member and value 0, so it is also the class default.
        /// </summary>
        public enum DischargerTypeEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeDischargerVoltgeCutOff")]
            VoltageCutOff
        };


        /// <summary>
        /// The keys StepInit, StepCurrent and StepCutoff are shared with ChargeStep, so the same
        /// text appears in both, although Cutoff is 2 here and 8 there.
        /// </summary>
        public enum DischargeStep
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepInit")]
            Init,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepCurrent")]
            Current,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "StepCutoff")]
            Cutoff
        };

        /// <summary>
        /// The translated members run Brake = 0 to Bicycle = 18 in order. Adding a member before
        /// Bicycle shifts later numbers but cannot reach the explicit block at 95.
        /// </summary>
        public enum LoadType
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeLoadBrake")]
            Brake,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeTorque2Quad")]
            Torque2Quad,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeLoadSpeed")]
            Speed,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSpeedCW")]
            PrimeMoverCW,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSpeedCCW")]
            PrimeMoverCCW,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeCSpeedCW")]
            CSPrimeMoverCW,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeCSpeedCCW")]
            CSPrimeMoverCCW,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeLoadTorque")]
            Torque,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeCTPrimeMoverCW")]
            CTPrimeMoverCW,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeCTPrimeMoverCCW")]
            CTPrimeMoverCCW,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSpeed4Quad")]
            Speed4Quad,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeMechanicalLoad")]
            MechanicalLoad,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSpeedSweep")]
            SpeedSweep,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeTorqueSweep")]
            TorqueSweep,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeLoadEmulator")]
            Emulator,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeWindTurbine")]
            WindTurbine,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeHydraulicTurbine")]
            HydraulicTurbine,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeEngine")]
            Engine,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeBicycle")]
            Bicycle,
            /// <summary>
            /// These five members have explicit values and no Translation attribute: 98 - 3 = 95,
            /// 98 - 2 = 96, 98 - 1 = 97, then 98 and 100. The value 99 is left unassigned.
            /// </summary>
            FrictionBeltCompensation = 98 - 3,
            FrictionCompensation = 98 - 2,
            InertiaCalibration = 98 - 1,
            TorqueCalibration = 98,
            SpeedCalibration = 100
        };
        /// <summary>
        /// Every code is explicit, so reordering lines changes nothing. Values 19 and 20 are
        /// unassigned, and UpdateFirmwareAuto is 170, well outside the 0 to 25 run.
        /// </summary>
        public enum HostCommand
        {
            ResetFW = 0,		/* Reset firmware */
            LangUnit = 1,		/* Metric unit -- English unit */
            StartCalib = 2,		/* Start torque calibration */
            VersionFW = 3,		/* Read version Firmware */
            FrictionCalib = 4,		/* Start friction calibration */
            CopyFrictionLUT = 5,		/* Copy LUT */

            StartNormal = 6,		/* Start from calibration mode*/
            App8960Closing = 7,		/* 8960 application closing*/
            OverwriteFrictionLUT = 8,		/* Overwrite LUT value*/
            DeviceID = 9,		/* Device ID read*/
            FeatureKeys = 10,		/* Feature keys*/
            RevisionNumber = 11,		/* Revision Number*/
            GetLangUnit = 12,		/* GET Metric unit -- English unit */
            GetSwitchState = 13,		/* Get State of Switch*/
            CancelFrictionCalib = 14,		/* Cancel Friction Calibration*/
            InertiaCalibration = 15,		/* Start Inertia Calibration*/
            CancelInertiaCalibration = 16,		/* Cancel Inertia Calibration*/
            GetCalibrationState = 17,		/* Get Calibration State*/
            CustomCmd = 18,		/* Ask for a specific command  */
            GetFormFactor = 21,		/* Get CComm out*/
            kVrpmCalibration = 22,		/* Wind Turbine Calibration  */
            CancelkVrpmCalibration = 23,		/* Wind Turbine Cancel Calibration  */
            EnabledWatchDog = 24,		/* Enabled watchdog*/
            DisabledWatchDog = 25,		/* Disabled watchdog*/
            UpdateFirmwareAuto = 170	/* Update firmware */
        };
        /// <summary>
        /// This has no Translation attributes. Stop is 0, so an uninitialised Power reads as Stop,
        /// not as NoChange.
        /// </summary>
        public enum Power
        {
            Stop,
            Start,
            NoChange
        };
        /// <summary>
        /// The explicit values 0, 1 and 2 pin each polarity to its number, whatever the order of
        /// the lines.
        /// </summary>
        public enum PolarityEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PolarityBipolar")]
            Bipolar=0,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PolarityPositive")]
            Positive=1,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PolarityNegative")]
            Negative=2
        };
        /// <summary>
        /// LeadAcid = 0, NiMH = 1 and LithiumIon = 2, implicit, with LeadAcid as the default.
        /// </summary>
        public enum BatteryTypeEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "BatteryTypeLeadAcid")]
            LeadAcid,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "BatteryTypeNiMH")]
            NiMH,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "BatteryTypeLithiumIon")]
            LithiumIon
        };

        /// <summary>
        /// SolarPanel = 0 and SolarPanelWithShading = 1, using the same keys that PowerSupplyType
        /// uses at 24 and 25.
        /// </summary>
        public enum EmulatorTypePSEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSolarPanel")]
            SolarPanel,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSolarPanelWithShading")]
            SolarPanelWithShading
        };

        /// <summary>
        /// Yes is 0 and No is 1, so an unset SpeShadingEnum means Yes while the class default is
        /// No.
        /// </summary>
        public enum SpeShadingEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "SpeShadingDiodeYes")]
            Yes,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "SpeShadingDiodeNo")]
            No
        };

        /// <summary>
        /// Manual = 0 and Automatic = 1. The class default is Automatic, not the zero member.
        /// </summary>
        public enum PanelCtrlEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PanelCtrlManual")]
            Manual,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "PanelCtrlAutomatic")]
            Automatic
        };
        /// <summary>
        /// KnobControl and SliderControl share the keys for CommandKnob and CommandInput and use
        /// the same numbers (1 and 2), but differ at 0, which is Knob in one and Slider in the
        /// other.
        /// </summary>
        public enum KnobControl
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlKnob")]
            Knob,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlCommandKnob")]
            CommandKnob,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlCommandInput")]
            CommandInput
        };
        public enum SliderControl
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlSlider")]
            Slider,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlCommandKnob")]
            CommandKnob,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlCommandInput")]
            CommandInput
        };
        /// <summary>
        /// Off = 0 matches DEFAULT_SPEED_DROOP, so an unset droop is off.
        /// </summary>
        public enum SpeedDroopType
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "SpeedDroopOff")]
            Off,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "SpeedDroopOn")]
            On
        };

        /// <summary>
        /// Returns the input with the three module-name placeholders replaced. Matching is ordinal
        /// and case-sensitive, so {shortname} is left as it is. A null s throws
        /// NullReferenceException. A null static name makes Replace remove the placeholder.
        /// Example: "{ShortName} ready" becomes moduleShortName + " ready".
        /// </summary>
        public static string ParseString8960(string s)
        {
            // The order of the three calls does not matter, because "{LongName}" is not a
            // substring of "{LongName2}": the 2 sits before the closing brace, so each call
            // touches only its own placeholder.
            s = s.Replace("{ShortName}", moduleShortName);
            s = s.Replace("{LongName}", moduleName);
            s = s.Replace("{LongName2}", motorName);

            // Each Replace returns a new string, so the caller's original string is left
            // unchanged.
            return s;
        }
        /// <summary>
        /// This is a public static array and not readonly, so writing any element changes it for
        /// every user of the class. It begins at 5467 and ends at 306. Readers index it by
        /// position, so bound an index with lutT1.Length rather than a fixed count.
        /// </summary>
        public static int[] lutT1 = {
        5467
       ,4240
       ,3369
       ,2787
       ,2426
       ,2220
       ,2103
       ,2012
       ,1929
       ,1856
       ,1792
       ,1736
       ,1687
       ,1644
       ,1604
       ,1568
       ,1533
       ,1501
       ,1471
       ,1443
       ,1416
       ,1391
       ,1367
       ,1345
       ,1323
       ,1303
       ,1283
       ,1264
       ,1246
       ,1229
       ,1213
       ,1197
       ,1181
       ,1167
       ,1152
       ,1139
       ,1125
       ,1112
       ,1100
       ,1088
       ,1076
       ,1064
       ,1053
       ,1042
       ,1032
       ,1021
       ,1011
       ,1002
       ,992
       ,983
       ,973
       ,964
       ,956
       ,947
       ,938
       ,930
       ,922
       ,914
       ,906
       ,898
       ,890
       ,883
       ,876
       ,868
       ,861
       ,854
       ,847
       ,841
       ,834
       ,828
       ,821
       ,815
       ,809
       ,803
       ,797
       ,791
       ,785
       ,780
       ,774
       ,769
       ,763
       ,758
       ,753
       ,748
       ,743
       ,738
       ,733
       ,728
       ,724
       ,719
       ,715
       ,710
       ,706
       ,701
       ,697
       ,693
       ,689
       ,685
       ,681
       ,677
       ,673
       ,669
       ,665
       ,661
       ,657
       ,654
       ,650
       ,646
       ,643
       ,639
       ,635
       ,632
       ,628
       ,625
       ,621
       ,618
       ,615
       ,611
       ,608
       ,604
       ,601
       ,598
       ,594
       ,591
       ,588
       ,585
       ,582
       ,578
       ,575
       ,572
       ,569
       ,566
       ,563
       ,560
       ,557
       ,554
       ,551
       ,548
       ,545
       ,542
       ,539
       ,536
       ,534
       ,531
       ,528
       ,525
       ,522
       ,520
       ,517
       ,514
       ,512
       ,509
       ,506
       ,504
       ,501
       ,499
       ,496
       ,493
       ,491
       ,488
       ,486
       ,483
       ,481
       ,478
       ,476
       ,474
       ,471
       ,469
       ,467
       ,464
       ,462
       ,460
       ,457
       ,455
       ,453
       ,451
       ,448
       ,446
       ,444
       ,442
       ,440
       ,437
       ,435
       ,433
       ,431
       ,429
       ,427
       ,425
       ,423
       ,421
       ,419
       ,417
       ,415
       ,413
       ,411
       ,409
       ,407
       ,405
       ,403
       ,401
       ,399
       ,397
       ,395
       ,393
       ,391
       ,389
       ,388
       ,386
       ,384
       ,382
       ,380
       ,379
       ,377
       ,375
       ,373
       ,371
       ,370
       ,368
       ,366
       ,364
       ,363
       ,361
       ,359
       ,358
       ,356
       ,354
       ,353
       ,351
       ,349
       ,348
       ,346
       ,344
       ,343
       ,341
       ,339
       ,338
       ,336
       ,335
       ,333
       ,331
       ,330
       ,328
       ,327
       ,325
       ,323
       ,322
       ,320
       ,319
       ,317
       ,316
       ,314
       ,312
       ,311
       ,309
       ,308
       ,306
};

    /// <summary>
    /// This is a second table with the same structure and the same mutability as lutT1, but
    /// different values: it begins at 3518 and ends at 292. Index it by position bounded by
    /// lutT2.Length.
    /// </summary>
    public static int[] lutT2= {
  3518
      ,3279
      ,3065
      ,2876
      ,2708
      ,2560
      ,2429
      ,2315
      ,2216
      ,2129
      ,2052
      ,1984
      ,1923
      ,1868
      ,1818
      ,1772
      ,1730
      ,1692
      ,1656
      ,1623
      ,1592
      ,1562
      ,1533
      ,1506
      ,1480
      ,1456
      ,1432
      ,1410
      ,1388
      ,1368
      ,1348
      ,1330
      ,1312
      ,1294
      ,1277
      ,1261
      ,1245
      ,1230
      ,1215
      ,1201
      ,1187
      ,1173
      ,1160
      ,1147
      ,1135
      ,1122
      ,1111
      ,1099
      ,1088
      ,1077
      ,1066
      ,1056
      ,1045
      ,1035
      ,1025
      ,1016
      ,1006
      ,997
      ,988
      ,979
      ,971
      ,962
      ,954
      ,945
      ,937
      ,929
      ,921
      ,914
      ,906
      ,898
      ,891
      ,884
      ,876
      ,869
      ,862
      ,856
      ,849
      ,842
      ,836
      ,829
      ,823
      ,817
      ,811
      ,805
      ,799
      ,793
      ,787
      ,781
      ,776
      ,770
      ,765
      ,759
      ,754
      ,749
      ,744
      ,739
      ,734
      ,729
      ,724
      ,719
      ,714
      ,710
      ,705
      ,701
      ,696
      ,692
      ,687
      ,683
      ,679
      ,675
      ,670
      ,666
      ,662
      ,658
      ,654
      ,650
      ,646
      ,642
      ,638
      ,634
      ,631
      ,627
      ,623
      ,619
      ,616
      ,612
      ,608
      ,605
      ,601
      ,597
      ,594
      ,590
      ,587
      ,583
      ,580
      ,576
      ,573
      ,570
      ,566
      ,563
      ,560
      ,556
      ,553
      ,550
      ,547
      ,543
      ,540
      ,537
      ,534
      ,531
      ,528
      ,525
      ,522
      ,519
      ,516
      ,513
      ,510
      ,507
      ,504
      ,501
      ,498
      ,496
      ,493
      ,490
      ,487
      ,484
      ,482
      ,479
      ,476
      ,474
      ,471
      ,468
      ,466
      ,463
      ,460
      ,458
      ,455
      ,453
      ,450
      ,448
      ,445
      ,443
      ,440
      ,438
      ,436
      ,433
      ,431
      ,428
      ,426
      ,424
      ,421
      ,419
      ,417
      ,414
      ,412
      ,410
      ,408
      ,405
      ,403
      ,401
      ,399
      ,397
      ,394
      ,392
      ,390
      ,388
      ,386
      ,384
      ,382
      ,380
      ,378
      ,375
      ,373
      ,371
      ,369
      ,367
      ,365
      ,363
      ,361
      ,359
      ,357
      ,355
      ,353
      ,351
      ,350
      ,348
      ,346
      ,344
      ,342
      ,340
      ,338
      ,336
      ,334
      ,332
      ,330
      ,329
      ,327
      ,325
      ,323
      ,321
      ,319
      ,317
      ,316
      ,314
      ,312
      ,310
      ,308
      ,306
      ,305
      ,303
      ,301
      ,299
      ,297
      ,296
      ,294
      ,292
      };

    }
}
