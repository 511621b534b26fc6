/*
 * Represents the PMSM instrument as four knobs, six meters, three start/stop toggle switches and a
 * text item for an OPC error message, each exposed read-only. The constructor creates all 14 items
 * and then registers them in the inherited control list, whose order pairs items during copies.
 * The DataApp overloads fetch the Pmsm instrument from the application data and delegate to
 * DataInstrument. GetProxyType reports the proxy interface for this instrument.
 */
using System;

namespace OpcUtil.GarmeTec
{
    [Serializable]
    public class DataInstPmsm : DataInstrument
    {
        #region Instrument Data Items
        // Knobs
        protected DataItemKnob frequencyKnob;
        protected DataItemKnob dutyCycleKnob;
        protected DataItemKnob speedKnob;
        /// <summary>
        /// Declared as a DataItemKnob despite its InputBox name, so the copy filter treats it like
        /// the other knobs.
        /// </summary>
        protected DataItemKnob reactivePowerCommandInputBox;

        // Meters
        protected DataItemMeter nRefLimitedMeter;
        protected DataItemMeter iqRefMeter;
        protected DataItemMeter iqRefLimitedMeter;
        protected DataItemMeter dcBusVoltageMeter;
        protected DataItemMeter activePowerMeter;
        protected DataItemMeter reactivePowerMeter;

        // Switches
        protected DataItemSwitch startStopToggle;
        protected DataItemSwitch startStopGenSideToggle;
        protected DataItemSwitch startStopGridSideToggle;

        // OPC Error Message
        protected DataItemText opcErrorMessage;
        #endregion

        public DataInstPmsm()
        {

            //
            // Knobs
            //
            frequencyKnob = new DataItemKnob();
            dutyCycleKnob = new DataItemKnob();
            speedKnob = new DataItemKnob();
            reactivePowerCommandInputBox = new DataItemKnob();

            //
            // Meters
            //

            nRefLimitedMeter = new DataItemMeter();
            iqRefMeter = new DataItemMeter();
            iqRefLimitedMeter = new DataItemMeter();
            dcBusVoltageMeter = new DataItemMeter();
            activePowerMeter = new DataItemMeter();
            reactivePowerMeter = new DataItemMeter();
            
            //
            // Switches
            //
            startStopToggle = new DataItemSwitch();
            startStopGenSideToggle = new DataItemSwitch();
            startStopGridSideToggle = new DataItemSwitch();

            //
            // OPC Error message
            //
            opcErrorMessage = new DataItemText();

            AddControlToList();
        }

        #region Properties
        public DataItemKnob FrequencyKnob
        {
            get { return frequencyKnob; }
        }
        public DataItemKnob DutyCycleKnob
        {
            get { return dutyCycleKnob; }
        }
        public DataItemKnob SpeedKnob
        {
            get { return speedKnob; }
        }
        public DataItemKnob ReactivePowerCommandInputBox
        {
            get { return reactivePowerCommandInputBox; }
        }

        public DataItemMeter NRefLimitedMeter
        {
            get { return nRefLimitedMeter; }
        }
        public DataItemMeter IqRefMeter
        {
            get { return iqRefMeter; }
        }
        public DataItemMeter IqRefLimitedMeter
        {
            get { return iqRefLimitedMeter; }
        }
        public DataItemMeter DcBusVoltageMeter
        {
            get { return dcBusVoltageMeter; }
        }
        public DataItemMeter ActivePowerMeter
        {
            get { return activePowerMeter; }
        }
        public DataItemMeter ReactivePowerMeter
        {
            get { return reactivePowerMeter; }
        }
        public DataItemSwitch StartStopToggle
        {
            get { return startStopToggle; }
        }
        public DataItemSwitch StartStopGenSideToggle
        {
            get { return startStopGenSideToggle; }
        }
        public DataItemSwitch StartStopGridSideToggle
        {
            get { return startStopGridSideToggle; }
        }
        public DataItemText OpcErrorMessage
        {
            get { return opcErrorMessage; }
        }
        #endregion

        /// <summary>
        /// Returns this instance unchanged; no separate data object is built.
        /// </summary>
        public override RaltaLia.Instruments.IDataInstrument ConvertOpcToData()
        {
            return this;
        }

        /// <summary>
        /// The cast to DataApp throws if another IDataApp type is passed. The full copy then walks
        /// all 14 entries by index.
        /// </summary>
        public override void CopyAllTo(RaltaLia.Instruments.IDataApp dataApp)
        {
            DataInstrument inst = ((DataApp)dataApp).Pmsm;
            this.CopyAllTo(inst);
        }

        /// <summary>
        /// By default only the six meters pass the base filter. The knobs, the three toggles and
        /// the error-message text item are copied only when ExternControl is true, because
        /// DataItemText is not among the types the filter checks.
        /// </summary>
        public override void CopyValues(RaltaLia.Instruments.IDataApp dataApp)
        {
            DataInstrument inst = ((DataApp)dataApp).Pmsm;
            this.CopyValuesTo(inst);
        }

        /// <summary>
        /// Only reports the proxy interface type for the PMSM instrument.
        /// </summary>
        public override Type GetProxyType()
        {
            return typeof(RaltaLia.GarmeTec.PrivoTia.IEmsOpcPMSMProxy);
        }

        #region Private Methods
        /// <summary>
        /// Add all the controls in the controls arraylist.
        /// </summary>
        protected void AddControlToList()
        {
            // Clearing keeps the list at 14 entries on repeated calls. The knobs take indexes 0 to
            // 3, the meters 4 to 9, the toggles 10 to 12 and the error message 13. Copies to
            // another Pmsm instance depend on this order.
            controlList.Clear();

            // Controls
            // Knobs
            controlList.Add(frequencyKnob);
            controlList.Add(dutyCycleKnob);
            controlList.Add(speedKnob);
            controlList.Add(reactivePowerCommandInputBox);

            // Meters
            controlList.Add(nRefLimitedMeter);
            // Adds through the IqRefMeter and IqRefLimitedMeter properties, which return the same
            // objects as their fields, so the list entries are the fields' items.
            controlList.Add(IqRefMeter);
            controlList.Add(IqRefLimitedMeter);
            controlList.Add(dcBusVoltageMeter);
            controlList.Add(activePowerMeter);
            controlList.Add(reactivePowerMeter);

            // Switches
            controlList.Add(startStopToggle);
            controlList.Add(startStopGenSideToggle);
            controlList.Add(startStopGridSideToggle);

            // OPC Error message
            controlList.Add(opcErrorMessage);
        }
        #endregion
    }
}
