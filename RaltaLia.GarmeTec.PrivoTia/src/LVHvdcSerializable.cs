/*
 * Holds the settings of one LVHvdcControl window in private fields, each reached through a plain
 * get/set property, and is marked [Serializable] so a field-based formatter can store and restore
 * the whole set. A caller fills the properties, persists the object, and later reads the values
 * back in any order. No property checks, clamps or converts what it is given. Equals walks a fixed
 * list of properties and returns true only when every listed one matches exactly, so two snapshots
 * can be tested for any difference. The window size starts at 805 by 619, and every other field
 * starts at its type default.
 */
using RaltaLia.Instruments;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// A class used to store settings of the LVHvdcControl VI
    /// This class manages run-time serialization / deserialization of data
    /// </summary>
    [Serializable]
    public class LVHvdcSerializable : IEmsSerializable
    {
        /// <summary>
        /// Window size
        /// </summary>
        private Size windowSize = new Size(805, 619);
        /// <summary>
        /// Each field here is read and written only through its same-named property. Because the
        /// class is [Serializable], formatters record private fields by name and type, so renaming
        /// or retyping a field changes the stored shape and can stop previously saved settings from
        /// loading.
        /// </summary>
        private int hvdcType;
        private int controlType;
        /// <summary>
        /// Float settings are compared with exact != in Equals, so values that differ only by
        /// rounding, such as 30.0f and 30.000002f, count as different.
        /// </summary>
        private float firingAngle;
        private float startTime;
        private float stopTime;
        /// <summary>
        /// q1 to q6 are six separate ints, each with its own Equals term, so changing any single
        /// one is enough to make two objects unequal.
        /// </summary>
        private int q1;
        private int q2;
        private int q3;
        private int q4;
        private int q5;
        private int q6;
        private int startStop;
        private int controlInput;
        private int arcCosine;
        private int commandInput;
        private float command;
        private float kp;
        private float ki;
        private float feedbackMaxI4High;
        private float feedbackMaxI4Low;
        private int cutOffFreq;
        private int inverterLimit;
        /// <summary>
        /// Every bridge2 field has a counterpart without the prefix, such as bridge2Kp and kp or
        /// bridge2Q1 and q1. The two sets are stored, exposed and compared independently.
        /// </summary>
        private int bridge2ControlInput;
        private float bridge2FiringAngle;
        private int bridge2Q1;
        private int bridge2Q2;
        private int bridge2Q3;
        private int bridge2Q4;
        private int bridge2Q5;
        private int bridge2Q6;
        private int bridge2CommandInput;
        private float bridge2Command;
        private int bridge2ArcCosine;
        private int bridge2InverterLimit;
        private float bridge2Kp;
        private float bridge2Ki;
        private int bridge2CutOffFreq;
        private float deltaI;
        /// <summary>
        /// This is the only double among the settings, and Equals compares it exactly, so a portion
        /// that differs only in its last digit still counts as a change.
        /// </summary>
        private double dockRightPortion;
        private int splitter;
        /// <summary>
        /// Until set, this is Point.Empty, (0, 0).
        /// </summary>
        private Point windowLocation;
        /// <summary>
        /// Defaults to FormWindowState.Normal, the enum's zero value. Unlike every other
        /// property-backed field, it has no term in Equals, so two objects that differ only in
        /// window state compare as equal.
        /// </summary>
        private FormWindowState windowState;

        /// <summary>
        /// Compares the values for each property of this object with those of another object
        /// </summary>
        /// <param name="compare">The object with which to compare</param>
        /// <returns>true if all properties are equal; false otherwise</returns>
        public bool Equals(LVHvdcSerializable compare)
        {
            // compare must not be null, because the first term reads compare.HvdcType and would
            // throw NullReferenceException. The || chain stops at the first mismatch; if only
            // Splitter differed, every earlier term is evaluated and the last one decides. A NaN
            // in any float or double setting makes its != term true, so such an object is unequal
            // even to itself. This overload takes the concrete type and does not override
            // object.Equals or GetHashCode, so code comparing through object still sees reference
            // equality.
            if (HvdcType != compare.HvdcType || ControlType != compare.ControlType  || FiringAngle != compare.FiringAngle ||
                StartTime != compare.StartTime || StopTime != compare.StopTime ||
                Q1 != compare.Q1 || Q2 != compare.Q2 || Q3 != compare.Q3 || Q4 != compare.Q4 ||
                Q5 != compare.Q5 || Q6 != compare.Q6 || StartStop != compare.StartStop ||
                ControlInput != compare.ControlInput || ArcCosine != compare.ArcCosine || 
				CommandInput != compare.CommandInput || Command != compare.Command || Kp != compare.Kp ||
                Ki != compare.Ki || CutOffFreq != compare.CutOffFreq || InverterLimit != compare.InverterLimit ||
                Bridge2ControlInput != compare.Bridge2ControlInput || Bridge2FiringAngle != compare.Bridge2FiringAngle ||
                Bridge2Q1 != compare.Bridge2Q1 || Bridge2Q2 != compare.Bridge2Q2 ||
                Bridge2Q3 != compare.Bridge2Q3 || Bridge2Q4 != compare.Bridge2Q4 ||
                Bridge2Q5 != compare.Bridge2Q5 || Bridge2Q6 != compare.Bridge2Q6 ||
                Bridge2CommandInput != compare.Bridge2CommandInput || Bridge2Command != compare.Bridge2Command ||
                Bridge2ArcCosine != compare.Bridge2ArcCosine || Bridge2InverterLimit != compare.Bridge2InverterLimit ||
                Bridge2Kp != compare.Bridge2Kp || Bridge2Ki != compare.Bridge2Ki ||
                Bridge2CutOffFreq != compare.Bridge2CutOffFreq || DeltaI != compare.DeltaI ||
                WindowLocation != compare.WindowLocation || WindowSize != compare.WindowSize || 
				DockRightPortion != compare.DockRightPortion || Splitter != compare.Splitter)
            {
                // Reached as soon as any one listed property differs.
                return false;
            }
            // Reached only when all listed properties match, with Point and Size compared by
            // value. A newly added field is ignored by this method until a term for it is added to
            // the condition above.
            return true;
        }
        #region Standard properties
        /// <summary>
        /// Like every property in this region, this is a pass-through with no validation or change
        /// notification, so any int, negative or out of range, is stored as given and read back
        /// unchanged.
        /// </summary>
        public int HvdcType
        {
            get
            {
                return this.hvdcType;
            }
            set
            {
                this.hvdcType = value;
            }
        }

        public int ControlType
        {
            get
            {
                return this.controlType;
            }
            set
            {
                this.controlType = value;
            }
        }

        /// <summary>
        /// Only float precision, about seven significant digits, is kept, so a double narrowed by
        /// the caller may read back slightly different.
        /// </summary>
        public float FiringAngle
        {
            get
            {
                return this.firingAngle;
            }
            set
            {
                this.firingAngle = value;
            }
        }

        /// <summary>
        /// Nothing relates StartTime to StopTime, so a stop value below the start value is stored
        /// as it is.
        /// </summary>
        public float StartTime
        {
            get
            {
                return this.startTime;
            }
            set
            {
                this.startTime = value;
            }
        }
 
        public float StopTime
        {
            get
            {
                return this.stopTime;
            }
            set
            {
                this.stopTime = value;
            }
        }

        /// <summary>
        /// Q1 to Q6 each wrap their own field, so setting one leaves the other five untouched.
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

        public int ControlInput
        {
            get
            {
                return this.controlInput;
            }
            set
            {
                this.controlInput = value;
            }
        }

        public int ArcCosine
        {
            get
            {
                return this.arcCosine;
            }
            set
            {
                this.arcCosine = value;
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

        /// <summary>
        /// Stored as a float, while CommandInput beside it is an int. They are independent fields,
        /// and setting one does not change the other.
        /// </summary>
        public float Command
        {
            get
            {
                return this.command;
            }
            set
            {
                this.command = value;
            }
        }

        public float Kp
        {
            get
            {
                return this.kp;
            }
            set
            {
                this.kp = value;
            }
        }

        public float Ki
        {
            get
            {
                return this.ki;
            }
            set
            {
                this.ki = value;
            }
        }

        public int CutOffFreq
        {
            get
            {
                return this.cutOffFreq;
            }
            set
            {
                this.cutOffFreq = value;
            }
        }

        public int InverterLimit
        {
            get
            {
                return this.inverterLimit;
            }
            set
            {
                this.inverterLimit = value;
            }
        }

        /// <summary>
        /// Bridge2 properties touch only the bridge2 fields; for example, setting
        /// Bridge2ControlInput leaves ControlInput as it was.
        /// </summary>
        public int Bridge2ControlInput
        {
            get
            {
                return this.bridge2ControlInput;
            }
            set
            {
                this.bridge2ControlInput = value;
            }
        }

        public float Bridge2FiringAngle
        {
            get
            {
                return this.bridge2FiringAngle;
            }
            set
            {
                this.bridge2FiringAngle = value;
            }
        }

        public int Bridge2Q1
        {
            get
            {
                return this.bridge2Q1;
            }
            set
            {
                this.bridge2Q1 = value;
            }
        }

        public int Bridge2Q2
        {
            get
            {
                return this.bridge2Q2;
            }
            set
            {
                this.bridge2Q2 = value;
            }
        }

        public int Bridge2Q3
        {
            get
            {
                return this.bridge2Q3;
            }
            set
            {
                this.bridge2Q3 = value;
            }
        }

        public int Bridge2Q4
        {
            get
            {
                return this.bridge2Q4;
            }
            set
            {
                this.bridge2Q4 = value;
            }
        }

        public int Bridge2Q5
        {
            get
            {
                return this.bridge2Q5;
            }
            set
            {
                this.bridge2Q5 = value;
            }
        }

        public int Bridge2Q6
        {
            get
            {
                return this.bridge2Q6;
            }
            set
            {
                this.bridge2Q6 = value;
            }
        }

        public int Bridge2CommandInput
        {
            get
            {
                return this.bridge2CommandInput;
            }
            set
            {
                this.bridge2CommandInput = value;
            }
        }

        public float Bridge2Command
        {
            get
            {
                return this.bridge2Command;
            }
            set
            {
                this.bridge2Command = value;
            }
        }
        public int Bridge2ArcCosine
        {
            get
            {
                return this.bridge2ArcCosine;
            }
            set
            {
                this.bridge2ArcCosine = value;
            }
        }

        public int Bridge2InverterLimit
        {
            get
            {
                return this.bridge2InverterLimit;
            }
            set
            {
                this.bridge2InverterLimit = value;
            }
        }

        public float Bridge2Kp
        {
            get
            {
                return this.bridge2Kp;
            }
            set
            {
                this.bridge2Kp = value;
            }
        }

        public float Bridge2Ki
        {
            get
            {
                return this.bridge2Ki;
            }
            set
            {
                this.bridge2Ki = value;
            }
        }

        public int Bridge2CutOffFreq
        {
            get
            {
                return this.bridge2CutOffFreq;
            }
            set
            {
                this.bridge2CutOffFreq = value;
            }
        }
        public float DeltaI
        {
            get
            {
                return this.deltaI;
            }
            set
            {
                this.deltaI = value;
            }
        }
        /// <summary>
        /// Point is a struct, so the getter returns a copy. Changing X on the returned value leaves
        /// the stored location as it was; to move it, assign a whole new Point.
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
        /// This getter also returns a struct copy. Because the field starts at 805 by 619, a fresh
        /// object compares unequal to one whose size has been set to anything else.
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
        /// Any double is accepted, including negatives or values above 1, because no range is
        /// enforced here.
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
        /// <summary>
        /// Equals compares this exactly, so a change of even 1 makes two objects unequal.
        /// </summary>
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
