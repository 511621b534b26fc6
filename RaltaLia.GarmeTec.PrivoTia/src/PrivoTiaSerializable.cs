/*
 * Holds persisted settings in two serializable classes that implement IEmsSerializable. The first
 * class stores many enum, int and float values typed by BraviBex8960, proportional and integral
 * gains, a resizable table of value pairs, and window layout. The second class stores a smaller
 * set of ints and floats with the same window-layout members. Each class is a flat set of get/set
 * properties over private fields, and field initializers give a new instance its starting values.
 * Each class has an Equals overload that compares a fixed list of members and stops at the first
 * difference. In the first class, PtUserLength and the pair table share state: setting the length
 * rebuilds the table, so it must be set before any pair is written.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RaltaLia.Instruments;
using RaltaLia.Settings;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Marked [Serializable], so formatter-based serialization works on its private fields directly
    /// rather than through the properties. The PtUserLength setter and the constructor do not run
    /// during that kind of restore.
    /// </summary>
    [Serializable]
    public class LV8960CtrlSerializable : IEmsSerializable
    {
        #region Constructor
        /// <summary>
        /// Runs after the field initializers, so mlUserDefined already holds a 20-slot outer array.
        /// This fills every slot with its own two-element float array, which gives 20 zeroed pairs
        /// to match the initial ptUserLength of 20.
        /// </summary>
        public LV8960CtrlSerializable()
        {
            // The bound 20 repeats the sizes in the ptUserLength and mlUserDefined initializers.
            // If the outer array grows and this bound does not, the extra rows stay null and
            // reading or writing them throws NullReferenceException. If the array shrinks, this
            // loop throws IndexOutOfRangeException.
            for(int i = 0; i < 20; i++)
            {
                mlUserDefined[i] = new float[2];
            }
        }
        #endregion
        #region Public functions
        /// <summary>
        /// Returns true only when every member in the chain below matches the same member of
        /// compare. compare must not be null: the first property read on it throws
        /// NullReferenceException. The tscStep3Current entry reads this instance's field and
        /// compare's property, and both return the same stored value.
        /// </summary>
        public bool Equals(LV8960CtrlSerializable compare)
        {
            // The || chain short-circuits, so checking ends at the first differing member. Some
            // members are not in the chain: RecordData, Polarity, BatteryType, DischargerType,
            // EmulatorTypePS, ChargerTypeLeadAcid, ChargerTypeNiMH, WindowState, the six speed and
            // torque gains, PtUserLength and the MlUserDefined table. Two instances that differ
            // only in those still compare equal.
            if (PRatio != compare.PRatio
                || PSType != compare.PSType
                || LdType != compare.LdType
                || ThermistorType != compare.ThermistorType
                || Direction != compare.Direction
                || EmulatorType != compare.EmulatorType
                || OverHeat != compare.OverHeat
                || OpStatus != compare.OpStatus
                || VoltageCtrl != compare.VoltageCtrl
                || CurrentCtrl != compare.CurrentCtrl
                || SolarIrradianceCtrl != compare.SolarIrradianceCtrl
                || TorqueCtrl != compare.TorqueCtrl
                || SpeedCtrl != compare.SpeedCtrl
                || WindCtrl != compare.WindCtrl
                || VaneCtrl != compare.VaneCtrl
                || EcuCtrl != compare.EcuCtrl
                || Voltage != compare.Voltage
                || VoltagePlus != compare.VoltagePlus
                || VoltageNeg != compare.VoltageNeg
                || Current != compare.Current
                || CurrentPlus != compare.CurrentPlus
                || CurrentNeg != compare.CurrentNeg
                || ACSourceVoltage != compare.ACSourceVoltage
                || ACSourceFrequency != compare.ACSourceFrequency
                || ACSource50HzVoltage != compare.ACSource50HzVoltage
                || ACSource60HzVoltage != compare.ACSource60HzVoltage
                || FloFloatVoltage != compare.FloFloatVoltage
                || FlaMaxCurrent != compare.FlaMaxCurrent
                || FlaGassingVoltage != compare.FlaGassingVoltage
                || FlaCCurrent != compare.FlaCCurrent
                || FlaFloatVoltage != compare.FlaFloatVoltage
                || CvCurrent != compare.CvCurrent
                || CvCutOffVoltage != compare.CvCutOffVoltage
                || Tco != compare.Tco
                || TcCurrent != compare.TcCurrent
                || TcTimeLimit != compare.TcTimeLimit
                || DVCurrent != compare.DVCurrent
                || DVDV != compare.DVDV
                || DTCurrent != compare.DTCurrent
                || DTdTdt != compare.DTdTdt
                || TscStep1Current != compare.TscStep1Current
                || TscStep1dTdt != compare.TscStep1dTdt
                || TscStep2Current != compare.TscStep2Current
                || TscStep2Duration != compare.TscStep2Duration
                || tscStep3Current != compare.TscStep3Current
                || DisCurrent != compare.DisCurrent
                || DisDuration != compare.DisDuration
                || DisCutOffVoltage != compare.DisCutOffVoltage
                || TqTorque2Quad != compare.TqTorque2Quad
                || SpPrimeMover != compare.SpPrimeMover
                || SpeedDroop != compare.SpeedDroop
                || Droop != compare.Droop
                || NominalTorque != compare.NominalTorque
                || SpPrimeMoverCW != compare.SpPrimeMoverCW
                || SpPrimeMoverCCW != compare.SpPrimeMoverCCW
                || SpCSPrimeMoverCW != compare.SpCSPrimeMoverCW
                || SpCSPrimeMoverCCW != compare.SpCSPrimeMoverCCW
                || SpSpeed4Quad != compare.SpSpeed4Quad
                || TqPrimeMover != compare.TqPrimeMover
                || TqCTPrimeMoverCW != compare.TqCTPrimeMoverCW
                || TqCTPrimeMoverCCW != compare.TqCTPrimeMoverCCW
                || MlInertia != compare.MlInertia
                || MlFrictionTorque != compare.MlFrictionTorque
                || SsStartSpeed != compare.SsStartSpeed
                || SsFinishSpeed != compare.SsFinishSpeed
                || SsStepNumber != compare.SsStepNumber
                || SsStepTime != compare.SsStepTime
                || TsStartTorque != compare.TsStartTorque
                || TsFinishTorque != compare.TsFinishTorque
                || TsStepNumber != compare.TsStepNumber
                || TsStepTime != compare.TsStepTime
                || WtWindSpeed != compare.WtWindSpeed
                || WtAirDensity != compare.WtAirDensity
                || WtType != compare.WtType
                || WtAutoPitch != compare.WtAutoPitch
                || WtPowerLimit != compare.WtPowerLimit
                || WtPitch != compare.WtPitch
                || WtInertia != compare.WtInertia
                || WtGearRatio != compare.WtGearRatio
                || SpeNbrInSeries != compare.SpeNbrInSeries
                || SpeNbrInParallel != compare.SpeNbrInParallel
                || SpeIrradiance != compare.SpeIrradiance
                || SpePanelCtrl != compare.SpePanelCtrl
                || SpePanelTilt != compare.SpePanelTilt
                || SpePanelAzimuth != compare.SpePanelAzimuth
                || SpeSunAltitude != compare.SpeSunAltitude
                || SpeSunAzimuth != compare.SpeSunAzimuth
                || HtInertia != compare.HtInertia
                || HtType != compare.HtType
                || HtVaneSpeedMax != compare.HtVaneSpeedMax
                || EnInertia != compare.EnInertia
                || EnType != compare.EnType
                || EnFuelRackPosition != compare.EnFuelRackPosition
                || BiMass != compare.BiMass
                || BiWheelDiam != compare.BiWheelDiam
                || BiCoeffRoll != compare.BiCoeffRoll
                || BiGearRatio != compare.BiGearRatio
                || BiArea != compare.BiArea
                || BiDrag != compare.BiDrag
                || BiAirDensity != compare.BiAirDensity
                || BiWindSpeed != compare.BiWindSpeed
                || BiRoadGrade != compare.BiRoadGrade
                || BiPowerRider != compare.BiPowerRider
                || WindowLocation != compare.WindowLocation
                || WindowSize != compare.WindowSize
                || DockRightPortion != compare.DockRightPortion
                || Splitter != compare.Splitter)
            {
                // Reached on the first mismatch. Float and double members are compared exactly, so
                // values that differ only in rounding lead here. A NaN in any compared member also
                // leads here, even when an instance is compared with itself, because NaN != NaN is
                // true.
                return false;
            }
            // Reached only after every member in the chain matched. WindowLocation matches when
            // both X and Y are equal, and WindowSize matches when both Width and Height are equal.
            return true;
        }
        #endregion
        #region Public fields
        /// <summary>
        /// Like every property in this class, a plain pass-through to its field with no validation,
        /// conversion or change notification. Range and consistency rules therefore belong to the
        /// code that sets these values.
        /// </summary>
        public YesNo RecordData
        {
            get { return recordData; }
            set { recordData = value; }
        }

        /// <summary>
        /// Starts as PulleyRatio._24_24 from its field initializer. pRatio and spePanelCtrl are the
        /// only enum fields here that have an explicit start value; the rest start at their enum's
        /// zero value.
        /// </summary>
        public BraviBex8960.PulleyRatio PRatio
        {
            get { return pRatio; }
            set { pRatio = value; }
        }

        public BraviBex8960.PowerSupplyType PSType
        {
            get { return psType; }
            set { psType = value; }
        }

        public BraviBex8960.LoadType LdType
        {
            get { return ldType; }
            set { ldType = value; }
        }

        public int ThermistorType
        {
            get { return thermistorType; }
            set { thermistorType = value; }
        }

        public BraviBex8960.DirectionType Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        public BraviBex8960.EmulatorType EmulatorType
        {
            get { return emulatorType; }
            set { emulatorType = value; }
        }

        /// <summary>
        /// This property and the five enum properties after it store whatever value they are given.
        /// C# does not check enum assignments, so an int cast to one of these types is kept even
        /// when it names no defined member.
        /// </summary>
        public BraviBex8960.PolarityEnum Polarity
        {
            get { return polarity; }
            set { polarity = value; }
        }

        public BraviBex8960.BatteryTypeEnum BatteryType
        {
            get { return batteryType; }
            set { batteryType = value; }
        }

        public BraviBex8960.DischargerTypeEnum DischargerType
        {
            get { return dischargerType; }
            set { dischargerType = value; }
        }

        public BraviBex8960.EmulatorTypePSEnum EmulatorTypePS
        {
            get { return emulatorTypePS; }
            set { emulatorTypePS = value; }
        }

        public BraviBex8960.ChargerTypeLeadAcidEnum ChargerTypeLeadAcid
        {
            get { return chargerTypeLeadAcid; }
            set { chargerTypeLeadAcid = value; }
        }

        public BraviBex8960.ChargerTypeNiMHEnum ChargerTypeNiMH
        {
            get { return chargerTypeNiMH; }
            set { chargerTypeNiMH = value; }
        }

        public float OverHeat
        {
            get { return overHeat; }
            set { overHeat = value; }
        }

        public int OpStatus
        {
            get { return opStatus; }
            set { opStatus = value; }
        }

        /// <summary>
        /// Each of these int fields from here to EcuCtrl starts at zero. A new instance holds zero
        /// in all of them until a caller sets them.
        /// </summary>
        public int VoltageCtrl
        {
            get { return voltageCtrl; }
            set { voltageCtrl = value; }
        }

        public int CurrentCtrl
        {
            get { return currentCtrl; }
            set { currentCtrl = value; }
        }

        public int SolarIrradianceCtrl
        {
            get { return solarIrradianceCtrl; }
            set { solarIrradianceCtrl = value; }
        }

        public int TorqueCtrl
        {
            get { return torqueCtrl; }
            set { torqueCtrl = value; }
        }

        public int SpeedCtrl
        {
            get { return speedCtrl; }
            set { speedCtrl = value; }
        }

        public int WindCtrl
        {
            get { return windCtrl; }
            set { windCtrl = value; }
        }

        public int VaneCtrl
        {
            get { return vaneCtrl; }
            set { vaneCtrl = value; }
        }

        public int EcuCtrl
        {
            get { return ecuCtrl; }
            set { ecuCtrl = value; }
        }

        public float Voltage
        {
            get { return voltage; }
            set { voltage = value; }
        }

        public float VoltagePlus
        {
            get { return voltagePlus; }
            set { voltagePlus = value; }
        }

        public float VoltageNeg
        {
            get { return voltageNeg; }
            set { voltageNeg = value; }
        }

        public float Current
        {
            get { return current; }
            set { current = value; }
        }

        public float CurrentPlus
        {
            get { return currentPlus; }
            set { currentPlus = value; }
        }

        public float CurrentNeg
        {
            get { return currentNeg; }
            set { currentNeg = value; }
        }

        public float ACSourceVoltage
        {
            get { return acSourceVoltage; }
            set { acSourceVoltage = value; }
        }

        /// <summary>
        /// An int, unlike the float voltages around it. It starts at 40 from its initializer, while
        /// ACSourceVoltage, ACSource50HzVoltage and ACSource60HzVoltage start at zero.
        /// </summary>
        public int ACSourceFrequency
        {
            get { return acSourceFrequency; }
            set { acSourceFrequency = value; }
        }

        public float ACSource50HzVoltage
        {
            get { return acSource50HzVoltage; }
            set { acSource50HzVoltage = value; }
        }

        public float ACSource60HzVoltage
        {
            get { return acSource60HzVoltage; }
            set { acSource60HzVoltage = value; }
        }

        /// <summary>
        /// Starts at 13.8, the same start value as FlaFloatVoltage. The two are separate fields, so
        /// setting one leaves the other unchanged.
        /// </summary>
        public float FloFloatVoltage
        {
            get { return floFloatVoltage; }
            set { floFloatVoltage = value; }
        }

        public float FlaMaxCurrent
        {
            get { return flaMaxCurrent; }
            set { flaMaxCurrent = value; }
        }

        public float FlaGassingVoltage
        {
            get { return flaGassingVoltage; }
            set { flaGassingVoltage = value; }
        }

        public float FlaCCurrent
        {
            get { return flaCCurrent; }
            set { flaCCurrent = value; }
        }

        public float FlaFloatVoltage
        {
            get { return flaFloatVoltage; }
            set { flaFloatVoltage = value; }
        }

        public float CvCurrent
        {
            get { return cvCurrent; }
            set { cvCurrent = value; }
        }

        public float CvCutOffVoltage
        {
            get { return cvCutOffVoltage; }
            set { cvCutOffVoltage = value; }
        }

        public float Tco
        {
            get { return tco; }
            set { tco = value; }
        }

        public float TcCurrent
        {
            get { return tcCurrent; }
            set { tcCurrent = value; }
        }

        public float TcTimeLimit
        {
            get { return tcTimeLimit; }
            set { tcTimeLimit = value; }
        }

        public float DVCurrent
        {
            get { return dVCurrent; }
            set { dVCurrent = value; }
        }

        /// <summary>
        /// Backed by the field dVdV, which differs from the property name only in letter case.
        /// </summary>
        public float DVDV
        {
            get { return dVdV; }
            set { dVdV = value; }
        }

        public float DTCurrent
        {
            get { return dTCurrent; }
            set { dTCurrent = value; }
        }

        public float DTdTdt
        {
            get { return dTdTdt; }
            set { dTdTdt = value; }
        }

        public float TscStep1Current
        {
            get { return tscStep1Current; }
            set { tscStep1Current = value; }
        }

        public float TscStep1dTdt
        {
            get { return tscStep1dTdt; }
            set { tscStep1dTdt = value; }
        }

        public float TscStep2Current
        {
            get { return tscStep2Current; }
            set { tscStep2Current = value; }
        }

        public float TscStep2Duration
        {
            get { return tscStep2Duration; }
            set { tscStep2Duration = value; }
        }

        /// <summary>
        /// Starts at 0.06, the smallest of the three TSC step currents set by the initializers:
        /// step 1 is 1.0, step 2 is 0.2 and step 3 is 0.06.
        /// </summary>
        public float TscStep3Current
        {
            get { return tscStep3Current; }
            set { tscStep3Current = value; }
        }

        public float DisCurrent
        {
            get { return disCurrent; }
            set { disCurrent = value; }
        }

        public float DisDuration
        {
            get { return disDuration; }
            set { disDuration = value; }
        }

        public float DisCutOffVoltage
        {
            get { return disCutOffVoltage; }
            set { disCutOffVoltage = value; }
        }

        public float TqTorque2Quad
        {
            get { return tqTorque2Quad; }
            set { tqTorque2Quad = value; }
        }

        public float SpPrimeMover
        {
            get { return spPrimeMover; }
            set { spPrimeMover = value; }
        }

        public BraviBex8960.SpeedDroopType SpeedDroop
        {
            get { return speedDroop; }
            set { speedDroop = value; }
        }

        public float Droop
        {
            get { return droop; }
            set { droop = value; }
        }

        public float NominalTorque
        {
            get { return nominalTorque; }
            set { nominalTorque = value; }
        }

        public float SpPrimeMoverCW
        {
            get { return spPrimeMoverCW; }
            set { spPrimeMoverCW = value; }
        }

        public float SpPrimeMoverCCW
        {
            get { return spPrimeMoverCCW; }
            set { spPrimeMoverCCW = value; }
        }

        public float SpCSPrimeMoverCW
        {
            get { return spCSPrimeMoverCW; }
            set { spCSPrimeMoverCW = value; }
        }

        public float SpCSPrimeMoverCCW
        {
            get { return spCSPrimeMoverCCW; }
            set { spCSPrimeMoverCCW = value; }
        }

        public float SpSpeed4Quad
        {
            get { return spSpeed4Quad; }
            set { spSpeed4Quad = value; }
        }

        public float TqPrimeMover
        {
            get { return tqPrimeMover; }
            set { tqPrimeMover = value; }
        }

        public float TqCTPrimeMoverCW
        {
            get { return tqCTPrimeMoverCW; }
            set { tqCTPrimeMoverCW = value; }
        }

        public float TqCTPrimeMoverCCW
        {
            get { return tqCTPrimeMoverCCW; }
            set { tqCTPrimeMoverCCW = value; }
        }

        public float MlInertia
        {
            get { return mlInertia; }
            set { mlInertia = value; }
        }

        public float MlFrictionTorque
        {
            get { return mlFrictionTorque; }
            set { mlFrictionTorque = value; }
        }

        public float SsStartSpeed
        {
            get { return ssStartSpeed; }
            set { ssStartSpeed = value; }
        }

        public float SsFinishSpeed
        {
            get { return ssFinishSpeed; }
            set { ssFinishSpeed = value; }
        }

        /// <summary>
        /// Held as a float, not an int, and starts at 25. A caller that needs a whole step count
        /// must round or truncate it. With the defaults, the values run from ssStartSpeed 0 to
        /// ssFinishSpeed 1000.
        /// </summary>
        public float SsStepNumber
        {
            get { return ssStepNumber; }
            set { ssStepNumber = value; }
        }

        public float SsStepTime
        {
            get { return ssStepTime; }
            set { ssStepTime = value; }
        }

        public float TsStartTorque
        {
            get { return tsStartTorque; }
            set { tsStartTorque = value; }
        }

        public float TsFinishTorque
        {
            get { return tsFinishTorque; }
            set { tsFinishTorque = value; }
        }

        /// <summary>
        /// Also a float that starts at 25. With the defaults, the values run from tsStartTorque 0
        /// to tsFinishTorque 3, with a step time of 5, the same as the speed series.
        /// </summary>
        public float TsStepNumber
        {
            get { return tsStepNumber; }
            set { tsStepNumber = value; }
        }

        public float TsStepTime
        {
            get { return tsStepTime; }
            set { tsStepTime = value; }
        }

        public float WtWindSpeed
        {
            get { return wtWindSpeed; }
            set { wtWindSpeed = value; }
        }

        public float WtAirDensity
        {
            get { return wtAirDensity; }
            set { wtAirDensity = value; }
        }

        public BraviBex8960.WindTurbineType WtType
        {
            get { return wtType; }
            set { wtType = value; }
        }

        public BraviBex8960.WindTurbineAutoPitchEnum WtAutoPitch
        {
            get { return wtAutoPitch; }
            set { wtAutoPitch = value; }
        }

        public float WtPowerLimit
        {
            get { return wtPowerLimit; }
            set { wtPowerLimit = value; }
        }

        public float WtPitch
        {
            get { return wtPitch; }
            set { wtPitch = value; }
        }

        public float WtInertia
        {
            get { return wtInertia; }
            set { wtInertia = value; }
        }

        public float WtGearRatio
        {
            get { return wtGearRatio; }
            set { wtGearRatio = value; }
        }

        /// <summary>
        /// Starts at 6, and SpeNbrInParallel starts at 30. Both are plain ints with no lower bound,
        /// so zero or negative values are stored as given.
        /// </summary>
        public int SpeNbrInSeries
        {
            get { return speNbrInSeries; }
            set { speNbrInSeries = value; }
        }

        public int SpeNbrInParallel
        {
            get { return speNbrInParallel; }
            set { speNbrInParallel = value; }
        }

        public int SpeIrradiance
        {
            get { return speIrradiance; }
            set { speIrradiance = value; }
        }

        /// <summary>
        /// Starts as PanelCtrlEnum.Automatic from its initializer. The panel tilt and azimuth and
        /// the sun altitude and azimuth properties below are ints that start at 30, 225, 60 and
        /// 225.
        /// </summary>
        public BraviBex8960.PanelCtrlEnum SpePanelCtrl
        {
            get { return spePanelCtrl; }
            set { spePanelCtrl = value; }
        }

        public int SpePanelTilt
        {
            get { return spePanelTilt; }
            set { spePanelTilt = value; }
        }

        public int SpePanelAzimuth
        {
            get { return spePanelAzimuth; }
            set { spePanelAzimuth = value; }
        }

        public int SpeSunAltitude
        {
            get { return speSunAltitude; }
            set { speSunAltitude = value; }
        }

        public int SpeSunAzimuth
        {
            get { return speSunAzimuth; }
            set { speSunAzimuth = value; }
        }

        /// <summary>
        /// Starts at (0, 0), the default Point, because windowLocation has no initializer.
        /// </summary>
        public Point WindowLocation
        {
            get { return windowLocation; }
            set { windowLocation = value; }
        }

        /// <summary>
        /// Starts at 637 by 443 from its initializer, while the location starts at the origin.
        /// </summary>
        public Size WindowSize
        {
            get { return windowSize; }
            set { windowSize = value; }
        }

        /// <summary>
        /// Starts at FormWindowState.Normal, the enum's zero value.
        /// </summary>
        public FormWindowState WindowState
        {
            get { return windowState; }
            set { windowState = value; }
        }

        /// <summary>
        /// A double, unlike the float settings, and it starts at 0. Equals compares it exactly.
        /// </summary>
        public double DockRightPortion
        {
            get { return dockRightPortion; }
            set { dockRightPortion = value; }
        }

        public int Splitter
        {
            get { return splitter; }
            set { splitter = value; }
        }

        public BraviBex8960.HydraulicTurbineType HtType
        {
            get { return htType; }
            set { htType = value; }
        }

        public float HtVaneSpeedMax
        {
            get { return htVaneSpeedMax; }
            set { htVaneSpeedMax = value; }
        }

        public float HtInertia
        {
            get { return htInertia; }
            set { htInertia = value; }
        }

        public BraviBex8960.EngineType EnType
        {
            get { return enType; }
            set { enType = value; }
        }

        public float EnFuelRackPosition
        {
            get { return enFuelRackPosition; }
            set { enFuelRackPosition = value; }
        }

        public float EnInertia
        {
            get { return enInertia; }
            set { enInertia = value; }
        }

        public float BiMass
        {
            get { return biMass; }
            set { biMass = value; }
        }

        public float BiWheelDiam
        {
            get { return biWheelDiam; }
            set { biWheelDiam = value; }
        }

        public float BiCoeffRoll
        {
            get { return biCoeffRoll; }
            set { biCoeffRoll = value; }
        }

        public float BiGearRatio
        {
            get { return biGearRatio; }
            set { biGearRatio = value; }
        }

        public float BiArea
        {
            get { return biArea; }
            set { biArea = value; }
        }

        public float BiDrag
        {
            get { return biDrag; }
            set { biDrag = value; }
        }

        public float BiAirDensity
        {
            get { return biAirDensity; }
            set { biAirDensity = value; }
        }

        public float BiWindSpeed
        {
            get { return biWindSpeed; }
            set { biWindSpeed = value; }
        }

        public float BiRoadGrade
        {
            get { return biRoadGrade; }
            set { biRoadGrade = value; }
        }

        public float BiPowerRider
        {
            get { return biPowerRider; }
            set { biPowerRider = value; }
        }

        /// <summary>
        /// The gains start at 512 and 64 for speed and at 32 and 192 for torque. Both Kd gains
        /// start at zero because their fields have no initializer.
        /// </summary>
        public float SpeedKp
        {
            get { return speedKp; }
            set { speedKp = value; }
        }

        public float SpeedKi
        {
            get { return speedKi; }
            set { speedKi = value; }
        }

        public float SpeedKd
        {
            get { return speedKd; }
            set { speedKd = value; }
        }

        public float TorqueKp
        {
            get { return torqueKp; }
            set { torqueKp = value; }
        }

        public float TorqueKi
        {
            get { return torqueKi; }
            set { torqueKi = value; }
        }

        public float TorqueKd
        {
            get { return torqueKd; }
            set { torqueKd = value; }
        }

        /// <summary>
        /// The number of rows in the MlUserDefined table. Reading it returns the stored count,
        /// which can differ from the array's actual length after MlUserDefined is assigned
        /// directly.
        /// </summary>
        public int PtUserLength
        {
            get { return ptUserLength; }
            set
            {
                // Stored before the array is built. A negative value therefore stays in
                // ptUserLength even though the next line throws OverflowException and leaves the
                // old table in place.
                ptUserLength = value;
                // Replaces the whole table, so every earlier pair is lost, even when the new
                // length equals the old one. To keep existing values, copy them out before setting
                // the length and write them back afterwards.
                mlUserDefined = new float[ptUserLength][];
                // Gives each row its own two-element array so rows never share storage. A length
                // of 0 skips the loop and leaves an empty table. For example, setting 5 gives five
                // rows of {0, 0}, and SetMLUserDefined(4, 1, v) is then the last valid write.
                for (int i = 0; i < ptUserLength; i++)
                {
                    mlUserDefined[i] = new float[2];
                }
            }
        }

        /// <summary>
        /// The getter returns the live array, not a copy, so writes through it change this
        /// instance. The setter keeps the given reference without updating ptUserLength, so after
        /// assigning an 8-row array PtUserLength still reports its old count. A null array is
        /// accepted, and later Get or Set calls then throw NullReferenceException.
        /// </summary>
        public float[][] MlUserDefined
        {
            get { return mlUserDefined; }
            set { mlUserDefined = value; }
        }

        /// <summary>
        /// x selects the row, from 0 to the row count minus 1, and y selects the element, 0 or 1
        /// for rows built by this class. Indexes outside those ranges throw
        /// IndexOutOfRangeException. For example, SetMLUserDefined(3, 1, 2.5f) writes the second
        /// value of the fourth row.
        /// </summary>
        public void SetMLUserDefined(int x, int y, float value)
        {
            mlUserDefined[x][y] = value;
        }

        /// <summary>
        /// Uses the same indexing and range rules as SetMLUserDefined. Entries never written read
        /// back as 0, because new float arrays are zero-filled.
        /// </summary>
        public float GetMLUserDefined(int x, int y)
        {
            return mlUserDefined[x][y];
        }
        #endregion
        #region Private fields
        /// <summary>
        /// Numeric fields without an initializer start at zero, and enum fields without one start
        /// at the enum's zero value. The initializers below are the defaults that a newly
        /// constructed instance reports.
        /// </summary>
        private YesNo recordData;
        private BraviBex8960.PowerSupplyType psType;
        private BraviBex8960.LoadType ldType;
        private int thermistorType;
        private BraviBex8960.DirectionType direction;
        private BraviBex8960.EmulatorType emulatorType;
        private BraviBex8960.PolarityEnum polarity;
        private BraviBex8960.BatteryTypeEnum batteryType;
        private BraviBex8960.DischargerTypeEnum dischargerType;
        private BraviBex8960.EmulatorTypePSEnum emulatorTypePS;
        private BraviBex8960.ChargerTypeLeadAcidEnum chargerTypeLeadAcid;
        private BraviBex8960.ChargerTypeNiMHEnum chargerTypeNiMH;
        private float overHeat;
        private int opStatus;
        private int voltageCtrl;
        private int currentCtrl;
        private int solarIrradianceCtrl;
        private int torqueCtrl;
        private int speedCtrl;
        private int windCtrl;
        private int vaneCtrl;
        private int ecuCtrl;
        private float voltage;
        private float voltagePlus;
        private float voltageNeg;
        private float current;
        private float currentPlus;
        private float currentNeg;
        private float acSourceVoltage;
        /// <summary>
        /// Starts at 40 and is the only AC source field with a non-zero start value.
        /// </summary>
        private int acSourceFrequency = 40;
        private float acSource50HzVoltage;
        private float acSource60HzVoltage;
        /// <summary>
        /// The initializers from here to disCutOffVoltage give a new instance non-zero values for
        /// these groups. An instance built with the parameterless constructor therefore differs
        /// under Equals from one whose fields were restored as zero.
        /// </summary>
        private float floFloatVoltage = 13.8f;
        private float flaMaxCurrent = 0.92f;
        private float flaGassingVoltage = 14.4f;
        private float flaCCurrent = 0.23f;
        private float flaFloatVoltage = 13.8f;
        private float tco = 50.0f;
        private float cvCurrent = 0.1f;
        private float cvCutOffVoltage = 14.5f;
        private float tcCurrent = 0.1f;
        private float tcTimeLimit = 16.0f;
        private float dVCurrent = 1.0f;
        private float dVdV = 0.05f;
        private float dTCurrent = 1.0f;
        private float dTdTdt = 0.6f;
        private float tscStep1Current = 1.0f;
        private float tscStep1dTdt = 0.6f;
        private float tscStep2Current = 0.2f;
        private float tscStep2Duration = 30.0f;
        private float tscStep3Current = 0.06f;
        private float disCurrent = 1.0f;
        private float disDuration = 60.0f;
        private float disCutOffVoltage = 9.8f;
        private float tqTorque2Quad;
        private float tqPrimeMover;
        private float tqCTPrimeMoverCW;
        private float tqCTPrimeMoverCCW;
        private float spPrimeMover;
        private float spPrimeMoverCW;
        private float spPrimeMoverCCW;
        private float spCSPrimeMoverCW;
        private float spCSPrimeMoverCCW;
        private float spSpeed4Quad;
        private BraviBex8960.SpeedDroopType speedDroop;
        private float droop;
        /// <summary>
        /// Starts at 1.0. Droop and SpeedDroop start at zero and at their enum's zero value.
        /// </summary>
        private float nominalTorque = 1.0f;
        private float mlInertia;
        private float mlFrictionTorque;
        private float ssStartSpeed;
        private float ssFinishSpeed = 1000.0f;
        private float ssStepNumber = 25f;
        private float ssStepTime = 5.0f;
        private float tsStartTorque;
        private float tsFinishTorque = 3.0f;
        private float tsStepNumber = 25f;
        private float tsStepTime = 5.0f;
        private float wtWindSpeed = 5.0f;
        private float wtAirDensity = 1.225f;
        private BraviBex8960.WindTurbineType wtType;
        private BraviBex8960.WindTurbineAutoPitchEnum wtAutoPitch;
        private float wtPowerLimit = 300.0f;
        private float wtPitch;
        private float wtInertia = 0.02831f;
        private float wtGearRatio = 1.0f;
        private int speNbrInSeries = 6;
        private int speNbrInParallel = 30;
        private int speIrradiance = 1000;
        private BraviBex8960.PanelCtrlEnum spePanelCtrl = BraviBex8960.PanelCtrlEnum.Automatic;
        private int spePanelTilt = 30;
        private int spePanelAzimuth = 225;
        private int speSunAltitude = 60;
        private int speSunAzimuth = 225;
        private float htVaneSpeedMax = 10.0f;
        private float htInertia = 0.3f;
        private BraviBex8960.HydraulicTurbineType htType;
        private BraviBex8960.EngineType enType;
        private float enFuelRackPosition = 100.0f;
        private float enInertia = 0.063f;
        private float biWindSpeed;
        private float biRoadGrade;
        private float biMass = 90.0f;
        private float biWheelDiam = 700.0f;
        private float biCoeffRoll = 0.01f;
        private float biGearRatio = 18.0f;
        private float biArea = 0.5f;
        private float biDrag = 0.88f;
        private float biAirDensity = 1.225f;
        private float biPowerRider = 150.0f;
        private float speedKp = 512.0f;
        private float speedKi = 64.0f;
        private float speedKd;
        private float torqueKp = 32.0f;
        private float torqueKi = 192.0f;
        private float torqueKd;
        /// <summary>
        /// Must match the outer length of mlUserDefined and the constructor's loop bound. All three
        /// are 20.
        /// </summary>
        private int ptUserLength = 20;
        /// <summary>
        /// Holds the outer array only. The rows come from the constructor or from the PtUserLength
        /// setter.
        /// </summary>
        private float[][] mlUserDefined = new float[20][];
        private Point windowLocation;
        private Size windowSize = new Size(637, 443);
        private FormWindowState windowState;
        private double dockRightPortion;
        private int splitter;
        /// <summary>
        /// Declared last but compared first in Equals. Neither field order nor chain order changes
        /// the result of Equals.
        /// </summary>
        private BraviBex8960.PulleyRatio pRatio = BraviBex8960.PulleyRatio._24_24;
        #endregion
    }

    /// <summary>
    /// Serializable like the first class. It holds a smaller record of ints and floats with the
    /// same window-layout members and the same pass-through properties.
    /// </summary>
    [Serializable]
    public class LVAnalogOutputSerializable : IEmsSerializable
    {
        #region Constructor
        /// <summary>
        /// Does nothing beyond the field initializers. Every field starts at zero or its type's
        /// default, except windowSize.
        /// </summary>
        public LVAnalogOutputSerializable()
        {
        }
        #endregion
        #region Public functions
        /// <summary>
        /// Returns true only when each member in the chain matches the same member of compare.
        /// compare must not be null, or the first property read on it throws
        /// NullReferenceException.
        /// </summary>
        public bool Equals(LVAnalogOutputSerializable compare)
        {
            // Short-circuits at the first mismatch. WindowState is the only property not in the
            // chain, so a difference in window state alone never makes two instances unequal.
            // Float and double members are compared exactly, so a NaN in any of them makes the
            // result false.
            if (FunctionType != compare.FunctionType
                || Units != compare.Units
                || ButtonType != compare.ButtonType
                || CommandName != compare.CommandName
                || CommandNameImp != compare.CommandNameImp
                || MaxCommand != compare.MaxCommand
                || VoltageForMaxCommand != compare.VoltageForMaxCommand
                || MinCommand != compare.MinCommand
                || VoltageForMinCommand != compare.VoltageForMinCommand
                || CommandStep != compare.CommandStep
                || CommandValue != compare.CommandValue
                || Waveform != compare.Waveform
                || Frequency != compare.Frequency
                || Amplitude != compare.Amplitude
                || Status != compare.Status
                || WindowLocation != compare.WindowLocation
                || WindowSize != compare.WindowSize
                || DockRightPortion != compare.DockRightPortion
                || Splitter != compare.Splitter)
            {
                // Reached as soon as one compared member differs.
                return false;
            }
            // Reached only when all nineteen compared members are equal.
            return true;
        }
        #endregion
        #region Public fields
        /// <summary>
        /// Plain pass-through like every property here. Ints such as FunctionType, ButtonType,
        /// CommandName, Waveform, Status and Units accept any value, and no setter checks a range.
        /// </summary>
        public int FunctionType
        {
            get { return functionType; }
            set { functionType = value; }
        }

        public int ButtonType
        {
            get { return buttonType; }
            set { buttonType = value; }
        }

        public int CommandName
        {
            get { return commandName; }
            set { commandName = value; }
        }

        public int CommandNameImp
        {
            get { return commandNameImp; }
            set { commandNameImp = value; }
        }

        /// <summary>
        /// No order is enforced between MaxCommand and MinCommand, or between their paired
        /// voltages. Either can be set first, and Max may end up below Min.
        /// </summary>
        public float MaxCommand
        {
            get { return maxCommand; }
            set { maxCommand = value; }
        }

        public float VoltageForMaxCommand
        {
            get { return voltageForMaxCommand; }
            set { voltageForMaxCommand = value; }
        }

        public float MinCommand
        {
            get { return minCommand; }
            set { minCommand = value; }
        }

        public float VoltageForMinCommand
        {
            get { return voltageForMinCommand; }
            set { voltageForMinCommand = value; }
        }

        /// <summary>
        /// Starts at zero like every other float here, so a caller that steps a command by this
        /// amount adds nothing until it is set.
        /// </summary>
        public float CommandStep
        {
            get { return commandStep; }
            set { commandStep = value; }
        }

        public float CommandValue
        {
            get { return commandValue; }
            set { commandValue = value; }
        }

        public int Waveform
        {
            get { return waveform; }
            set { waveform = value; }
        }

        public float Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }

        public float Amplitude
        {
            get { return amplitude; }
            set { amplitude = value; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Declared after Status but compared second in Equals. The order of the comparison chain
        /// does not affect its result.
        /// </summary>
        public int Units
        {
            get { return units; }
            set { units = value; }
        }

        public Point WindowLocation
        {
            get { return windowLocation; }
            set { windowLocation = value; }
        }

        public Size WindowSize
        {
            get { return windowSize; }
            set { windowSize = value; }
        }
        /// <summary>
        /// Starts at FormWindowState.Normal, the enum's zero value.
        /// </summary>
        public FormWindowState WindowState
        {
            get { return windowState; }
            set { windowState = value; }
        }

        public double DockRightPortion
        {
            get { return dockRightPortion; }
            set { dockRightPortion = value; }
        }

        public int Splitter
        {
            get { return splitter; }
            set { splitter = value; }
        }
        #endregion
        #region Private fields
        private int functionType;
        private int buttonType;
        private int commandName;
        private int commandNameImp;
        private float maxCommand;
        private float voltageForMaxCommand;
        private float minCommand;
        private float voltageForMinCommand;
        private float commandStep;
        private float commandValue;
        private int waveform;
        private float frequency;
        private float amplitude;
        private int status;
        private int units;
        private double dockRightPortion;
        private int splitter;
        private Point windowLocation;
        /// <summary>
        /// The only field in this class with an initializer, so a new instance reports an 805 by
        /// 619 window size while its location stays at (0, 0).
        /// </summary>
        private Size windowSize = new Size(805, 619);
        private FormWindowState windowState;
        #endregion
    }
}
