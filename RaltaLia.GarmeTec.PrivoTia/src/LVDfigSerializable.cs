/*
 * Holds one DFIG instrument's saved settings as a serializable object. This includes its control
 * parameters, synchronisation thresholds, PI gains, and window layout. Every property is a plain
 * pass-through to a field, with no range checks, so values are stored exactly as the caller set
 * them. Equals compares a saved copy with the current settings field by field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using RaltaLia.Instruments;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Binary serialization stores the private fields by name. Renaming, retyping or removing a
    /// field changes what is written and what older saved data can be read into.
    /// </summary>
    [Serializable]
    public class LVDfigSerializable : IEmsSerializable
    {
        /// <summary>
        /// The type is kept as a raw int. No range is enforced here, so any value set is stored and
        /// compared as given.
        /// </summary>
        public int DfigType
        {
            get
            {
                return dfigType;
            }
            set
            {
                dfigType = value;
            }
        }
        /// <summary>
        /// This is a raw int, like DfigType, and it is not mapped to an enum in this class.
        /// </summary>
        public int SpeedControl
        {
            get
            {
                return speedControl;
            }
            set
            {
                speedControl = value;
            }
        }

        public float NominalVoltage
        {
            get
            {
                return nominalVoltage;
            }
            set
            {
                nominalVoltage = value;
            }
        }
       
        public int StartStop
        {
            get
            {
                return startStop;
            }
            set
            {
                startStop = value;
            }
        }

        /// <summary>
        /// The live-bus and dead-bus thresholds, the voltage, frequency and phase differences, the
        /// breaker operate time and the dead time are all stored as floats exactly as set.
        /// </summary>
        public float LiveBusVoltageThreshold
        {
            get
            {
                return liveBusVoltageThreshold;
            }
            set
            {
                liveBusVoltageThreshold = value;
            }
        }

        public float VoltageDifference
        {
            get { return voltageDifference; }
            set { voltageDifference = value; }
        }

        public float FrequencyDifference
        {
            get { return frequencyDifference; }
            set { frequencyDifference = value; }
        }

        public float PhaseDifference
        {
            get { return phaseDifference; }
            set { phaseDifference = value; }
        }

        public float CBOperateTime
        {
            get { return cbOperateTime; }
            set { cbOperateTime = value; }
        }

        public int RelayOutput
        {
            get { return relayOutput; }
            set { relayOutput = value; }
        }

        public float DeadBusVoltageThreshold
        {
            get
            {
                return deadBusVoltageThreshold;
            }
            set
            {
                deadBusVoltageThreshold = value;
            }
        }

        public float DeadTime
        {
            get { return deadTime; }
            set { deadTime = value; }
        }

        public float TipSpeed
        {
            get { return tipSpeed; }
            set { tipSpeed = value; }
        }

        public float TurbineDiameter
        {
            get { return turbineDiameter; }
            set { turbineDiameter = value; }
        }

        public float TotalGearRatio
        {
            get { return totalGearRatio; }
            set { totalGearRatio = value; }
        }

        public int SpeedCommand
        {
            get { return speedCommand; }
            set { speedCommand = value; }
        }

        /// <summary>
        /// The controller Kp and Ki pairs for speed, flux, torque, reactive power, active and
        /// reactive current, and the controller itself are independent. Setting one never changes
        /// another.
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

        public float DfigIq
        {
            get { return dfigIq; }
            set { dfigIq = value; }
        }

        public float FluxKp
        {
            get { return fluxKp; }
            set { fluxKp = value; }
        }

        public float FluxKi
        {
            get { return fluxKi; }
            set { fluxKi = value; }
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

        public float ReactiveKp
        {
            get { return reactiveKp; }
            set { reactiveKp = value; }
        }

        public float ReactiveKi
        {
            get { return reactiveKi; }
            set { reactiveKi = value; }
        }

        public float ReactiveCurrentCommand
        {
            get { return reactiveCurrentCommand; }
            set { reactiveCurrentCommand = value; }
        }

        /// <summary>
        /// The name is spelled PhaseAjuster, and it is part of the serialized field name and the
        /// comparison in Equals.
        /// </summary>
        public int PhaseAjuster
        {
            get { return phaseAjuster; }
            set { phaseAjuster = value; }
        }

        public float ActiveCurrentKp
        {
            get { return activeCurrentKp; }
            set { activeCurrentKp = value; }
        }

        public float ActiveCurrentKi
        {
            get { return activeCurrentKi; }
            set { activeCurrentKi = value; }
        }

        public float ReactiveCurrentKp
        {
            get { return reactiveCurrentKp; }
            set { reactiveCurrentKp = value; }
        }

        public float ReactiveCurrentKi
        {
            get { return reactiveCurrentKi; }
            set { reactiveCurrentKi = value; }
        }

        public float DCBusVoltage
        {
            get { return dcBusVoltage; }
            set { dcBusVoltage = value; }
        }

        public float ControllerKp
        {
            get { return controllerKp; }
            set { controllerKp = value; }
        }

        public float ControllerKi
        {
            get { return controllerKi; }
            set { controllerKi = value; }
        }

        public int StartStopPWMRectifier
        {
            get { return startStopPWMRectifier; }
            set { startStopPWMRectifier = value; }
        }

        /// <summary>
        /// The window location defaults to 0,0 because no initializer is given.
        /// </summary>
        public Point WindowLocation 
        {
            get 
            {
                return windowLocation;
            }
            set
            {
                windowLocation = value;
            }
        }

        public Size WindowSize 
        {
            get
            {
                return windowSize;
            }
            set 
            {
                windowSize = value;
            }
        }

        /// <summary>
        /// This is saved with the other settings, but Equals does not compare it.
        /// </summary>
        public FormWindowState WindowState
        {
            get
            {
                return windowState;
            }
            set
            {
                windowState = value;
            }
        }

        /// <summary>
        /// Stored as a double, and compared exactly in Equals.
        /// </summary>
        public double DockRightPortion
        {
            get { return dockRightPortion; }
            set { dockRightPortion = value; }
        }

        /// <summary>
        /// Three separate splitter positions are kept. Each one is compared in Equals.
        /// </summary>
        public int Splitter
        {
            get { return splitter; }
            set { splitter = value; }
        }

        public int SplitterPwm
        {
            get { return splitterPwm; }
            set { splitterPwm = value; }
        }

        public int Splitter8960
        {
            get { return splitter8960; }
            set { splitter8960 = value; }
        }
      
        #region Constructor
        /// <summary>
        /// A parameterless constructor leaves every number at zero and the window size at 805 by
        /// 619.
        /// </summary>
        public LVDfigSerializable()
        {}
        #endregion

        #region Methods

        /// <summary>
        /// This overloads rather than overrides Equals(object), so object.Equals and collections
        /// still use reference equality. A null argument throws NullReferenceException on the first
        /// property read. Floats are compared exactly, so two values differing only by rounding
        /// count as different. WindowState is absent from the list.
        /// </summary>
        public bool Equals(LVDfigSerializable compare)
        {
            if (DfigType != compare.DfigType ||  NominalVoltage != compare.NominalVoltage || StartStop != compare.StartStop || LiveBusVoltageThreshold != compare.LiveBusVoltageThreshold
                || VoltageDifference != compare.VoltageDifference || FrequencyDifference != compare.FrequencyDifference || PhaseDifference != compare.PhaseDifference || CBOperateTime != compare.CBOperateTime
                || RelayOutput != compare.RelayOutput || DeadBusVoltageThreshold != compare.DeadBusVoltageThreshold || DeadTime != compare.DeadTime || TipSpeed != compare.TipSpeed
                || TurbineDiameter != compare.TurbineDiameter || TotalGearRatio != compare.TotalGearRatio || SpeedControl != compare.SpeedControl || SpeedCommand != compare.SpeedCommand
                || SpeedKp != compare.SpeedKp || SpeedKi != compare.SpeedKi || DfigIq != compare.DfigIq || FluxKp != compare.FluxKp || FluxKi != compare.FluxKi || TorqueKp != compare.TorqueKp
                || TorqueKi != compare.TorqueKi || ReactiveKp != compare.ReactiveKp || ReactiveKi != compare.ReactiveKi || ReactiveCurrentCommand != compare.ReactiveCurrentCommand
                || PhaseAjuster != compare.PhaseAjuster || ActiveCurrentKp != compare.ActiveCurrentKp || ActiveCurrentKi != compare.ActiveCurrentKi || ReactiveCurrentKp != compare.ReactiveCurrentKp
                || ReactiveCurrentKi != compare.ReactiveCurrentKi || DCBusVoltage != compare.DCBusVoltage || ControllerKp != compare.ControllerKp || ControllerKi != compare.ControllerKi
                || StartStopPWMRectifier != compare.StartStopPWMRectifier || WindowLocation != compare.WindowLocation || WindowSize != compare.WindowSize || DockRightPortion != compare.DockRightPortion
                || Splitter != compare.Splitter || SplitterPwm != compare.SplitterPwm || Splitter8960 != compare.Splitter8960)
            {
                // Returns at the first mismatching property, thanks to the short-circuiting of ||.
                return false;
            }
            return true;
        }
        #endregion

        #region Members
        int dfigType;
        float nominalVoltage;
        int startStop;
        float liveBusVoltageThreshold;
        float voltageDifference;
        float frequencyDifference;
        float phaseDifference;
        float cbOperateTime;
        int relayOutput;
        float deadBusVoltageThreshold;
        float deadTime;
        float tipSpeed;
        float turbineDiameter;
        float totalGearRatio;
        int speedControl;
        int speedCommand;
        float speedKp;
        float speedKi;
        float dfigIq;
        float fluxKp;
        float fluxKi;
        float torqueKp;
        float torqueKi;
        float reactiveKp;
        float reactiveKi;
        float reactiveCurrentCommand;
        int phaseAjuster;
        float activeCurrentKp;
        float activeCurrentKi;
        float reactiveCurrentKp;
        float reactiveCurrentKi;
        float dcBusVoltage;
        float controllerKp;
        float controllerKi;
        int startStopPWMRectifier;

        double dockRightPortion;
        int splitter;
        int splitterPwm;
        int splitter8960;

        Point windowLocation;
        /// <summary>
        /// Gives new objects a default window size. A deserialized object gets the stored size
        /// instead.
        /// </summary>
        Size windowSize = new Size(805, 619);
        FormWindowState windowState;
        #endregion
    }
}
