/*
 * Holds the persisted settings of a phasor view: which voltage and current channels are on, scale
 * and reference choices, channel and background colours, and the window's position, size, state
 * and split layout. Each value sits in a private field with a default and is exposed through a
 * read-write property that stores and returns it unchanged, with no range checks. The class is
 * marked [Serializable] and implements IEmsSerializable. Equals compares only part of these
 * properties, so two instances can count as equal while holding different settings.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace RaltaLia.GarmeTec.PrivoTia
{
    [Serializable()]
    public class LVPhasorEmsSerializable : RaltaLia.Instruments.IEmsSerializable
    {
        /// <summary>
        /// Plain integer settings default to zero. Their setters accept any Int32, so callers must
        /// keep values within whatever range the consumer expects.
        /// </summary>
        int mode = 0;
        int voltageType = 0;
        int voltageScale = 0;
        int currentScale = 0;
        int referencePhasor = 0;
        int refFreqType = 0;
        /// <summary>
        /// Compared with an exact float test in Equals, so two frequencies that differ only by
        /// rounding make instances unequal.
        /// </summary>
        float refFreq = 0;

        /// <summary>
        /// All four voltage channel switches start Off, so a freshly built instance shows no
        /// voltage channels until they are set.
        /// </summary>
        PrivoTia.BraviBexPhasor.OnOffEnumPhasor e1 = PrivoTia.BraviBexPhasor.OnOffEnumPhasor.Off;
        PrivoTia.BraviBexPhasor.OnOffEnumPhasor e2 = PrivoTia.BraviBexPhasor.OnOffEnumPhasor.Off;
        PrivoTia.BraviBexPhasor.OnOffEnumPhasor e3 = PrivoTia.BraviBexPhasor.OnOffEnumPhasor.Off;
        PrivoTia.BraviBexPhasor.OnOffEnumPhasor e4 = PrivoTia.BraviBexPhasor.OnOffEnumPhasor.Off;

        int ea = 0;
        int eb = 0;
        int ec = 0;

        /// <summary>
        /// The current channel switches also start Off, matching the voltage ones.
        /// </summary>
        PrivoTia.BraviBexPhasor.OnOffEnumPhasor i1 = PrivoTia.BraviBexPhasor.OnOffEnumPhasor.Off;
        PrivoTia.BraviBexPhasor.OnOffEnumPhasor i2 = PrivoTia.BraviBexPhasor.OnOffEnumPhasor.Off;
        PrivoTia.BraviBexPhasor.OnOffEnumPhasor i3 = PrivoTia.BraviBexPhasor.OnOffEnumPhasor.Off;
        PrivoTia.BraviBexPhasor.OnOffEnumPhasor i4 = PrivoTia.BraviBexPhasor.OnOffEnumPhasor.Off;
        
        int ia = 0;
        int ib = 0;
        int ic = 0;

        /// <summary>
        /// Compared exactly as a double in Equals. A NaN here makes Equals return false even when
        /// an instance is compared with itself, because NaN != NaN is true.
        /// </summary>
        double dockRightPortion = 0;

        int splitter = 0;
        /// <summary>
        /// With no initializer, the location is Point.Empty (0, 0) and the window state is
        /// FormWindowState.Normal, the enum's zero value.
        /// </summary>
        System.Drawing.Point windowLocation;
        System.Windows.Forms.FormWindowState windowState;
        /// <summary>
        /// Unlike the other fields, the size has a non-zero default of 630 by 560.
        /// </summary>
        System.Drawing.Size windowSize = new Size(630, 560);

        /// <summary>
        /// Colours are held as plain integers rather than Color values, so they compare with simple
        /// integer inequality in Equals.
        /// </summary>
        int e1Color = 0;
        int e2Color = 0;
        int e3Color = 0;
        int e4Color = 0;

        int i1Color = 0;
        int i2Color = 0;
        int i3Color = 0;
        int i4Color = 0;

        int backgroundColor = 0;
        int grapheColor = 0;

        int voltageDQ = 0;
        int currentDQ = 0;

        /// <summary>
        /// All state comes from the field initializers. This public parameterless constructor lets
        /// an instance be created empty and then filled through the setters.
        /// </summary>
        public LVPhasorEmsSerializable() : base()
        {
        }


        /// <summary>
        /// Equality is field-by-field on a fixed list of properties. Mode, VoltageType, Ea, Eb, Ec,
        /// Ia, Ib, Ic, VoltageDQ, CurrentDQ and WindowState are left out, so changing only those
        /// leaves two instances equal. A property added later is ignored here unless it is also
        /// added to the chain below.
        /// </summary>
        public override bool Equals(object compare)
        {
            // The is test returns false for null and for unrelated types, so both give false.
            // Instances of derived types pass this test.
            if (!(compare is PrivoTia.LVPhasorEmsSerializable))
            {
                return false;
            }

            // The first mismatch short-circuits the chain. WindowLocation and WindowSize use the
            // Point and Size inequality operators, which compare X/Y and Width/Height
            // respectively.
            if ((this.VoltageScale != ((PrivoTia.LVPhasorEmsSerializable)compare).VoltageScale) ||
                (this.CurrentScale != ((PrivoTia.LVPhasorEmsSerializable)compare).CurrentScale) ||
                (this.ReferencePhasor != ((PrivoTia.LVPhasorEmsSerializable)compare).ReferencePhasor) ||
                (this.RefFreqType != ((PrivoTia.LVPhasorEmsSerializable)compare).RefFreqType) ||
                (this.RefFreq != ((PrivoTia.LVPhasorEmsSerializable)compare).RefFreq) ||
                (this.E1 != ((PrivoTia.LVPhasorEmsSerializable)compare).E1) ||
                (this.E2 != ((PrivoTia.LVPhasorEmsSerializable)compare).E2) ||
                (this.E3 != ((PrivoTia.LVPhasorEmsSerializable)compare).E3) ||
                (this.E4 != ((PrivoTia.LVPhasorEmsSerializable)compare).E4) ||
                (this.I1 != ((PrivoTia.LVPhasorEmsSerializable)compare).I1) ||
                (this.I2 != ((PrivoTia.LVPhasorEmsSerializable)compare).I2) ||
                (this.I3 != ((PrivoTia.LVPhasorEmsSerializable)compare).I3) ||
                (this.I4 != ((PrivoTia.LVPhasorEmsSerializable)compare).I4) ||
                (this.E1Color != ((PrivoTia.LVPhasorEmsSerializable)compare).E1Color) ||
                (this.E2Color != ((PrivoTia.LVPhasorEmsSerializable)compare).E2Color) ||
                (this.E3Color != ((PrivoTia.LVPhasorEmsSerializable)compare).E3Color) ||
                (this.E4Color != ((PrivoTia.LVPhasorEmsSerializable)compare).E4Color) ||
                (this.I1Color != ((PrivoTia.LVPhasorEmsSerializable)compare).I1Color) ||
                (this.I2Color != ((PrivoTia.LVPhasorEmsSerializable)compare).I2Color) ||
                (this.I3Color != ((PrivoTia.LVPhasorEmsSerializable)compare).I3Color) ||
                (this.I4Color != ((PrivoTia.LVPhasorEmsSerializable)compare).I4Color) ||
                (this.BackgroundColor != ((PrivoTia.LVPhasorEmsSerializable)compare).BackgroundColor) ||
                (this.GrapheColor != ((PrivoTia.LVPhasorEmsSerializable)compare).GrapheColor) ||
                (this.WindowLocation != ((PrivoTia.LVPhasorEmsSerializable)compare).WindowLocation) ||
                (this.WindowSize != ((PrivoTia.LVPhasorEmsSerializable)compare).WindowSize) ||
                (this.DockRightPortion != ((PrivoTia.LVPhasorEmsSerializable)compare).DockRightPortion) ||
                (this.Splitter != ((PrivoTia.LVPhasorEmsSerializable)compare).Splitter))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mode and VoltageType are stored but take no part in Equals.
        /// </summary>
        public Int32 Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public Int32 VoltageType
        {
            get { return voltageType; }
            set { voltageType = value; }
        }

        public Int32 VoltageScale
        {
            get { return voltageScale; }
            set { voltageScale = value; }

        }

        public Int32 CurrentScale
        {
            get { return currentScale; }
            set { currentScale = value; }
        }

        public Int32 ReferencePhasor
        {
            get { return referencePhasor; }
            set { referencePhasor = value; }
        }

        public Int32 RefFreqType
        {
            get { return refFreqType; }
            set { refFreqType = value; }
        }

        /// <summary>
        /// RefFreq is the only float setting. It is read and written without conversion.
        /// </summary>
        public float RefFreq
        {
            get { return refFreq; }
            set { refFreq = value; }
        }










        public PrivoTia.BraviBexPhasor.OnOffEnumPhasor E1
        {
            get { return e1; }
            set { e1 = value; }
        }
        public PrivoTia.BraviBexPhasor.OnOffEnumPhasor E2
        {
            get { return e2; }
            set { e2 = value; }
        }
        public PrivoTia.BraviBexPhasor.OnOffEnumPhasor E3
        {
            get { return e3; }
            set { e3 = value; }
        }
        public PrivoTia.BraviBexPhasor.OnOffEnumPhasor E4
        {
            get { return e4; }
            set { e4 = value; }
        }

        /// <summary>
        /// The Ea, Eb and Ec integers are kept alongside the voltage switches but are not compared
        /// in Equals.
        /// </summary>
        public Int32 Ea
        {
            get { return ea; }
            set { ea = value; }
        }
        public Int32 Eb
        {
            get { return eb; }
            set { eb = value; }
        }
        public Int32 Ec
        {
            get { return ec; }
            set { ec = value; }
        }


        /// <summary>
        /// Current channel switches mirror E1 to E4, and each is compared in Equals.
        /// </summary>
        public PrivoTia.BraviBexPhasor.OnOffEnumPhasor I1
        {
            get { return i1; }
            set { i1 = value; }
        }
        public PrivoTia.BraviBexPhasor.OnOffEnumPhasor I2
        {
            get { return i2; }
            set { i2 = value; }
        }
        public PrivoTia.BraviBexPhasor.OnOffEnumPhasor I3
        {
            get { return i3; }
            set { i3 = value; }
        }
        public PrivoTia.BraviBexPhasor.OnOffEnumPhasor I4
        {
            get { return i4; }
            set { i4 = value; }
        }

        /// <summary>
        /// Like Ea to Ec, these current-side integers are excluded from Equals.
        /// </summary>
        public Int32 Ia
        {
            get { return ia; }
            set { ia = value; }
        }
        public Int32 Ib
        {
            get { return ib; }
            set { ib = value; }
        }
        public Int32 Ic
        {
            get { return ic; }
            set { ic = value; }
        }








        /// <summary>
        /// All eight channel colours take part in Equals, so recolouring any channel makes
        /// instances unequal.
        /// </summary>
        public Int32 E1Color
        {
            get { return e1Color; }
            set { e1Color = value; }
        }
        public Int32 E2Color
        {
            get { return e2Color; }
            set { e2Color = value; }
        }
        public Int32 E3Color
        {
            get { return e3Color; }
            set { e3Color = value; }
        }
        public Int32 E4Color
        {
            get { return e4Color; }
            set { e4Color = value; }
        }

        public Int32 I1Color
        {
            get { return i1Color; }
            set { i1Color = value; }
        }
        public Int32 I2Color
        {
            get { return i2Color; }
            set { i2Color = value; }
        }
        public Int32 I3Color
        {
            get { return i3Color; }
            set { i3Color = value; }
        }
        public Int32 I4Color
        {
            get { return i4Color; }
            set { i4Color = value; }
        }

        /// <summary>
        /// BackgroundColor and GrapheColor are both compared in Equals.
        /// </summary>
        public Int32 BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }
        public Int32 GrapheColor
        {
            get { return grapheColor; }
            set { grapheColor = value; }
        }

        /// <summary>
        /// VoltageDQ and CurrentDQ are persisted with the rest but ignored by Equals.
        /// </summary>
        public Int32 VoltageDQ
        {
            get { return voltageDQ; }
            set { voltageDQ = value; }
        }
        public Int32 CurrentDQ
        {
            get { return currentDQ; }
            set { currentDQ = value; }
        }
        public System.Drawing.Point WindowLocation
        {
            get { return windowLocation; }
            set { windowLocation = value; }
        }
        /// <summary>
        /// The getter returns the 630 by 560 default until a size is assigned.
        /// </summary>
        public System.Drawing.Size WindowSize
        {
            get { return windowSize; }
            set { windowSize = value; }
        }
        /// <summary>
        /// WindowState is excluded from Equals, so an instance that differs only in being minimized
        /// or maximized still compares equal.
        /// </summary>
        public System.Windows.Forms.FormWindowState WindowState
        {
            get { return windowState; }
            set { windowState = value; }
        }
        public double DockRightPortion
        {
            get { return dockRightPortion; }
            set { dockRightPortion = value; }
        }
        /// <summary>
        /// Splitter is an integer that is compared exactly in Equals, together with
        /// DockRightPortion.
        /// </summary>
        public Int32 Splitter
        {
            get { return splitter; }
            set { splitter = value; }
        }
    }
}
