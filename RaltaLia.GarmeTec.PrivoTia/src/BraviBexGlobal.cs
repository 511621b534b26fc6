/*
 * Holds the library's shared vocabulary. It has numeric limits, device and firmware ranges, nested
 * enums for commands, instruments, meter functions and errors, one data-callback delegate type per
 * instrument, and two static helpers that reorder channel indices. Every member is a compile-time
 * constant, a type or a pure static method, so the class keeps no state and needs no instance or
 * call order. Most enums take their values from declaration position, so inserting or reordering
 * members changes the integer of every later member. RangeSelection, Module, Command9063 and the
 * first member of Commands set some or all values explicitly.
 */
using RaltaLia.Settings;
using System.Threading.Tasks;

namespace RaltaLia.GarmeTec.PrivoTia
{
    public class BraviBexGlobal
    {
        /// <summary>
        /// The compatible firmware numbers form closed ranges per module, 1970–1989 and 780–799,
        /// and the FIRST_ bounds also feed the two form-factor minimums below.
        /// </summary>
        public const int FIRST_FIRMWARE_9063_COMPATIBLE = 1970;
        public const int LAST_FIRMWARE_9063_COMPATIBLE = 1989;
        public const int FIRST_FIRMWARE_8960_COMPATIBLE = 780;
        public const int LAST_FIRMWARE_8960_COMPATIBLE = 799;
        public const string DAI_VERSION = "3.23";

        /// <summary>
        /// Integer division drops the last two digits before scaling back: 1970 / 100 = 19, times
        /// 100 is 1900, plus 2 gives 1902. The int cast has no effect because both operands are
        /// already int. For the 8960 line, 780 / 100 = 7, times 100 is 700, plus 20 gives 720.
        /// Changing a FIRST_ constant moves these values with it.
        /// </summary>
        public const int FIRMWARE_9063_FORM_FACTOR_MIN = ((int)(FIRST_FIRMWARE_9063_COMPATIBLE / 100)) * 100 + 2;
        public const int FIRMWARE_8960_FORM_FACTOR_MIN = ((int)(FIRST_FIRMWARE_8960_COMPATIBLE / 100)) * 100 + 20;

        /// <summary>
        /// The EMS range is 1–50 and the A4 range is 51–100, with 255 as a separate marker. The
        /// values 0 and 101–254 belong to none of them.
        /// </summary>
        public const byte FORM_FACTOR_EMS_MIN = 1;
        public const byte FORM_FACTOR_EMS_MAX = 50;
        public const byte FORM_FACTOR_A4_MIN = 51;
        public const byte FORM_FACTOR_A4_MAX = 100;
        public const byte FORM_FACTOR_OLD = 255;

        /// <summary>
        /// Each high/low pair is symmetric around zero, and high is ten times low: voltage spans
        /// ±800 against ±80, current ±40 against ±4.
        /// </summary>
        public const float VOLTAGE_HIGH_MAX_RANGE = 800;
        public const float VOLTAGE_HIGH_MIN_RANGE = -800;
        public const float VOLTAGE_LOW_MAX_RANGE = 80;
        public const float VOLTAGE_LOW_MIN_RANGE = -80;
        public const float CURRENT_HIGH_MAX_RANGE= 40;
        public const float CURRENT_HIGH_MIN_RANGE= -40;
        /// <summary>
        /// The 230 variant holds the same ±40 as the general high current range.
        /// </summary>
        public const float CURRENT_HIGH_MAX_230_RANGE= 40;
        public const float CURRENT_HIGH_MIN_230_RANGE= -40;
        public const float CURRENT_LOW_MAX_RANGE = 4;
        public const float CURRENT_LOW_MIN_RANGE = -4;
        public const float AI_MAX_RANGE = 10;
        public const float AI_MIN_RANGE = -10;
        public const int NB_DIGITAL_OUTPUT = 2;

        /// <summary>
        /// Values follow position, from Net120_60 = 0 to Net220_60 = 4, so Net220_60 sits after
        /// Net240_50 rather than next to Net220_50.
        /// </summary>
        public enum ACNetwork
        {
            Net120_60,
            Net220_50,
            Net230_50,
            Net240_50,
            Net220_60
        }

