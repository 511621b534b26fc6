/*
 * Holds the view settings of a harmonic display as a serializable object. These cover the input,
 * scale, fundamental-frequency and harmonic choices and the cursors. They also cover the window's
 * position, size, state, dock share and splitter. Equals compares these settings property by
 * property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Instruments;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Formatter-based serialization writes the private fields by name, so renaming a field changes
    /// which stored data maps to it.
    /// </summary>
    [Serializable]
    public class LVHarmonicEmsSerializable : IEmsSerializable
    {
        public override bool Equals(object compare)
        {
            // The is test is false for null and for any other type, so both return false here.
            if (!(compare is LVHarmonicEmsSerializable))
                return false;
            // Point and Size are compared with their == operators, so by value; the float and
            // double properties are compared exactly; WindowState is not among the compared
            // properties, so two objects that differ only in it count as equal.
            if (Input != ((LVHarmonicEmsSerializable)compare).Input
                || ScaleType != ((LVHarmonicEmsSerializable)compare).ScaleType
                || ScaleSetting != ((LVHarmonicEmsSerializable)compare).ScaleSetting
                || FundFreqType != ((LVHarmonicEmsSerializable)compare).FundFreqType
                || FundFreqValue != ((LVHarmonicEmsSerializable)compare).FundFreqValue
                || Harmonics != ((LVHarmonicEmsSerializable)compare).Harmonics
                || Cursors != ((LVHarmonicEmsSerializable)compare).Cursors
                || WindowLocation != ((LVHarmonicEmsSerializable)compare).WindowLocation
                || WindowSize != ((LVHarmonicEmsSerializable)compare).WindowSize
                || DockRightPortion != ((LVHarmonicEmsSerializable)compare).DockRightPortion
                || Splitter != ((LVHarmonicEmsSerializable)compare).Splitter)
                return false;
            return true;
        }

        private int input = 0;
        public int Input
        {
            get { return input; }
            set { input = value; }
        }

        private int scaleType = 0;
        public int ScaleType
        {
            get { return scaleType; }
            set { scaleType = value; }
        }

        private int scaleSetting = 0;
        public int ScaleSetting
        {
            get { return scaleSetting; }
            set { scaleSetting = value; }
        }

        private int fundFreqType = 0;
        public int FundFreqType
        {
            get { return fundFreqType; }
            set { fundFreqType = value; }
        }

        private float fundFreqValue = 0;
        public float FundFreqValue
        {
            get { return fundFreqValue; }
            set { fundFreqValue = value; }
        }

        private int harmonics = 0;
        public int Harmonics
        {
            get { return harmonics; }
            set { harmonics = value; }
        }

        private int cursors = 0;
        public int Cursors
        {
            get { return cursors; }
            set { cursors = value; }
        }

        private Point windowLocation;
        public Point WindowLocation
        {
            get { return windowLocation; }
            set { windowLocation = value; }
        }

        /// <summary>
        /// The default window size is 957 by 555; windowLocation and windowState keep their zero
        /// defaults, the point (0, 0) and FormWindowState.Normal.
        /// </summary>
        private Size windowSize = new Size(957, 555);
        public Size WindowSize
        {
            get { return windowSize; }
            set { windowSize = value; }
        }

        private FormWindowState windowState;
        public FormWindowState WindowState
        {
            get { return windowState; }
            set { windowState = value; }
        }

        private double dockRightPortion = 0;
        public double DockRightPortion
        {
            get { return dockRightPortion; }
            set { dockRightPortion = value; }
        }

        private int splitter = 0;
        public int Splitter
        {
            get { return splitter; }
            set { splitter = value; }
        }
    }
}
