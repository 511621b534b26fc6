/*
 * Holds the settings of one LVSvcControl window in private fields behind pass-through properties,
 * and is marked [Serializable] for field-based persistence. Values go in and come out unchanged,
 * and Equals reports true only when every listed property matches exactly. The window size starts
 * at 805 by 619, and all other fields start at their defaults.
 */
using RaltaLia.Instruments;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// A class used to store settings of the LVSvcControl VI
    /// This class manages run-time serialization / deserialization of data
    /// </summary>
    [Serializable]
    public class LVSvcSerializable : IEmsSerializable
    {
        /// <summary>
        /// Window size
        /// </summary>
        private Size windowSize = new Size(805, 619);
        /// <summary>
        /// Fields are persisted by name and type, so renaming or retyping one can keep earlier
        /// saved settings from loading. The fields ctrlModeSVC and svcReference surface as the
        /// properties CtrlModeSVC and SVCReference.
        /// </summary>
        private int svcType;
        /// <summary>
        /// firingAngleControl is an int and firingAngle is a float. They are separate fields, and
        /// setting one does not change the other.
        /// </summary>
        private int firingAngleControl;
        private float firingAngle;
        private int startStop;
        private int ctrlModeSVC;
        private int tscControl;
        /// <summary>
        /// tsc1 and tsc2 are independent ints alongside tscControl, and nothing here ties their
        /// values together.
        /// </summary>
        private int tsc1;
        private int tsc2;
        private float svcReference;
        private float kp;
        private float ki;
        private double dockRightPortion;
        private int splitter;
        private Point windowLocation;
        /// <summary>
        /// Defaults to FormWindowState.Normal, the enum's zero value. It has no term in Equals, so
        /// it never affects the result.
        /// </summary>
        private FormWindowState windowState;

        /// <summary>
        /// Compares the values for each property of this object with those of another object
        /// </summary>
        /// <param name="compare">The object with which to compare</param>
        /// <returns>true if all properties are equal; false otherwise</returns>
        public bool Equals(LVSvcSerializable compare)
        {
            // compare must not be null, since the first term reads compare.SvcType. Terms run left
            // to right and stop at the first mismatch; if only Kp differs, Ki and the window terms
            // after it are not evaluated. Float and double terms compare exactly, so a NaN in
            // FiringAngle, SVCReference, Kp, Ki or DockRightPortion makes the object unequal to
            // itself. Object.Equals and GetHashCode are not overridden.
            if (SvcType != compare.SvcType || FiringAngleControl != compare.FiringAngleControl ||
                FiringAngle != compare.FiringAngle || StartStop != compare.StartStop ||
                CtrlModeSVC != compare.CtrlModeSVC || TscControl != compare.TscControl ||
                Tsc1 != compare.Tsc1 || Tsc2 != compare.Tsc2 ||
                SVCReference != compare.SVCReference || Kp != compare.Kp || Ki != compare.Ki ||
                WindowLocation != compare.WindowLocation || WindowSize != compare.WindowSize ||
                DockRightPortion != compare.DockRightPortion || Splitter != compare.Splitter)
            {
                // Returned at the first differing property.
                return false;
            }
            // Reached only when all 15 listed properties match. A new field needs its own term
            // above before it is compared.
            return true;
        }

        #region Standard properties
        /// <summary>
        /// Every property here is a pass-through with no validation, so any value of its type,
        /// including negatives, is stored as given.
        /// </summary>
        public int SvcType
        {
            get
            {
                return this.svcType;
            }
            set
            {
                this.svcType = value;
            }
        }

        public int FiringAngleControl
        {
            get
            {
                return this.firingAngleControl;
            }
            set
            {
                this.firingAngleControl = value;
            }
        }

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

        public int CtrlModeSVC
        {
            get
            {
                return this.ctrlModeSVC;
            }
            set
            {
                this.ctrlModeSVC = value;
            }
        }

        public int TscControl
        {
            get
            {
                return this.tscControl;
            }
            set
            {
                this.tscControl = value;
            }
        }

        public int Tsc1
        {
            get
            {
                return this.tsc1;
            }
            set
            {
                this.tsc1 = value;
            }
        }

        public int Tsc2
        {
            get
            {
                return this.tsc2;
            }
            set
            {
                this.tsc2 = value;
            }
        }

        public float SVCReference
        {
            get
            {
                return this.svcReference;
            }
            set
            {
                this.svcReference = value;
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

        /// <summary>
        /// Point is a struct, so the getter returns a copy; to move the stored location, assign a
        /// whole new Point.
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
        /// Because the size starts at 805 by 619, a fresh object is unequal to one whose size was
        /// set to any other value.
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