        /// <summary>
        /// NB_AI_TYPE is defined as Phase + 1, which is 9 for these nine members. A member appended
        /// after Phase is counted only if that constant is changed to refer to it.
        /// </summary>
        public enum AITypeEnum
        {
            Voltage, Current, Speed, Speed89601x, Torque8960, Torque, Frequency, Ratio, Phase
        }

        /// <summary>
        /// Only FirmwareVersion is pinned at 0x10. FormFactor and RevisionNumber follow as 0x11 and
        /// 0x12, and UpdateFirmwareAuto is set on its own to 0xAA.
        /// </summary>
        public enum Command9063
        {
            FirmwareVersion = 0x10,
            FormFactor,
            RevisionNumber,
            UpdateFirmwareAuto = 0xAA
        }

        /// <summary>
        /// Starting at 1 makes each value one more than its position. So AskScopeData is 3,
        /// DigitalOutput is 41 and EnableWatchDog8960, the ninetieth member, is 90, and no member
        /// has the value 0. Adding a member anywhere but the end renumbers every member after it.
        /// </summary>
        public enum Commands
        {
            SetInitTable=1,
            SetOutputTable,
            AskScopeData,
            AskPhasorData,
            SetInitControl,
            AskMeteringData,
            SetInitTableForPhasorRef,
            AskPhasorRef,
            SetInit8960,
            Ask8960Data,
            Ask8960Switch,
            AskHarmonicData,
            SetLookup8960,
            AskHarmonicDataAutomatic,
            AskScopeInterrupt,
            CloseLVDAM,
            SetFrictionLookup8960,
            Ask8960Speed,
            SetFrictionCompensationMode,
            SetCopyDefaultFriction,
            Start8960,
            Close8960,
            OverwriteFrictionLUT,
            Set8960LanguageAndUnits,
            AskChopperData,
            SetInitThyristor,
            AskThyristorData,
            AskScopeHardData,
            WaitingScopeData,
            SetRelayOrEncoderTable,
            AskSeriesCompensationData,
            OpenChopper,
            CloseChopper,
            OpenThyristor,
            CloseThyristor,
            WatchDog9063,
            AskFlagForData,
            OpenPwmRectifier,
            ClosePwmRectifier,
            AskPwmRectifierData,
            DigitalOutput,
            OpenHomeEnergy,
            CloseHomeEnergy,
            AskHomeEnergyData,
            OpenStatCom,
            CloseStatCom,
            AskStatComData,
            OpenPmsm,
            ClosePmsm,
            AskPmsmData,
            OpenGeneratorCtrl,
            CloseGeneratorCtrl,
            AskGeneratorCtrlData,
            SetInitSvc,
            AskSvcData,
            OpenSvc,
            CloseSvc,
            OpenSynchroscope,
            CloseSynchroscope,
            AskSynchroscopeData,
            WaitingMeteringData,
            OpenDfig,
            CloseDfig,
            AskDfigData,
            Initialize8540,
            StartSpeedForward8540,
            StartSpeedReverse8540,
            StopSpeed8540,
            Set8540Speed,
            Set8540Torque,
            Ask8540Data,
            StartTorque8540,
            StopTorque8540,
            SetTorqueMode8540,
            SetSpeedMode8540,
            SetCancelFrictionCompensationMode,
            SetInertiaCalibrationMode,
            SetCancelInertiaCalibrationMode,
            Ask8960SpeedsForInertia,
            FlashTorqueValues,
            Ask8960Irradiance,
            Ask8960kVrpm,
            SetkVrpmCalibrationMode,
            SetCancelkVrpmCalibrationMode,
            Write8960kVrpm,
            AskBatteryData,
            DisableWatchDog,
            DisableWatchDog8960,
            EnableWatchDog,
            EnableWatchDog8960
        }

        /// <summary>
        /// Connected comes first, so default(ConnectionState) and a zeroed field read as Connected,
        /// not Unconnected.
        /// </summary>
        public enum ConnectionState
        {
            Connected, Unconnected
        }

