/*
 * Holds the settings of one LVStatCom window in private fields behind plain get/set properties,
 * and is marked [Serializable] so a field-based formatter can store and reload them. Setters store
 * values unchanged, and getters return them unchanged. Equals returns true only when every
 * property in its list matches exactly, so two snapshots can be tested for any difference. The
 * window size starts at 805 by 619, and the other fields start at their type defaults.
 */
using RaltaLia.Instruments;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// A class used to store settings of LVStatCom VI
    /// This class manages run-time serialization / deserialization of data
    /// </summary>
    [Serializable]
    public class LVStatComSerializable : IEmsSerializable
    {
        /// <summary>
        /// Window size
        /// </summary>
        private Size windowSize = new Size(805, 619);
        /// <summary>
        /// Fields are serialized by name and type, so renaming or retyping one changes the
        /// persisted shape and can keep saved settings from loading.
        /// </summary>
        private int statComType;
        private int startStop;
        private int ctrlMode;
        /// <summary>
        /// vdcRefCommand, vacRefCommand and iqRef are separate floats, and nothing here relates
        /// them or limits their range.
        /// </summary>
        private float vdcRefCommand;
        private float vacRefCommand;
        private float iqRef;
        /// <summary>
        /// Stored as an int, so it can hold only whole values.
        /// </summary>
        private int phaseAjuster;
        private float activeCurrentKp;
        private float activeCurrentKi;
        private float reactiveCurrentKp;
        private float reactiveCurrentKi;
        /// <summary>
        /// dcBusVoltageKp/Ki and acBusVoltageKp/Ki are exposed as DCBusVoltageKp/Ki and
        /// ACBusVoltageKp/Ki, which differ from the field names only in letter case.
        /// </summary>
        private float dcBusVoltageKp;
        private float dcBusVoltageKi;
        private float acBusVoltageKp;
        private float acBusVoltageKi;
        private double dockRightPortion;
        private int splitter;
        private Point windowLocation;
        /// <summary>
        /// Defaults to FormWindowState.Normal, the enum's zero value. It has no Equals term, so
        /// objects that differ only in window state compare as equal.
        /// </summary>
        private FormWindowState windowState;

        /// <summary>
        /// Compares the values for each property of this object with those of another object
        /// </summary>
        /// <param name="compare">The object with which to compare</param>
        /// <returns>true if all properties are equal; false otherwise</returns>
        public bool Equals(LVStatComSerializable compare)
        {
            // A null compare throws NullReferenceException at compare.StatComType. The chain stops
            // at the first mismatch, float and double terms compare exactly, and a NaN in any of
            // them makes the object unequal even to itself. This overload leaves object.Equals and
            // GetHashCode as they are, so comparisons through object stay reference-based.
            if (StatComType != compare.StatComType || StartStop != compare.StartStop || CtrlMode != compare.CtrlMode ||
                VdcRefCommand != compare.VdcRefCommand || VacRefCommand != compare.VacRefCommand || IqRef != compare.IqRef ||
                PhaseAjuster != compare.PhaseAjuster || ActiveCurrentKp != compare.ActiveCurrentKp ||
                ActiveCurrentKi != compare.ActiveCurrentKi || ReactiveCurrentKp != compare.ReactiveCurrentKp ||
                ReactiveCurrentKi != compare.ReactiveCurrentKi || DCBusVoltageKp != compare.DCBusVoltageKp ||
                DCBusVoltageKi != compare.DCBusVoltageKi || ACBusVoltageKp != compare.ACBusVoltageKp ||
                ACBusVoltageKi != compare.ACBusVoltageKi || WindowLocation != compare.WindowLocation ||
                WindowSize != compare.WindowSize || DockRightPortion != compare.DockRightPortion ||
                Splitter != compare.Splitter)
            {
                // Returned on the first differing property.
                return false;
            }
            // Reached only when all listed properties match. A newly added field is ignored until
            // a term for it is added above.
            return true;
        }

        #region Standard properties
        /// <summary>
        /// Every property in this region stores and returns its value unchanged, with no validation
        /// or notification.
        /// </summary>
        public int StatComType
        {
            get
            {
                return this.statComType;
            }
            set
            {
                this.statComType = value;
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

        public int CtrlMode
        {
            get
            {
                return this.ctrlMode;
            }
            set
            {
                this.ctrlMode = value;
            }
        }

        public float VdcRefCommand
        {
            get
            {
                return this.vdcRefCommand;
            }
            set
            {
                this.vdcRefCommand = value;
            }
        }

        public float VacRefCommand
        {
            get
            {
                return this.vacRefCommand;
            }
            set
            {
                this.vacRefCommand = value;
            }
        }

        public float IqRef
        {
            get
            {
                return this.iqRef;
            }
            set
            {
                this.iqRef = value;
            }
        }

        public int PhaseAjuster
        {
            get
            {
                return this.phaseAjuster;
            }
            set
            {
                this.phaseAjuster = value;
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

        public float DCBusVoltageKp
        {
            get
            {
                return this.dcBusVoltageKp;
            }
            set
            {
                this.dcBusVoltageKp = value;
            }
        }

        public float DCBusVoltageKi
        {
            get
            {
                return this.dcBusVoltageKi;
            }
            set
            {
                this.dcBusVoltageKi = value;
            }
        }

        public float ACBusVoltageKp
        {
            get
            {
                return this.acBusVoltageKp;
            }
            set
            {
                this.acBusVoltageKp = value;
            }
        }

        public float ACBusVoltageKi
        {
            get
            {
                return this.acBusVoltageKi;
            }
            set
            {
                this.acBusVoltageKi = value;
            }
        }


        /// <summary>
        /// Returns a copy of the Point struct, so editing X or Y on it does not move the stored
        /// location; assign a whole Point instead.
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
        /// Starts at 805 by 619, so a fresh object is unequal in Equals to one whose size has been
        /// set to anything else.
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
        /// Any double is accepted, and no range is enforced.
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
        /// This is the last term in Equals, so it is checked only when all earlier terms match.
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
