using System;
using System.Linq;
using RaltaLia.GarmeTec.PrivoTia;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// Holds the various EMS instrument states that can be customized / controlled from an OPC manager.
    /// </summary>
    [Serializable]
    public class DataInstSynchroscope : DataInstrument
    {
        /// <summary>
        /// Used to get / set the meter that displays the phase.
        /// </summary>
        protected DataItemMeter phaseMeter;

        /// <summary>
        /// Used to get / set the meter that displays the rms generator voltage.
        /// </summary>
        protected DataItemMeter genVoltageMeter;

        /// <summary>
        /// Used to get / set the meter that displays the rms bus voltage.
        /// </summary>
        protected DataItemMeter busVoltageMeter;

        /// <summary>
        /// Used to get / set the meter that displays the rms voltage difference.
        /// </summary>
        protected DataItemMeter diffVoltageMeter;

        /// <summary>
        /// Used to get / set the meter that displays the generator frequency.
        /// </summary>
        protected DataItemMeter genFrequencyMeter;

        /// <summary>
        /// Used to get / set the meter that displays the bus frequency.
        /// </summary>
        protected DataItemMeter busFrequencyMeter;

        /// <summary>
        /// Used to get / set the meter that displays the generator active power.
        /// </summary>
        protected DataItemMeter pGenMeter;

        /// <summary>
        /// Used to get / set the meter that displays the generator reactive power.
        /// </summary>
        protected DataItemMeter qGenMeter;

        /// <summary>
        /// Used to get / set the meter that displays the LED for the Eg,,MIN,LIVE threshold.
        /// </summary>
        protected DataItemLed eGenLiveLed;

        /// <summary>
        /// Used to get / set the meter that displays the LED for the Eb,,MIN,LIVE threshold. 
        /// </summary>
        protected DataItemLed eBusLiveLed;

        /// <summary>
        /// Used to get / set the meter that displays the LED for the Eg,,MAX,DEAD threshold.
        /// </summary>
        protected DataItemLed eGenDeadLed;

        /// <summary>
        /// Used to get / set the meter that displays the LED for the Eb,,MAX,DEAD threshold.
        /// </summary>
        protected DataItemLed eBusDeadLed;

        /// <summary>
        /// Used to get / set the meter that displays the LED for the delta E threshold (dEMIN).
        /// </summary>
        protected DataItemLed deltaELed;

        /// <summary>
        /// Used to get / set the meter that displays the LED for the delta F threshold (dFMIN).
        /// </summary>
        protected DataItemLed deltaFLed;

        /// <summary>
        /// Used to get / set the meter that displays the LED for the delta Phi threshold (dPhiCLOSE).
        /// </summary>
        protected DataItemLed deltaPhiLed;

        /// <summary>
        /// Used to get / set the meter that displays the LED for the Tcb threshold (tCB).
        /// </summary>
        protected DataItemLed tCbLed;

        /// <summary>
        /// Used to get / set the meter that displays the LED for the deltaT threshold (deltaTDEAD).
        /// </summary>
        protected DataItemLed tDeadLed;

        /// <summary>
        /// Used to get / set the meter that displays the LED for the synchronized state.
        /// </summary>
        protected DataItemLed syncLed;

        /// <summary>
        /// Used to select the relay output state: EMS interlock, safe excitation control, or manual.
        /// </summary>
        protected DataItemComboBox relayOutputComboBox;

        /// <summary>
        /// Used to start or stop the synchroscope and 3-phase inverters.
        /// </summary>
        protected DataItemSwitch startStopSwitch;

        /// <summary>
        /// Constructor. Initializes the class members.
        /// </summary>
        public DataInstSynchroscope()
        {
            this.phaseMeter = new DataItemMeter();
            this.genVoltageMeter = new DataItemMeter();
            this.busVoltageMeter = new DataItemMeter();
            this.diffVoltageMeter = new DataItemMeter();
            this.genFrequencyMeter = new DataItemMeter();
            this.busFrequencyMeter = new DataItemMeter();
            this.pGenMeter = new DataItemMeter();
            this.qGenMeter = new DataItemMeter();
            this.eGenLiveLed = new DataItemLed();
            this.eBusLiveLed = new DataItemLed();
            this.eGenDeadLed = new DataItemLed();
            this.eBusDeadLed = new DataItemLed();
            this.deltaELed = new DataItemLed();
            this.deltaFLed = new DataItemLed();
            this.deltaPhiLed = new DataItemLed();
            this.tCbLed = new DataItemLed();
            this.tDeadLed = new DataItemLed();
            this.syncLed = new DataItemLed();
            this.startStopSwitch = new DataItemSwitch();
            this.relayOutputComboBox = new DataItemComboBox();

            this.AddControlToList();
        }

        //
        // Public properties
        //

        /// <summary>
        /// Used to get / set the meter that displays the phase.
        /// </summary>
        public DataItemMeter PhaseMeter
        {
            get { return this.phaseMeter; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the rms generator voltage.
        /// </summary>
        public DataItemMeter GenVoltageMeter
        {
            get { return this.genVoltageMeter; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the rms bus voltage.
        /// </summary>
        public DataItemMeter BusVoltageMeter
        {
            get { return this.busVoltageMeter; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the rms voltage difference.
        /// </summary>
        public DataItemMeter DiffVoltageMeter
        {
            get { return this.diffVoltageMeter; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the generator frequency.
        /// </summary>
        public DataItemMeter GenFrequencyMeter
        {
            get { return this.genFrequencyMeter; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the bus frequency.
        /// </summary>
        public DataItemMeter BusFrequencyMeter
        {
            get { return this.busFrequencyMeter; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the generator active power.
        /// </summary>
        public DataItemMeter PGenMeter
        {
            get { return this.pGenMeter; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the generator reactive power.
        /// </summary>
        public DataItemMeter QGenMeter
        {
            get { return this.qGenMeter; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the LED for the Eg,,MIN,LIVE threshold.
        /// </summary>
        public DataItemLed EGenLiveLed
        {
            get { return this.eGenLiveLed; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the LED for the Eb,,MIN,LIVE threshold.
        /// </summary>
        public DataItemLed EBusLiveLed
        {
            get { return this.eBusLiveLed; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the LED for the Eg,,MAX,DEAD threshold.
        /// </summary>
        public DataItemLed EGenDeadLed
        {
            get { return this.eGenDeadLed; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the LED for the Eb,,MAX,DEAD threshold.
        /// </summary>
        public DataItemLed EBusDeadLed
        {
            get { return this.eBusDeadLed; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the LED for the delta E threshold (dEMIN).
        /// </summary>
        public DataItemLed DeltaELed
        {
            get { return this.deltaELed; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the LED for the delta F threshold (dFMIN).
        /// </summary>
        public DataItemLed DeltaFLed
        {
            get { return this.deltaFLed; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the LED for the delta Phi threshold (dPhiCLOSE).
        /// </summary>
        public DataItemLed DeltaPhiLed
        {
            get { return this.deltaPhiLed; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the LED for the Tcb threshold (tCB).
        /// </summary>
        public DataItemLed TCbLed
        {
            get { return this.tCbLed; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the LED for the deltaT threshold (deltaTDEAD).
        /// </summary>
        public DataItemLed TDeadLed
        {
            get { return this.tDeadLed; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the LED for the synchronized state.
        /// </summary>
        public DataItemLed SyncLed
        {
            get { return this.syncLed; }
        }

        /// <summary>
        /// Used to select the relay output state: EMS interlock, safe excitation control, or manual.
        /// </summary>
        public DataItemComboBox RelayOutputComboBox
        {
            get { return this.relayOutputComboBox; }
        }

        /// <summary>
        /// Used to start or stop the synchroscope and 3-phase inverters.
        /// </summary>
        public DataItemSwitch StartStopSwitch
        {
            get { return this.startStopSwitch; }
        }

        //
        // Public methods.
        //

        /// <summary>
        /// Copies the data from this instance to the one that is provided as an argument.
        /// </summary>
        /// <param name="dataApp">Data application that holds the destination instrument.</param>
        public override void CopyAllTo(RaltaLia.Instruments.IDataApp dataApp)
        {
            DataInstrument destDataInst = ((DataApp)dataApp).Synchroscope;
            CopyAllTo(destDataInst);
        }

        /// <summary>
        /// Copies all the values from this instance (writable only) to the one that is provided as an argument.
        /// </summary>
        /// <param name="dataApp">Data application that holds the destination instrument.</param>
        public override void CopyValues(RaltaLia.Instruments.IDataApp dataApp)
        {
            DataInstrument destDataInst = ((DataApp)dataApp).Synchroscope;
            CopyValuesTo(destDataInst);
        }

        /// <summary>
        /// Converts an OPC instrument to a data instrument; just returns itself for that type of instrument.
        /// Primarily used in conjunction with other methods that may need to convert the other way around.
        /// </summary>
        /// <returns>The data instrument itself.</returns>
        public override RaltaLia.Instruments.IDataInstrument ConvertOpcToData()
        {
            return this;
        }

        /// <summary>
        /// Returns the type of the instrument proxy interface.
        /// </summary>
        /// <returns>The type of the instrument proxy interface.</returns>
        public override Type GetProxyType()
        {
            return typeof(RaltaLia.GarmeTec.PrivoTia.IEmsOpcSynchroscopeProxy);
        }

        /// <summary>
        /// Adds all the controls to the provided list.
        /// </summary>
        protected void AddControlToList()
        {
            this.controlList.Clear();

            this.controlList.Add(this.phaseMeter);
            this.controlList.Add(this.genVoltageMeter);
            this.controlList.Add(this.busVoltageMeter);
            this.controlList.Add(this.diffVoltageMeter);
            this.controlList.Add(this.genFrequencyMeter);
            this.controlList.Add(this.busFrequencyMeter);
            this.controlList.Add(this.pGenMeter);
            this.controlList.Add(this.qGenMeter);
            this.controlList.Add(this.eGenLiveLed);
            this.controlList.Add(this.eBusLiveLed);
            this.controlList.Add(this.eGenDeadLed);
            this.controlList.Add(this.eBusDeadLed);
            this.controlList.Add(this.deltaELed);
            this.controlList.Add(this.deltaFLed);
            this.controlList.Add(this.deltaPhiLed);
            this.controlList.Add(this.tCbLed);
            this.controlList.Add(this.tDeadLed);
            this.controlList.Add(this.syncLed);
            this.controlList.Add(this.relayOutputComboBox);
            this.controlList.Add(this.startStopSwitch);
        }
    }
}