        /// <summary>
        /// Open and Close members come in pairs, each Open on an even value and its Close on the
        /// next odd one: OpenChopper 0 and CloseChopper 1, up to OpenVelo 20 and CloseVelo 21.
        /// These values differ from the same-named members of Commands, where OpenChopper is 32.
        /// </summary>
        public enum CtrlSimpleCommand
        {
            OpenChopper, CloseChopper,
            OpenThyristor, CloseThyristor,
            OpenPwmRectifier, ClosePwmRectifier,
            OpenHomeEnergy, CloseHomeEnergy,
            OpenPmsm, ClosePmsm,
            OpenSvc, CloseSvc,
            OpenStatCom, CloseStatCom,
            OpenGeneratorCtrl, CloseGeneratorCtrl,
            OpenSynchroscope, CloseSynchroscope,
            OpenDfig, CloseDfig,
            OpenVelo, CloseVelo
        }

        /// <summary>
        /// Single inputs come first, then all six pairs, all four triples and the full I1–I4 set,
        /// then AVG and PNZ. So AI1 has the value 17 and AI8 the value 24.
        /// </summary>
        public enum CurrentIFunction
        {
            I1, I2, I3, I4, I1I2, I1I3, I1I4, I2I3, I2I4, I3I4, I1I2I3, I1I2I4, I1I3I4, I2I3I4, I1I2I3I4, AVG, PNZ,
            AI1,AI2,AI3,AI4,AI5,AI6,AI7,AI8
        }

        /// <summary>
        /// Its seven members match NB_DAI_INSTRUMENT, which is a literal and does not follow if
        /// members are added.
        /// </summary>
        public enum DaiInstrument
        {
            Metering, Scope, Phasor, Harmonic, AnalogOutput1, AnalogOutput2, DigitalOutput
        }

        public enum EIMode
        {
            AC, DC, MODE_AC_1, MODE_AC_2, MODE_AC_3, MODE_AC_4, MODE_AC_5, MODE_AC_6, MODE_AC_7, MODE_AC_8, MODE_AC_9, MODE_AC_10, MODE_AC_11, MODE_AC_12,
            MODE_AC_13, MODE_AC_14, MODE_AC_15, MODE_AC_H, MODE_AC_THD, MODE_AC_THD1, CF
        }

        public enum EfficiencyFunction
        {
            PMP1, PMP1P2, PMP1P2P3, P2P1, P1PM, P1P2PM, P1P2P3PM, P3P4P1P2
        }

        /// <summary>
        /// Each member carries a Translation attribute naming the same resource set, with a key
        /// equal to the member's own name.
        /// </summary>
        public enum EncoderEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Encoder180")]
            Encoder180,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Encoder360")]
            Encoder360, 
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Encoder512")]
            Encoder512, 
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Encoder1024")]
            Encoder1024, 
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Encoder2048")]
            Encoder2048
        }

        /// <summary>
        /// EnergyFunction, PowerFactorFunction and ReactivePowerIntegralFunction share one
        /// 16-member layout. Each has four matched E/I members, then six crossed ones, two combined
        /// members and four _3 members, so the same integer selects the corresponding function in
        /// each.
        /// </summary>
        public enum EnergyFunction
        {
            WE1I1, WE2I2, WE3I3, WE4I4, WE1I2, WE1I3, WE1I4, WE2I1, WE3I1, WE4I1, W1W2, W1W2W3, W1_3, W2_3, W3_3, W4_3
        }

