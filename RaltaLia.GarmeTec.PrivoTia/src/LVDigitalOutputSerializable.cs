/*
 * Holds the digital-output instrument's saved settings: the function type, two output values, and
 * the window and splitter layout. All properties are plain pass-throughs to fields, which binary
 * serialization stores by name. Equals checks whether saved and current settings differ.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RaltaLia.Instruments;

namespace RaltaLia.GarmeTec.PrivoTia
{
    [Serializable]
    public class LVDigitalOutputSerializable : IEmsSerializable
    {

        public int FunctionType
        {
            get
            {
                return functionType;
            }
            set
            {
                functionType = value;
            }
        }

        /// <summary>
        /// Output1 and Output2 are raw ints with no range check.
        /// </summary>
        public int Output1
        {
            get
            {
                return output1;
            }
            set
            {
                output1 = value;
            }
        }

        public int Output2
        {
            get
            {
                return output2;
            }
            set
            {
                output2 = value;
            }
        }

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
      
        #region Constructor
        /// <summary>
        /// A parameterless constructor leaves everything at zero except the window size, which is
        /// 805 by 619.
        /// </summary>
        public LVDigitalOutputSerializable()
        {}
        #endregion

        #region Methods

        /// <summary>
        /// This is an overload, not an override of Equals(object). A null argument throws
        /// NullReferenceException. WindowState is not compared, so two settings that differ only
        /// there count as equal.
        /// </summary>
        public bool Equals(LVDigitalOutputSerializable compare)
        {
            if (FunctionType != compare.FunctionType || WindowLocation != compare.WindowLocation || 
                WindowSize != compare.WindowSize || Output1 != compare.Output1 || Output2 != compare.Output2 || DockRightPortion != compare.DockRightPortion || Splitter != compare.Splitter)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Members
        int functionType;
        int output1;
        int output2;

        double dockRightPortion;
        int splitter;

        Point windowLocation;
        /// <summary>
        /// New objects start at 805 by 619. Deserialization restores the saved size instead.
        /// </summary>
        Size windowSize = new Size(805, 619);
        FormWindowState windowState;
        #endregion
    }
}
