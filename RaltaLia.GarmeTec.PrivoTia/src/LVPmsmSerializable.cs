/*
 * Holds the settings of one LVPmsmControl window in private fields behind plain get/set
 * properties, and is marked [Serializable] so a field-based formatter can persist and restore
 * them. The settings include type and mode selectors, numeric set points, several Kp/Ki pairs and
 * three splitter positions. Values flow in through the setters and out through the getters
 * unchanged, and nothing here validates, converts or links one setting to another. Equals checks a
 * fixed list of properties and returns true only when each listed one matches exactly. The window
 * size starts at 805 by 619, and every other field starts at its type default.
 */
using RaltaLia.Instruments;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// A class used to store settings of the LVPmsmControl VI
    /// This class manages run-time serialization / deserialization of data
    /// </summary>
    [Serializable]
    public class LVPmsmSerializable : IEmsSerializable
    {
        /// <summary>
        /// Window size
        /// </summary>
        private Size windowSize = new Size(805, 619);
        /// <summary>
        /// Fields are persisted by name and type under [Serializable], so renaming or retyping any
        /// of them changes the stored shape and can stop earlier saved settings from loading. The
        /// formatter records field names, not property names.
        /// </summary>
        private int pmsmType;
        private int controlMode;
        /// <summary>
        /// switchingFrequency is an int, while frequency below is a float. Both accept any value of
        /// their type, including zero and negatives.
        /// </summary>
        private int switchingFrequency;
        private int phaseSequence;
        private int dutyCycle;
        private int frequencyControl;
        private float frequency;
        private float kneeVoltage;
        private float kneeFrequency;
        private float boostVoltage;
        /// <summary>
        /// accelerationRamp and decelerationRamp are exposed as AccRampPmsm and DecRampPmsm, so
        /// here the field and property names differ, and a search by property name will not find
        /// the field.
        /// </summary>
        private float accelerationRamp;
        private float decelerationRamp;
        /// <summary>
        /// startStop and startStopPWMRectifier are separate ints, each with its own property and
        /// Equals term, so setting one never changes the other.
        /// </summary>
        private int startStop;
        private int mppTracker;
        private float tipSpeed;
        private float turbineDiameter;
        private float totalGearRatio;
        private int commandInput;
        /// <summary>
        /// speedCommand is an int, unlike the float reactivePowerCommand, so it cannot hold a
        /// fractional value, and a float from the caller needs an explicit cast to reach the
        /// setter.
        /// </summary>
        private int speedCommand;
        /// <summary>
        /// Speed, flux, torque, active current, reactive current and controller each have their own
        /// Kp/Ki pair of floats. Each pair is independent, and each half has its own Equals term.
        /// </summary>
        private float speedKp;
        private float speedKi;
        /// <summary>
        /// pmsmId and pmsmIq are plain floats, and no relation between them is enforced.
        /// </summary>
        private float pmsmId;
        private float pmsmIq;
        private float fluxKp;
        private float fluxKi;
        private float torqueKp;
        private float torqueKi;
        /// <summary>
        /// q1 to q6 are six separate ints, each with its own Equals term.
        /// </summary>
        private int q1;
        private int q2;
        private int q3;
        private int q4;
        private int q5;
        private int q6;
        private float reactivePowerCommand;
        private float activeCurrentKp;
        private float activeCurrentKi;
        private float reactiveCurrentKp;
        private float reactiveCurrentKi;
        private float dcBusVoltage;
        private float controllerKp;
        private float controllerKi;
        private int startStopPWMRectifier;
        /// <summary>
        /// This is the only double among the settings, and Equals compares it exactly.
        /// </summary>
        private double dockRightPortion;
        private int splitter;
        /// <summary>
        /// splitter, splitterPwm and splitter8960 are three independent ints, each with its own
        /// property and Equals term, so changing any one of them by 1 makes two objects unequal.
        /// </summary>
        private int splitterPwm;
        private int splitter8960;
        private Point windowLocation;
        /// <summary>
        /// Defaults to FormWindowState.Normal, the enum's zero value. It is the one property-backed
        /// field without a term in Equals, so objects that differ only in window state compare as
        /// equal.
        /// </summary>
        private FormWindowState windowState;

        /// <summary>
        /// Compares the values for each property of this object with those of another object
        /// </summary>
        /// <param name="compare">The object with which to compare</param>
        /// <returns>true if all properties are equal; false otherwise</returns>
        public bool Equals(LVPmsmSerializable compare)
        {
            // A null compare throws NullReferenceException at the first read, compare.PmsmType.
            // Terms are evaluated left to right and the chain stops at the first mismatch; if
            // PmsmType and ControlMode match but SwitchingFrequency differs, the rest are skipped.
            // Float and double terms use exact comparison, and a NaN anywhere makes the object
            // unequal even to itself. This overload does not override object.Equals or
            // GetHashCode, so comparisons through object remain reference comparisons.
            if (PmsmType != compare.PmsmType || ControlMode != compare.ControlMode ||
                SwitchingFrequency != compare.SwitchingFrequency || PhaseSequence != compare.PhaseSequence ||
                DutyCycle != compare.DutyCycle || FrequencyControl != compare.FrequencyControl || Frequency != compare.Frequency ||
                KneeVoltage != compare.KneeVoltage || KneeFrequency != compare.KneeFrequency ||
                BoostVoltage != compare.BoostVoltage || AccRampPmsm != compare.AccRampPmsm ||
                DecRampPmsm != compare.DecRampPmsm || StartStop != compare.StartStop ||
                MPPTracker != compare.MPPTracker || TipSpeed != compare.TipSpeed ||
                TurbineDiameter != compare.TurbineDiameter || TotalGearRatio != compare.TotalGearRatio ||
                CommandInput != compare.CommandInput || SpeedCommand != compare.SpeedCommand ||
                SpeedKp != compare.SpeedKp || SpeedKi != compare.SpeedKi || PmsmId != compare.PmsmId ||
                PmsmIq != compare.PmsmIq || FluxKp != compare.FluxKp || FluxKi != compare.FluxKi ||
                TorqueKp != compare.TorqueKp || TorqueKi != compare.TorqueKi || Q1 != compare.Q1 ||
                Q2 != compare.Q2 || Q3 != compare.Q3 || Q4 != compare.Q4 || Q5 != compare.Q5 ||
                Q6 != compare.Q6 || ReactivePowerCommand != compare.ReactivePowerCommand ||
                ActiveCurrentKp != compare.ActiveCurrentKp || ActiveCurrentKi != compare.ActiveCurrentKi ||
                ReactiveCurrentKp != compare.ReactiveCurrentKp || ReactiveCurrentKi != compare.ReactiveCurrentKi ||
                DCBusVoltage != compare.DCBusVoltage || ControllerKp != compare.ControllerKp ||
                ControllerKi != compare.ControllerKi || StartStopPWMRectifier != compare.StartStopPWMRectifier ||
                WindowLocation != compare.WindowLocation || WindowSize != compare.WindowSize || 
				DockRightPortion != compare.DockRightPortion || Splitter != compare.Splitter ||
                SplitterPwm != compare.SplitterPwm || Splitter8960 != compare.Splitter8960)
            {
                // Returned as soon as one listed property differs.
                return false;
            }
            // Returned only when every listed property matches, with Point and Size compared by
            // value. A newly added field is ignored here until its term is added to the condition.
            return true;
        }

        #region Standard properties
        /// <summary>
        /// Every property in this region is a pass-through with no validation, clamping or event,
        /// so any value of the type is stored and returned as given.
        /// </summary>
        public int PmsmType
        {
            get
            {
                return this.pmsmType;
            }
            set
            {
                this.pmsmType = value;
            }
        }

        public int ControlMode
        {
            get
            {
                return this.controlMode;
            }
            set
            {
                this.controlMode = value;
            }
        }

        /// <summary>
        /// Accepts any int, including 0 and negatives, and nothing here limits the value.
        /// </summary>
        public int SwitchingFrequency
        {
            get
            {
                return this.switchingFrequency;
            }
            set
            {
                this.switchingFrequency = value;
            }
        }

        public int PhaseSequence
        {
            get
            {
                return this.phaseSequence;
            }
            set
            {
                this.phaseSequence = value;
            }
        }

        public int DutyCycle
        {
            get
            {
                return this.dutyCycle;
            }
            set
            {
                this.dutyCycle = value;
            }
        }

        public int FrequencyControl
        {
            get
            {
                return this.frequencyControl;
            }
            set
            {
                this.frequencyControl = value;
            }
        }

        /// <summary>
        /// This is a float, unlike the int SwitchingFrequency. Equals compares it exactly, so 60f
        /// and 59.9999f count as different.
        /// </summary>
        public float Frequency
        {
            get
            {
                return this.frequency;
            }
            set
            {
                this.frequency = value;
            }
        }

        public float KneeVoltage
        {
            get
            {
                return this.kneeVoltage;
            }
            set
            {
                this.kneeVoltage = value;
            }
        }

        public float KneeFrequency
        {
            get
            {
                return this.kneeFrequency;
            }
            set
            {
                this.kneeFrequency = value;
            }
        }

        public float BoostVoltage
        {
            get
            {
                return this.boostVoltage;
            }
            set
            {
                this.boostVoltage = value;
            }
        }

        /// <summary>
        /// Backed by accelerationRamp, not by a field named after the property.
        /// </summary>
        public float AccRampPmsm
        {
            get
            {
                return this.accelerationRamp;
            }
            set
            {
                this.accelerationRamp = value;
            }
        }

        /// <summary>
        /// Backed by decelerationRamp.
        /// </summary>
        public float DecRampPmsm
        {
            get
            {
                return this.decelerationRamp;
            }
            set
            {
                this.decelerationRamp = value;
            }
        }

        public int StartStop
        {
            get
            {
                return this.startStop;
            }
            set
            {
                this.startStop = value;
            }
        }

        public int MPPTracker
        {
            get
            {
                return this.mppTracker;
            }
            set
            {
                this.mppTracker = value;
            }
        }

        /// <summary>
        /// TipSpeed, TurbineDiameter and TotalGearRatio are independent floats, and nothing here
        /// derives one from the others or rejects zero.
        /// </summary>
        public float TipSpeed
        {
            get
            {
                return this.tipSpeed;
            }
            set
            {
                this.tipSpeed = value;
            }
        }

        public float TurbineDiameter
        {
            get
            {
                return this.turbineDiameter;
            }
            set
            {
                this.turbineDiameter = value;
            }
        }

        public float TotalGearRatio
        {
            get
            {
                return this.totalGearRatio;
            }
            set
            {
                this.totalGearRatio = value;
            }
        }

        public int CommandInput
        {
            get
            {
                return this.commandInput;
            }
            set
            {
                this.commandInput = value;
            }
        }

        public int SpeedCommand
        {
            get
            {
                return this.speedCommand;
            }
            set
            {
                this.speedCommand = value;
            }
        }

        public float SpeedKp
        {
            get
            {
                return this.speedKp;
            }
            set
            {
                this.speedKp = value;
            }
        }

        public float SpeedKi
        {
            get
            {
                return this.speedKi;
            }
            set
            {
                this.speedKi = value;
            }
        }

        public float PmsmId
        {
            get
            {
                return this.pmsmId;
            }
            set
            {
                this.pmsmId = value;
            }
        }

        public float PmsmIq
        {
            get
            {
                return this.pmsmIq;
            }
            set
            {
                this.pmsmIq = value;
            }
        }

        public float FluxKp
        {
            get
            {
                return this.fluxKp;
            }
            set
            {
                this.fluxKp = value;
            }
        }

        public float FluxKi
        {
            get
            {
                return this.fluxKi;
            }
            set
            {
                this.fluxKi = value;
            }
        }

        public float TorqueKp
        {
            get
            {
                return this.torqueKp;
            }
            set
            {
                this.torqueKp = value;
            }
        }

        public float TorqueKi
        {
            get
            {
                return this.torqueKi;
            }
            set
            {
                this.torqueKi = value;
            }
        }

        /// <summary>
        /// Q1 to Q6 each wrap their own field, so setting one leaves the other five unchanged.
        /// </summary>
        public int Q1
        {
            get
            {
                return this.q1;
            }
            set
            {
                this.q1 = value;
            }
        }

        public int Q2
        {
            get
            {
                return this.q2;
            }
            set
            {
                this.q2 = value;
            }
        }

        public int Q3
        {
            get
            {
                return this.q3;
            }
            set
            {
                this.q3 = value;
            }
        }

        public int Q4
        {
            get
            {
                return this.q4;
            }
            set
            {
                this.q4 = value;
            }
        }

        public int Q5
        {
            get
            {
                return this.q5;
            }
            set
            {
                this.q5 = value;
            }
        }

        public int Q6
        {
            get
            {
                return this.q6;
            }
            set
            {
                this.q6 = value;
            }
        }

        public float ReactivePowerCommand
        {
            get
            {
                return this.reactivePowerCommand;
            }
            set
            {
                this.reactivePowerCommand = value;
            }
        }

        public float ActiveCurrentKp
        {
            get
            {
                return this.activeCurrentKp;
            }
            set
            {
                this.activeCurrentKp = value;
            }
        }

        public float ActiveCurrentKi
        {
            get
            {
                return this.activeCurrentKi;
            }
            set
            {
                this.activeCurrentKi = value;
            }
        }

        public float ReactiveCurrentKp
        {
            get
            {
                return this.reactiveCurrentKp;
            }
            set
            {
                this.reactiveCurrentKp = value;
            }
        }
        public float ReactiveCurrentKi
        {
            get
            {
                return this.reactiveCurrentKi;
            }
            set
            {
                this.reactiveCurrentKi = value;
            }
        }

        public float DCBusVoltage
        {
            get
            {
                return this.dcBusVoltage;
            }
            set
            {
                this.dcBusVoltage = value;
            }
        }

        public float ControllerKp
        {
            get
            {
                return this.controllerKp;
            }
            set
            {
                this.controllerKp = value;
            }
        }

        public float ControllerKi
        {
            get
            {
                return this.controllerKi;
            }
            set
            {
                this.controllerKi = value;
            }
        }

        /// <summary>
        /// This is independent of StartStop. Equals checks both, so changing either one makes two
        /// objects unequal.
        /// </summary>
        public int StartStopPWMRectifier
        {
            get
            {
                return this.startStopPWMRectifier;
            }
            set
            {
                this.startStopPWMRectifier = value;
            }
        }


        /// <summary>
        /// Point is a struct, so the getter returns a copy. Editing X or Y on the result does not
        /// change the stored location; to move it, assign a whole Point.
        /// </summary>
        public Point WindowLocation
        {
            get
            {
                return this.windowLocation;
            }
            set
            {
                this.windowLocation = value;
            }
        }
        /// <summary>
        /// Returns a Size copy. Because the field starts at 805 by 619, a fresh object is unequal
        /// to one whose size has been set to any other value.
        /// </summary>
        public Size WindowSize
        {
            get
            {
                return this.windowSize;
            }
            set
            {
                this.windowSize = value;
            }
        }
        public FormWindowState WindowState
        {
            get
            {
                return this.windowState;
            }
            set
            {
                this.windowState = value;
            }
        }
        /// <summary>
        /// Any double is accepted, including values below 0 or above 1.
        /// </summary>
        public double DockRightPortion
        {
            get
            {
                return dockRightPortion;
            }
            set
            {
                dockRightPortion = value;
            }
        }
        public int Splitter
        {
            get
            {
                return this.splitter;
            }
            set
            {
                this.splitter = value;
            }
        }
        public int SplitterPwm
        {
            get
            {
                return this.splitterPwm;
            }
            set
            {
                this.splitterPwm = value;
            }
        }
        /// <summary>
        /// This is the last term of Equals, so it is checked only when every other listed property
        /// already matches.
        /// </summary>
        public int Splitter8960
        {
            get
            {
                return this.splitter8960;
            }
            set
            {
                this.splitter8960 = value;
            }
        }
        #endregion
    }
}