        /// <summary>
        /// NO_ERROR is first and so has the value 0, which is also default(ErrorType). All others
        /// are numbered by position, so a new code added anywhere but the end shifts the values of
        /// existing ones.
        /// </summary>
        public enum ErrorType
        {
            NO_ERROR,
            CHOPPER_FEEDBACK_E4, CHOPPER_FEEDBACK_I4, CHOPPER_FEEDBACK_AI2, CHOPPER_FEEDBACK_E4I4, CHOPPER_REFINPUT_AI1,
            DAI_DEVICE_ID_INVALID, DAI_DEVICE_ID_DIFFERENT,
            DECONNECTION_9063, DECONNECTION_8960, RECONNECTION,
            SCOPE_TOO_MANY_CHANNELS,
            THYRISTOR_E4, THYRISTOR_AI1, THYRISTOR_E3, THYRISTOR_I4, THYRISTOR_AI2, THYRISTOR_E3I4,
            CHOPPER_E2, CHOPPER_I2, CHOPPER_E3,
            METERING_TOO_MANY_INPUTS, METERING_NOT_ENOUGH_SAMPLE, CHOPPER_E4, CHOPPER_I4, CHOPPER_I3,
            CHOPPER_AI1AI2AI3, CHOPPER_SYNC,
            PWMRECT_E1, PWMRECT_E2, PWMRECT_E3, PWMRECT_E4, PWMRECT_I1, PWMRECT_I2, PWMRECT_I3, PWMRECT_I4,
            HOME_E2, HOME_E3, HOME_E4, HOME_I2, HOME_I3, HOME_I4,
            STATCOM_E1, STATCOM_E2, STATCOM_E3, STATCOM_E4, STATCOM_I1, STATCOM_I2, STATCOM_I3, STATCOM_I4,
            SVC_E3, SVC_E4, SVC_I3, SVC_I4,
            SYNC_E2, SYNC_E3, SYNC_E4, SYNC_I3, SYNC_I4,
            PMSM_E1, PMSM_E4, PMSM_I3, PMSM_I4, PMSM_AI1, PMSM_AI2, PMSM_AI3, PMSM_AI4, PMSM_SYNC,
            GENERATOR_E1, GENERATOR_E2, GENERATOR_E3, GENERATOR_E4, GENERATOR_I1, GENERATOR_I2, GENERATOR_I3, GENERATOR_I4,
            THERMISTOR_NOT_CONNECTED, THERMISTOR_OVERHEAT, HYDROPOWER_SCADA_CLOSING, HYDROPOWER_SCADA_OPENING, STATCOM_SCADA_CLOSING, STATCOM_SCADA_OPENING, DFIG_SCADA_CLOSING, DFIG_SCADA_OPENING,
            PMSG_CLOSING, PMSG_OPENING, DFIG_OPENING, DFIG_CLOSING,
            DFIG_E4, DFIG_I3, DFIG_I4, DFIG_AI1, DFIG_AI2, DFIG_AI3, DFIG_AI4, DFIG_SYNC,
            RECONNECT_FROM_STANDBY,
            CHOPPER_AI1, CHOPPER_AI2,
            HOME_AI1, HOME_AI2,
            SVC_AI1,
            HVDC_AI1,
            DECONNECTED,
            END_CALIB,
            WRONG_BATTERY_SETTINGS,
            END_CHARGING,
            BATTERY_ALREADY_FULL,
            GENERATOR_LAST_ERROR,
            SYNCHROSCOPE_LAST_ERROR,
            PWM_RECTIFIER_LAST_ERROR
        }

        /// <summary>
        /// The seventeen members before All take the values 0 to 16, and 0x1FFFF sets exactly the
        /// seventeen low bits, one for each of those values. The members themselves are positions,
        /// not single-bit flags, so OR-ing them together does not build a mask shaped like All.
        /// </summary>
        public enum Features
        {
            DAI, Chopper, Thyristor, HomeProduction, SeriesCompensation,
            PWMRectifier, PMSM, HVDC, SVC, SDK, Hydraulic,
            StatCom, Synchroscope, DFIG, ONE_PHASE, TWO_PHASES,
            EXTENSION, All = 0x1FFFF
        }

        public enum Features8960
        {
            Computer, Turbines, PbAcid, NiMH, SolarPanel, SDK,
            LithiumIon, Bicycle
        }

        public enum FormFactor
        {
            EmsStandard, A4, Unknown
        }

        public enum FrequencyFunction
        {
            FE1, FE2, FE3, FE4, FI1, FI2, FI3, FI4,
            AI1,AI2,AI3,AI4,AI5,AI6,AI7,AI8
        }

        public enum FundFreqType
        {
            Network, User, Automatic
        }

        public enum ImpedanceFunction
        {
            RXZE1I1, RXZE2I2, RXZE3I3, RXZE4I4, RXZ_E1I1, RXZ_E2I2, RXZ_E3I3, RXZ_E4I4, RDCE1I1, RDCE2I2, RDCE3I3, RDCE4I4
        }

        /// <summary>
        /// E1–E4 are 0–3, I1–I4 are 4–7 and AI1–AI8 are 8–15, so these sixteen match NB_9063_INPUT.
        /// EncoderAB takes 16, one past that count.
        /// </summary>
        public enum Input { E1, E2, E3, E4, I1, I2, I3, I4, AI1,AI2,AI3,AI4,AI5,AI6,AI7,AI8, EncoderAB }

