/*
 * Holds the metering window's settings and its meters' settings as one record, marked
 * [Serializable] and implementing IEmsSerializable. Grid size, layout tables and window geometry
 * are single fields. Each per-meter setting is a parallel array of
 * BraviBexGlobal.NB_METERING_METER entries, and index i in every array describes the same meter.
 * Every property exposes its field directly, with no checks or copying, so callers read and
 * replace the stored objects themselves. Equals compares the scalar fields first and then each
 * meter slot.
 */
namespace RaltaLia.GarmeTec.PrivoTia
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using RaltaLia.Instruments;

    /// <summary>
    /// Class containing all the meters settings used to serialize the parameters of the RaltaLia DAC\EMS System
    /// and manage the appearance and behavior of the Metering window.
    /// <seealso cref="LVMeteringWindow"/>
    /// </summary>
    [Serializable]
    public class LVMeteringEmsSerializable : IEmsSerializable
    {
        /// <summary>
        /// The default grid is 6 columns by 3 rows, 18 cells, which matches the shape of
        /// currentLayout below.
        /// </summary>
        private int nbColumns = 6;
        private int nbRows = 3;

        /// <summary>
        /// Holds nbRows rows of nbColumns entries, filled row by row with 0 to 17, so the cell at
        /// row r, column c holds r * 6 + c; for example, row 1, column 2 holds 8.
        /// </summary>
        private int[][] currentLayout = {
                                        new int[] { 0, 1, 2, 3, 4, 5 },
                                        new int[] { 6, 7, 8, 9, 10, 11 },
                                        new int[] { 12, 13, 14, 15, 16, 17 } };

        /* width of layout in cols */
        private int[] nbColsLayout = new int[BraviBexGlobal.NB_METERING_LAYOUT];

        /* height of layout in rows */
        private int[] nbRowsLayout = new int[BraviBexGlobal.NB_METERING_LAYOUT];

        /* index of meter to place at Row i, Col j */
        private int[][][] meterPositionLayout = new int[BraviBexGlobal.NB_METERING_LAYOUT][][];
        private int lastLayoutOK = 1;

        /// <summary>
        /// Neither samplingWindow nor fundFreq has an initializer, so they start at the enum's zero
        /// value and 0.0f until set.
        /// </summary>
        private BraviBexGlobal.SamplingWindow samplingWindow;
        private float fundFreq;

        /* index of meter in meters */
        private int[] meterName = new int[BraviBexGlobal.NB_METERING_METER];

        /* position of meters including spacing */
        private Point[] meterPosition = new Point[BraviBexGlobal.NB_METERING_METER];
        /// <summary>
        /// Every per-meter array is sized NB_METERING_METER and shares one index per meter; ints
        /// start at 0, bools at false and floats at 0.
        /// </summary>
        private int[] meterType = new int[BraviBexGlobal.NB_METERING_METER];
        private bool[] meterOn = new bool[BraviBexGlobal.NB_METERING_METER];
        private float[] meterPeriod = new float[BraviBexGlobal.NB_METERING_METER];
        private bool[] meterCenter0 = new bool[BraviBexGlobal.NB_METERING_METER];
        private int[] meterFunctionIndex = new int[BraviBexGlobal.NB_METERING_METER];
        private int[] meterFunctionID = new int[BraviBexGlobal.NB_METERING_METER];
        private int[] meterModeIndex = new int[BraviBexGlobal.NB_METERING_METER];
        private int[] meterUnitsIndex = new int[BraviBexGlobal.NB_METERING_METER];
        /* = BraviBexGlobal.FUNCTION_TYPE_UNDEFINED until a function or mode or sample
        window is selected */
        private int[] meterFunctionType = new int[BraviBexGlobal.NB_METERING_METER];

        /* can be set by the remote control interface to replace the variable meter name string */
        private String[] meterDescription = new String[BraviBexGlobal.NB_METERING_METER];

        private Point windowLocation = new Point(0, 0);

        /* The size of the client area of the form (to ease the manipulation) */
        private Size windowSize = new Size(800, 595);
        /// <summary>
        /// With no initializer, the window state starts at FormWindowState.Normal, the enum's zero
        /// value.
        /// </summary>
        private System.Windows.Forms.FormWindowState windowState;
        /// <summary>
        /// lastSize starts equal to meterSize, 121 by 121, and lastClientSize starts at 726 by 410;
        /// Equals compares both.
        /// </summary>
        private Size lastSize = new Size(121, 121);
        private Size lastClientSize = new Size(726, 410);

        /* Meter x and Meter y */
        private Size meterSize = new Size(121, 121);

        /// <summary>
        /// Empty because every default comes from the field initializers: a new record has the 6 by
        /// 3 grid, an 800 by 595 window, all meter arrays at zero values and every meterDescription
        /// entry null.
        /// </summary>
        public LVMeteringEmsSerializable()
        {
        }

        /// <summary>
        /// Compare two LVMeteringEmsSerializable objects.
        /// </summary>
        /// <param name="compare">Object to compare to</param>
        /// <returns>True if both object have all their data equals.</returns>
        public override bool Equals(object compare)
        {
            // The is test is false for null and for any other type, so Equals(null) returns false
            // before any cast below runs.
            if (!(compare is LVMeteringEmsSerializable))
            {
                return false;
            }

            // Scalar settings are checked first, so a mismatch returns before the per-meter loop.
            // WindowState and the layout fields (CurrentLayout, MeterPositionLayout, NbColsLayout,
            // NbRowsLayout, LastLayoutOK) are not compared, so records that differ only there
            // count as equal. Point and Size compare by value with !=.
            if ((this.NbColumns != ((LVMeteringEmsSerializable)compare).NbColumns) ||
                (this.NbRows != ((LVMeteringEmsSerializable)compare).NbRows) ||

                (this.SamplingWindow != ((LVMeteringEmsSerializable)compare).SamplingWindow) ||
                (this.FundFreq != ((LVMeteringEmsSerializable)compare).FundFreq) ||

                (this.WindowLocation != ((LVMeteringEmsSerializable)compare).WindowLocation) ||
                (this.WindowSize != ((LVMeteringEmsSerializable)compare).WindowSize) ||
                (this.LastSize != ((LVMeteringEmsSerializable)compare).LastSize) ||
                (this.LastClientSize != ((LVMeteringEmsSerializable)compare).LastClientSize) ||
                (this.MeterSize != ((LVMeteringEmsSerializable)compare).MeterSize))
            {
                return false;
            }

            // Walks every meter slot, so each per-meter array on both records needs at least
            // NB_METERING_METER entries; a shorter or null array stored through a setter makes
            // this loop throw. Strings compare by content, and two null descriptions count as
            // equal.
            for (int i = 0; i < BraviBexGlobal.NB_METERING_METER; i++)
            {
                if ((this.MeterName[i] != ((LVMeteringEmsSerializable)compare).MeterName[i]) ||
                    (this.MeterType[i] != ((LVMeteringEmsSerializable)compare).MeterType[i]) ||
                    (this.MeterPosition[i] != ((LVMeteringEmsSerializable)compare).MeterPosition[i]) ||
                    (this.MeterOn[i] != ((LVMeteringEmsSerializable)compare).MeterOn[i]) ||
                    (this.MeterPeriod[i] != ((LVMeteringEmsSerializable)compare).MeterPeriod[i]) ||
                    (this.MeterCenter0[i] != ((LVMeteringEmsSerializable)compare).MeterCenter0[i]) ||
                    (this.MeterFunctionIndex[i] != ((LVMeteringEmsSerializable)compare).MeterFunctionIndex[i]) ||
                    (this.MeterFunctionID[i] != ((LVMeteringEmsSerializable)compare).MeterFunctionID[i]) ||
                    (this.MeterModeIndex[i] != ((LVMeteringEmsSerializable)compare).MeterModeIndex[i]) ||
                    (this.MeterUnitsIndex[i] != ((LVMeteringEmsSerializable)compare).MeterUnitsIndex[i]) ||
                    (this.MeterFunctionType[i] != ((LVMeteringEmsSerializable)compare).MeterFunctionType[i]) ||
                    (this.MeterDescription[i] != ((LVMeteringEmsSerializable)compare).MeterDescription[i]))
                {
                    return false;
                }
            }
            return true;
        }

        #region Properties
        public int NbColumns
        {
            get { return nbColumns; }
            set { nbColumns = value; }
        }

        public int NbRows
        {
            get { return nbRows; }
            set { nbRows = value; }
        }

        /// <summary>
        /// Returns the stored array itself, so changing its cells changes this record; nothing
        /// checks that its shape still matches NbRows and NbColumns.
        /// </summary>
        public int[][] CurrentLayout
        {
            get { return currentLayout; }
            set { currentLayout = value; }
        }

        /// <summary>
        /// The field initializer allocates only the outer array of NB_METERING_LAYOUT slots; each
        /// slot stays null until a caller stores a row table, so readers must handle null entries.
        /// </summary>
        public int[][][] MeterPositionLayout
        {
            get { return meterPositionLayout; }
            set { meterPositionLayout = value; }
        }

        public int[] NbColsLayout
        {
            get { return nbColsLayout; }
            set { nbColsLayout = value; }
        }

        public int[] NbRowsLayout
        {
            get { return nbRowsLayout; }
            set { nbRowsLayout = value; }
        }

        public int LastLayoutOK
        {
            get { return lastLayoutOK; }
            set { lastLayoutOK = value; }
        }

        public BraviBexGlobal.SamplingWindow SamplingWindow
        {
            get { return samplingWindow; }
            set { samplingWindow = value; }
        }

        public float FundFreq
        {
            get { return fundFreq; }
            set { fundFreq = value; }
        }

        /// <summary>
        /// Each per-meter setter stores the given array as is, without checking its length against
        /// NB_METERING_METER, the length Equals indexes up to.
        /// </summary>
        public int[] MeterName
        {
            get { return meterName; }
            set { meterName = value; }
        }

        public Point[] MeterPosition
        {
            get { return meterPosition; }
            set { meterPosition = value; }
        }

        public int[] MeterType
        {
            get { return meterType; }
            set { meterType = value; }
        }

        public bool[] MeterOn
        {
            get { return meterOn; }
            set { meterOn = value; }
        }

        public float[] MeterPeriod
        {
            get { return meterPeriod; }
            set { meterPeriod = value; }
        }

        public bool[] MeterCenter0
        {
            get { return meterCenter0; }
            set { meterCenter0 = value; }
        }
        public int[] MeterFunctionIndex
        {
            get { return meterFunctionIndex; }
            set { meterFunctionIndex = value; }
        }
        public int[] MeterFunctionID
        {
            get { return meterFunctionID; }
            set { meterFunctionID = value; }
        }
        public int[] MeterModeIndex
        {
            get { return meterModeIndex; }
            set { meterModeIndex = value; }
        }

        public int[] MeterUnitsIndex
        {
            get { return meterUnitsIndex; }
            set { meterUnitsIndex = value; }
        }

        public int[] MeterFunctionType
        {
            get { return meterFunctionType; }
            set { meterFunctionType = value; }
        }
        public String[] MeterDescription
        {
            get { return meterDescription; }
            set { meterDescription = value; }
        }

        // WINDOW -----------------------------------------------------------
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

        public System.Windows.Forms.FormWindowState WindowState
        {
            get { return windowState; }
            set { windowState = value; }
        }

        public Size LastSize
        {
            get { return lastSize; }
            set { lastSize = value; }
        }

        public Size LastClientSize
        {
            get { return lastClientSize; }
            set { lastClientSize = value; }
        }

        /* Meter x and Meter y */
        public Size MeterSize
        {
            get { return meterSize; }
            set { meterSize = value; }
        }
        #endregion
    }
}
