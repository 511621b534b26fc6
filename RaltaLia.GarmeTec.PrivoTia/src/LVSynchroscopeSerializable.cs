/*
 * Holds the settings of one LVSynchroscopeControl window in private fields behind plain
 * properties, and is marked [Serializable] so a field-based formatter can persist and restore
 * them. The thresholds, differences and times are stored as floats exactly as given, with no range
 * checks or links between them. Equals reports true only when every listed property matches
 * exactly. The window size starts at 805 by 619, and the other fields start at their type
 * defaults.
 */
using RaltaLia.Instruments;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// A class used to store settings of the LVSynchroscopeControl VI
    /// This class manages run-time serialization / deserialization of data
    /// </summary>
    [Serializable]
    public class LVSynchroscopeSerializable : IEmsSerializable
    {
        /// <summary>
        /// Window size
        /// </summary>
        private Size windowSize = new Size(805, 619);
        /// <summary>
        /// Field names and types form the serialized shape, so renaming or retyping one can keep
        /// saved settings from loading. The field cbOperateTime surfaces as the property
        /// CBOperateTime.
        /// </summary>
        private int synchroscopeType;
        private int startStop;
        private float nominalVoltage;
        /// <summary>
        /// liveBusVoltageThreshold and deadBusVoltageThreshold are independent floats. Nothing here
        /// requires one to be above the other or checks either against nominalVoltage.
        /// </summary>
        private float liveBusVoltageThreshold;
        private float voltageDifference;
        private float frequencyDifference;
        private float phaseDifference;
        private float cbOperateTime;
        /// <summary>
        /// Stored as an int, so only whole values can be held.
        /// </summary>
        private int relayOutput;
        private float deadBusVoltageThreshold;
        private float deadTime;
        private double dockRightPortion;
        private int splitter;
        private Point windowLocation;
        /// <summary>
        /// Defaults to FormWindowState.Normal and has no term in Equals, so it never changes the
        /// result.
        /// </summary>
        private FormWindowState windowState;

        /// <summary>
        /// Compares the values for each property of this object with those of another object
        /// </summary>
        /// <param name="compare">The object with which to compare</param>
        /// <returns>true if all properties are equal; false otherwise</returns>
        public bool Equals(LVSynchroscopeSerializable compare)
        {
            // A null compare throws NullReferenceException at compare.SynchroscopeType. The ||
            // chain stops at the first mismatch. Float terms use exact comparison, so 0.1f against
            // 0.10001f counts as different, and a NaN makes an object unequal even to itself.
            // Object.Equals and GetHashCode are not overridden, so comparisons through object stay
            // reference-based.
            if (SynchroscopeType != compare.SynchroscopeType || StartStop != compare.StartStop ||
                NominalVoltage != compare.NominalVoltage || LiveBusVoltageThreshold != compare.LiveBusVoltageThreshold ||
                VoltageDifference != compare.VoltageDifference || FrequencyDifference != compare.FrequencyDifference ||
                PhaseDifference != compare.PhaseDifference || CBOperateTime != compare.CBOperateTime ||
                RelayOutput != compare.RelayOutput || DeadBusVoltageThreshold != compare.DeadBusVoltageThreshold ||
                DeadTime != compare.DeadTime || WindowLocation != compare.WindowLocation || WindowSize != compare.WindowSize || 
				DockRightPortion != compare.DockRightPortion || Splitter != compare.Splitter)
            {
                // Returned at the first differing property.
                return false;
            }
            // Reached only when all 15 listed properties match. A newly added field is ignored
            // until its term is added above.
            return true;
        }

        #region Standard properties
        /// <summary>
        /// Every property here is a pass-through, so any value of its type, including zero and
        /// negatives, is stored and read back unchanged.
        /// </summary>
        public int SynchroscopeType
        {
            get
            {
                return this.synchroscopeType;
            }
            set
            {
                this.synchroscopeType = value;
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

        public float NominalVoltage
        {
            get
            {
                return this.nominalVoltage;
            }
            set
            {
                this.nominalVoltage = value;
            }
        }

        public float LiveBusVoltageThreshold
        {
            get
            {
                return this.liveBusVoltageThreshold;
            }
            set
            {
                this.liveBusVoltageThreshold = value;
            }
        }

        public float VoltageDifference
        {
            get
            {
                return this.voltageDifference;
            }
            set
            {
                this.voltageDifference = value;
            }
        }

        public float FrequencyDifference
        {
            get
            {
                return this.frequencyDifference;
            }
            set
            {
                this.frequencyDifference = value;
            }
        }

        public float PhaseDifference
        {
            get
            {
                return this.phaseDifference;
            }
            set
            {
                this.phaseDifference = value;
            }
        }

        public float CBOperateTime
        {
            get
            {
                return this.cbOperateTime;
            }
            set
            {
                this.cbOperateTime = value;
            }
        }

        public int RelayOutput
        {
            get
            {
                return this.relayOutput;
            }
            set
            {
                this.relayOutput = value;
            }
        }

        public float DeadBusVoltageThreshold
        {
            get
            {
                return this.deadBusVoltageThreshold;
            }
            set
            {
                this.deadBusVoltageThreshold = value;
            }
        }
        
        public float DeadTime
        {
            get
            {
                return this.deadTime;
            }
            set
            {
                this.deadTime = value;
            }
        }
        
        /// <summary>
        /// Point is a struct, so the getter hands back a copy, and changing its X or Y does not
        /// move the stored location.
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
        /// Because the size starts at 805 by 619, a fresh object compares unequal to one whose size
        /// was set to anything else.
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
        /// Any double is accepted, including values outside 0 to 1.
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
        #endregion
    }
}