        /// <summary>
        /// InputRangeE begins with Auto, so its Low is 1 and its High 2. InputRangeI has no Auto,
        /// so there Low is 0 and High is 1. Casting one enum to the other by integer value
        /// therefore lands on a different member.
        /// </summary>
        public enum InputRangeE { [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RangeAuto")] Auto, [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RangeELow")] Low, [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RangeEHigh")]High }
        public enum InputRangeI { [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RangeILow")]  Low, [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RangeIHigh")] High, [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RangeIHighA4")] HighA4 }

        /// <summary>
        /// Members that would start with a digit take a leading underscore, as in _8960Ctrl and
        /// _8540Ctrl, because C# identifiers cannot begin with a digit.
        /// </summary>
        public enum Instrument { Metering, Phasor, Scope, Harmonic, AnalogOutput, Chopper, _8960Ctrl, Thyristor, SeriesCompensation,
                                 PwmRectifier, HomeEnergy, StatCom, Pmsm, Generator, Svc, Synchroscope, Dfig, Velo, _8540Ctrl, DigitalOutput,
                                 Battery}

        /// <summary>
        /// The members are not in numeric order: M4, M10, M16, M6, M12 and M18 come last. So M4 has
        /// the value 12 and M6 the value 15, and meter number n is not the value n - 1. The
        /// eighteen members match NB_METERING_METER.
        /// </summary>
        public enum MeterName { M1, M2, M3, M5, M7, M8, M9, M11, M13, M14, M15, M17, M4, M10, M16, M6, M12, M18 }

        public enum MeterType
        {
            None, Voltage, Current, Power, Efficiency, Impedance, PowerFactor,
            Frequency, Energy, ReactivePowerIntegral, Torque, Speed, Ratio, PhaseAngle, PhaseShift
        }

        /// <summary>
        /// Values are pinned from 1 to 4, so default(Module), which is 0, names no module.
        /// </summary>
        public enum Module
        {
            Module9063 = 1, Module8960 = 2, Module8540 = 3, ModuleBattery = 4
        }

        public enum NbPhaseEnum { SinglePhase, DoublePhase, Full }

        public enum OpeningErrorEnum
        {
            NO_ERROR,
            FILE_NEED_COMPUTER_BASE,
            FILE_NEED_9063,
            FILE_NEED_8960,
            FILE_NEED_BASEPS_PACK,
            FILE_NEED_FASTLEAD_PACK,
            FILE_NEED_NIMH_PACK,
            FILE_NEED_SOLARPANEL_PACK,
            FILE_NEED_BASELD_PACK,
            FILE_NEED_TURBINE_PACK,
            FILE_NEED_BICYCLE_PACK,
            FILE_NEED_LITHIUMION_PACK
        }

        public enum PFMode { True, Disp, Dist }

        public enum PNZMode { P, N, Z }

        public enum PQSMode { P, Q, S }

        /// <summary>
        /// In PhaseAngleFunction, RatioFunction and SpeedFunction each AIn member has the value n,
        /// with None or EncoderAB on 0. TorqueFunction keeps the same spacing with T in slot 7, so
        /// its AI8 is also 8.
        /// </summary>
        public enum PhaseAngleFunction { None, AI1, AI2, AI3, AI4, AI5, AI6, AI7, AI8 }

        public enum PhaseShiftFunction { PSE1I1, PSE2I2, PSE3I3, PSE4I4, PSE1E2, PSE1E3, PSE1E4, PSE2E3, PSE2E4, PSE3E4 }

        public enum PmMode { NC, C }

        public enum PoolAdding { Always, IfNotAdded, Replace }

        public enum PowerFactorFunction
        {
            PFE1I1, PFE2I2, PFE3I3, PFE4I4, PFE1I2, PFE1I3, PFE1I4, PFE2I1, PFE3I1, PFE4I1, PFEI1EI2, PFEI1EI2EI3,
            PF1_3, PF2_3, PF3_3, PF4_3
        }

        public enum PowerFunction
        {
            PQS1, PQS2, PQS3, PQS4, PQS_E1I2, PQS_E1I3, PQS_E1I4, PQS_E2I1, PQS_E3I1, PQS_E4I1, PQS_E4I2, PQS1PQS2, PQS3PQS4,
            PQS1_PQS3, PQS1_3_, PQS2_3_, PQS3_3_, PQS4_3_, MDM_1, MDM_2, MDM_3, MDM_4, MDM_12, MDM_123, PM
        }

        public enum RXZMode { R, X, Z }

        public enum RXZModel { Serial, Parallel }

        /// <summary>
        /// Every member has an explicit value from 1 to 28, so reordering keeps them stable. The
        /// default, 0, matches no member.
        /// </summary>
        public enum RangeSelection
        {
            E3L_E4H_I4H=1, E3L_E4H_I3L_I4H_I2L=2, E3H_E4H_I4L=3, E2L_E3H_E4H_I2L_I3L_I4L=4, E4H=5, E4L=6,
            E1H_E2H_E3H_E4H_I2L_I3L_I4L=7, E2H_E3H_E4H=8, E4H_I3L_I4L=9, E3H_E4H=10, E4H_I3H_I4H=11,
            E1H_E2H_E3H_E4H_I3L_I4L=12, E1H_E2H_E3H_E4H_I1L_I2L_I3L_I4L=13, E2H_E3H_E4H_I3L_I4L=14,
            E3H_E4H_I3L_I4L=15, I4H=16, I4L=17, E4L_I4H=18, I3H_I4H=19, E4H_I3H_I4H_Encoder2048=20,
            E1H_E2H_E3H_E4H_I1L_I3L_I4L=21, E1H_E3H_E4H_I3L_I4L=22, E1H_E2H_E3H_E4H_I1H_I2H_I3L_I4L=23,
            E1H_E2H_E3H_E4H_I1H_I2L_I3L_I4L=24, E1H_Encoder2048=25, E3H=26, E1H_E2H_E3H_E4H_I1L_I2L_I4L=27,
            Encoder360=28
        }

        public enum RatioFunction
        {
            None, AI1, AI2, AI3, AI4, AI5, AI6, AI7, AI8
        }

        /// <summary>
        /// The Σ character is a Unicode letter, so C# accepts it in these identifiers.
        /// </summary>
        public enum ReactivePowerIntegralFunction
        {
            ΣQE1I1, ΣQE2I2, ΣQE3I3, ΣQE4I4, ΣQE1I2, ΣQE1I3, ΣQE1I4, ΣQE2I1, ΣQE3I1, ΣQE4I1,
            ΣQ1ΣQ2, ΣQ1ΣQ2ΣQ3, ΣQ1_3, ΣQ2_3, ΣQ3_3, ΣQ4_3
        }

        /// <summary>
        /// Values run from the widest window down: WindowExtended 0, Normal8Cycles 1 and
        /// Normal2Cycles 2. They line up with NB_PTS_EXTENDED, NB_PTS_8_CYCLES and NB_PTS_2_CYCLES
        /// at 2048, 1024 and 256 points.
        /// </summary>
        public enum SamplingWindow { [System.ComponentModel.Description("LKEY_3")]WindowExtended, [System.ComponentModel.Description("LKEY_2")]Normal8Cycles, [System.ComponentModel.Description("LKEY_1")]Normal2Cycles }

        public enum SpeedFunction
        {
            EncoderAB, AI1, AI2, AI3, AI4, AI5, AI6, AI7, N
        }

        public enum TorqueFunction
        {
            None, AI1, AI2, AI3, AI4, AI5, AI6, T, AI8
        }

        public enum UnitsEnum
        { 
            [System.ComponentModel.Description("LKEY_27")]SI, 
            [System.ComponentModel.Description("LKEY_28")]SI_PM_HP, 
            [System.ComponentModel.Description("LKEY_29")]IMPERIAL_PM_W, 
            [System.ComponentModel.Description("LKEY_30")]IMPERIAL 
        }

        /// <summary>
        /// Voltage inputs follow the same layout as CurrentIFunction, with singles, pairs, triples,
        /// the full set, AVG and PNZ first. So AI1 is 17 and AI8 is 24 in both enums, and the two
        /// match member for member by value.
        /// </summary>
        public enum VoltageFunction
        {
            E1, E2, E3, E4, E1E2, E1E3, E1E4, E2E3, E2E4, E3E4,
            E1E2E3, E1E2E4, E1E3E4, E2E3E4, E1E2E3E4, AVG, PNZ,
            AI1, AI2, AI3, AI4, AI5, AI6, AI7, AI8
        }

        /// <summary>
        /// All seventeen handler types share one signature taking a float array. A method fitting
        /// one fits them all, but a delegate of one type cannot be assigned to a variable of
        /// another without wrapping it in a new delegate.
        /// </summary>
        public delegate void Transfer8540Handler(float[] data);
        public delegate void Transfer8960Handler(float[] data);
        public delegate void TransferBatteryHandler(float[] data);
        public delegate void TransferChopperHandler(float[] data);
        public delegate void TransferDfigHandler(float[] data);
        public delegate void TransferGeneratorCtrlHandler(float[] data);
        public delegate void TransferHarmonicHandler(float[] data);
        public delegate void TransferHomeEnergyHandler(float[] data);
        public delegate void TransferMeteringHandler(float[] data);
        public delegate void TransferPhasorHandler(float[] data);
        public delegate void TransferPmsmHandler(float[] data);
        public delegate void TransferPwmRectifierHandler(float[] data);
        public delegate void TransferScopeHandler(float[] data);
        public delegate void TransferStatComHandler(float[] data);
        public delegate void TransferSvcHandler(float[] data);
        public delegate void TransferSynchroscopeHandler(float[] data);
        public delegate void TransferThyristorHandler(float[] data);

        /// <summary>
        /// Up to three 9063 modules are allowed, simulation uses the same three, and at most one
        /// each of the 8960, 8540 and battery modules.
        /// </summary>
        public const int NB_9063_MAX = 3;
        public const int NB_9063_IN_SIMULATION = 3;
        public const int NB_8960_MAX = 1;
        public const int NB_8540_MAX = 1;
        public const int NB_BATTERY_MAX = 1;
        public const int NB_BATTERY_DATA = 1;
        public const int NB_DIGITAL_OUTPUT_MAX = 1;
        public const int NB_9063_E_INPUT = 4;
        public const int NB_9063_I_INPUT = 4;
        public const int NB_9063_AI_INPUT = 8;
        public const int NB_9063_INPUT = 16;
        public const int NB_DAI_INSTRUMENT = 7;

        public const int CLOCK_FREQ_9063 = 72000000;
        public const float SAMPLE_FREQ_MAX = 512000.0f;

        public const int NB_9063_IMPLEMENTED_FUNCTIONALITIES = 18;
        public const int NB_8960_IMPLEMENTED_FUNCTIONALITIES = 7;
        /// <summary>
        /// Phase is the ninth AITypeEnum member with value 8, so this evaluates to 9 at compile
        /// time.
        /// </summary>
        public const int NB_AI_TYPE = (int)AITypeEnum.Phase + 1;

        public const int NB_PHASOR_ACQ_POINTS = 1024;
        public const int NB_PHASOR_CHANNEL = 8;
        public const int NB_PHASOR_REF_ACQ_POINTS = 2048;
        public const float REF_PHASOR_ACQ_TIME = 0.16f;
        public const float REF_PHASOR_ACQ_TIME_LOW_FREQ = 1f;

        /// <summary>
        /// The phasor ceiling of 512000 equals SAMPLE_FREQ_MAX and HARMONIC_FREQ_ECH_MAX, but each
        /// is its own literal.
        /// </summary>
        public const float PHASOR_FREQ_ECH_MIN = 500f;
        public const float PHASOR_FREQ_ECH_MAX = 512000.0f;

        public const int NBR_ACQ_POINTS_MAX = 2048;
        /// <summary>
        /// The user can add a maximum of 18 meters
        /// </summary>
        public const int NB_METERING_METER = 18;
        public const int NB_METERING_LAYOUT = 4;
        /// <summary>
        /// Point counts scale from 128 per cycle: 2 cycles give 256 and 8 cycles give 1024. The
        /// extended 2048 is 16 cycles and NB_PTS_MAX at 16384 is 128 cycles. All are literals, so
        /// changing NB_PTS_PER_CYCLE leaves the others as they are.
        /// </summary>
        public const int NB_PTS_PER_CYCLE = 128;
        public const int NB_PTS_2_CYCLES = 256;
        public const int NB_PTS_8_CYCLES = 1024;
        public const int NB_PTS_EXTENDED = 2048;
        public const int NB_PTS_MAX = 16384;
        public const int METER_MIN_WIDTH = 121;
        public const int METER_MIN_WIDTH_FOR_ONE_COL = 155;

        public const int METER_MIN_HEIGHT = 121;

        // code harmonic (phasor)
        public const int NB_HARMONIC_DATA = 43;

        public const int HARM_MAX_NUMBER_OF_HARMONIC = 40;
        public const int HARM_MAX_NUMBER_OF_DISTORTION = 2;
        public const int HARMONIC_MAX_DISTORTION = 1000000;

        public const int HARM_NB_ECH_MAX = 16384;
        public const int HARM_NB_ECH_MIN = 512;

        public const int HARM_NB_CYCLE_MAX = 15;
        public const int HARM_NB_CYCLE_MIN = 1;

        public const float HARMONIC_FREQ_ECH_MAX = 512000.0f;

        /// <summary>
        /// 8192 points at a rate of 8192 gives a ratio of exactly 1, one second of capture when the
        /// rate is per second. 8192 also lies within the HARM_NB_ECH range of 512 to 16384.
        /// </summary>
        public const int HARM_NB_PTS_AUTO = 8192;
        public const float HARM_FREQ_ECH_AUTO = 8192f;

        /// <summary>
        /// Standard gravity in metres per second squared, rounded to 9.81.
        /// </summary>
        public const float G = 9.81F;

        /// <summary>
        /// Square root of 3 to eight decimals, the ratio of line-to-line to line-to-neutral voltage
        /// in a balanced three-phase system.
        /// </summary>
        public const double RAD3 = 1.73205081;

        /// <summary>
        /// Unit conversion factors: 8.85074384 is inch-pounds-force per newton-metre, 2.20462262
        /// pounds per kilogram, 39.3700787 inches per metre, 745.7 watts per horsepower and
        /// 23.73036 pound-square-feet per kilogram-square-metre.
        /// </summary>
        public const double TORQUE_FACT = 8.85074384;
        public const double SPEED_FACT = 2.2356;
        public const double MASS_FACT = 2.20462262;
        public const double LEN_FACT = 39.3700787;
        public const double HP_FACT = 745.7;
        public const double INERTIA_FACT = 23.73036;
        public const int RDM_MAX = 100;
        public const int RXZ_MAX = 10000;
        public const int FILTERING_FACTOR_DEFAULT_VALUE = 1;

        /// <summary>
        /// Interleaves the first eight indices. Org k from 0 to 3 maps to the even slot 2k, and org
        /// k from 4 to 7 maps to the odd slot 2(k - 4) + 1. For example, org 2 gives 4 and org 5
        /// gives 3. Any other value, including negatives and anything from 8 up, comes back
        /// unchanged.
        /// </summary>
        public static int FromOrgToAcq(int org)
        {
            if (org == 0)
                return 0;
            if (org == 1)
                return 2;
            if (org == 2)
                return 4;
            if (org == 3)
                return 6;
            if (org == 4)
                return 1;
            if (org == 5)
                return 3;
            if (org == 6)
                return 5;
            if (org == 7)
                return 7;
            return org;
        }

        /// <summary>
        /// Inverse of FromOrgToAcq. An even acq a below 8 gives a / 2, and an odd one gives 4 + (a
        /// - 1) / 2, so acq 3 gives 5, matching org 5 → 3. Values outside 0–7 pass through, so
        /// FromAcqToOrg(FromOrgToAcq(x)) returns x for every int.
        /// </summary>
        public static int FromAcqToOrg(int acq)
        {
            if (acq == 0)
                return 0;
            if (acq == 1)
                return 4;
            if (acq == 2)
                return 1;
            if (acq == 3)
                return 5;
            if (acq == 4)
                return 2;
            if (acq == 5)
                return 6;
            if (acq == 6)
                return 3;
            if (acq == 7)
                return 7;
            return acq;
        }
    }

}
