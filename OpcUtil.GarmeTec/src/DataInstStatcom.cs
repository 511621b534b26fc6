/*
 * Represents the STATCOM instrument with two knobs, three meters and a start/stop toggle switch,
 * each returned by a read-only property. The constructor builds all six items and registers them
 * in the inherited control list. The DataApp overloads locate the Statcom instrument and pass it
 * to the base copies, which pair items by list position, and GetProxyType reports the matching
 * proxy interface.
 */
using System;

namespace OpcUtil.GarmeTec
{
    [Serializable]
    public class DataInstStatcom : DataInstrument
    {
        #region Instrument Data Items
        // Knobs
        protected DataItemKnob acBusLineVoltageKnob;
        protected DataItemKnob plantReactiveCurrentKnob;

        // Meters
        protected DataItemMeter idRectInvMeter;
        protected DataItemMeter iqRectInvMeter;
        protected DataItemMeter dcBusVoltageMeter;

        // Switches
        protected DataItemSwitch startStopToggle;

        #endregion

        public DataInstStatcom()
        {

            //
            // Knobs
            //
            acBusLineVoltageKnob = new DataItemKnob();
            plantReactiveCurrentKnob = new DataItemKnob();

            //
            // Meters
            //
            idRectInvMeter = new DataItemMeter();
            iqRectInvMeter = new DataItemMeter();
            dcBusVoltageMeter = new DataItemMeter();

            //
            // Switches
            //
            startStopToggle = new DataItemSwitch();

            AddControlToList();
        }

        #region Properties
        public DataItemKnob AcBusLineVoltageKnob
        {
            get { return acBusLineVoltageKnob; }
        }
        public DataItemKnob PlantReactiveCurrentKnob
        {
            get { return plantReactiveCurrentKnob; }
        }
        public DataItemMeter IdRectInvMeter
        {
            get { return idRectInvMeter; }
        }
        public DataItemMeter IqRectInvMeter
        {
            get { return iqRectInvMeter; }
        }
        public DataItemMeter DcBusVoltageMeter
        {
            get { return dcBusVoltageMeter; }
        }
        public DataItemSwitch StartStopToggle
        {
            get { return startStopToggle; }
        }
        #endregion

        public override RaltaLia.Instruments.IDataInstrument ConvertOpcToData()
        {
            return this;
        }

        /// <summary>
        /// Casts dataApp to DataApp, throwing InvalidCastException for any other implementation. It
        /// then fully copies all six items into the Statcom counterpart index by index.
        /// </summary>
        public override void CopyAllTo(RaltaLia.Instruments.IDataApp dataApp)
        {
            DataInstrument inst = ((DataApp)dataApp).Statcom;
            this.CopyAllTo(inst);
        }

        /// <summary>
        /// The base filter passes only the three meters unless ExternControl is true; only then are
        /// the two knobs and startStopToggle copied.
        /// </summary>
        public override void CopyValues(RaltaLia.Instruments.IDataApp dataApp)
        {
            DataInstrument inst = ((DataApp)dataApp).Statcom;
            this.CopyValuesTo(inst);
        }

        public override Type GetProxyType()
        {
            return typeof(RaltaLia.GarmeTec.PrivoTia.IEmsOpcStatcomProxy);
        }

        #region Private Methods
        /// <summary>
        /// Add all the controls in the controls arraylist.
        /// </summary>
        protected void AddControlToList()
        {
            // Clears first so repeated calls keep six entries: knobs at 0 and 1, meters at 2 to 4
            // and the toggle at 5. Any instance copied to or from this one must have been built in
            // this same order.
            controlList.Clear();

            // Controls
            // Knobs
            controlList.Add(acBusLineVoltageKnob);
            controlList.Add(plantReactiveCurrentKnob);

            // Meters
            controlList.Add(idRectInvMeter);
            controlList.Add(iqRectInvMeter);
            controlList.Add(dcBusVoltageMeter);

            // Switches
            controlList.Add(startStopToggle);
        }
        #endregion
    }
}
