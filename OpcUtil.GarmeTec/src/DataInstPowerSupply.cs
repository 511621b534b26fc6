using System;
using RaltaLia.Instruments;
using RaltaLia.GarmeTec.PrivoTia;

namespace OpcUtil.GarmeTec
{ 
    /// <summary>
    /// The PowerSupply type.
    /// </summary>
    [Serializable()]
    public class DataInstPowerSupply : DataInstrument
    {
        protected DataItemKnob voltageKnob;
        protected DataItemKnob currentKnob;
        protected DataItemKnob irradianceSlider;
        protected DataItemMeter voltageMeter;
        protected DataItemMeter currentMeter;
        protected DataItemMeter powerMeter;
        protected DataItemMeter energyMeter;
        protected DataItemMeter temperatureMeter;
        protected DataItemLed overheatLed;
        protected DataItemSwitch startStopSwitch;

        /// <summary>
        /// Constructor
        /// </summary>
        public DataInstPowerSupply()
                    : base()
        {
            voltageKnob = new DataItemKnob();
            currentKnob = new DataItemKnob();
            irradianceSlider = new DataItemKnob();
            voltageMeter = new DataItemMeter();
            currentMeter = new DataItemMeter();
            powerMeter = new DataItemMeter();
            energyMeter = new DataItemMeter();
            temperatureMeter = new DataItemMeter();
            overheatLed = new DataItemLed();
            startStopSwitch = new DataItemSwitch();
            AddControlToList();
        }

        #region Accessors

        /// <summary>
        /// The VoltageKnob property
        /// </summary>
        public DataItemKnob VoltageKnob
        {
	        get { return voltageKnob; }	
        }

        /// <summary>
        /// The CurrentKnob property
        /// </summary>
        public DataItemKnob CurrentKnob
        {
	        get { return currentKnob; }	
        }

        /// <summary>
        /// The IrradianceSlider property
        /// </summary>
        public DataItemKnob IrradianceSlider
        {
	        get { return irradianceSlider; }	
        }

        /// <summary>
        /// The VoltageMeter property
        /// </summary>
        public DataItemMeter VoltageMeter
        {
	        get { return voltageMeter; }	
        }

        /// <summary>
        /// The CurrentMeter property
        /// </summary>
        public DataItemMeter CurrentMeter
        {
	        get { return currentMeter; }	
        }

        /// <summary>
        /// The PowerMeter property
        /// </summary>
        public DataItemMeter PowerMeter
        {
	        get { return powerMeter; }	
        }

        /// <summary>
        /// The EnergyMeter property
        /// </summary>
        public DataItemMeter EnergyMeter
        {
	        get { return energyMeter; }	
        }

        /// <summary>
        /// The TemperatureMeter property
        /// </summary>
        public DataItemMeter TemperatureMeter
        {
	        get { return temperatureMeter; }	
        }

        /// <summary>
        /// The OverheatLed property
        /// </summary>
        public DataItemLed OverheatLed
        {
	        get { return overheatLed; }	
        }

        /// <summary>
        /// The StartStopSwitch property
        /// </summary>
        public DataItemSwitch StartStopSwitch
        {
	        get { return startStopSwitch; }	
        }

        #endregion
        #region Methods

        /// <summary>
        /// CopyValues All from an Instrument to another one.
        /// </summary>
        public override void CopyAllTo(IDataApp dataApp)
        {
            DataInstrument dataInstrument = ((DataApp)dataApp).PowerSupply;
            CopyAllTo(dataInstrument);
        }

        /// <summary>
        /// CopyValues values from an Instrument to another one.
        /// </summary>
        public override void CopyValues(IDataApp dataApp)
        {
            DataInstrument dataInstrument = ((DataApp)dataApp).PowerSupply;
            CopyValuesTo(dataInstrument);
        }

        /// <summary>
        /// ConvertOpcToData the Opc data into Dataspecific.
        /// </summary>
        public override IDataInstrument ConvertOpcToData()
        {
            return this;
        }

          /// <summary>
        /// GetProxyType
        /// </summary>
        public override Type GetProxyType()
        {
            return typeof(IEmsOpc8960CtrlProxy);
        }


        /// <summary>
        /// AddControlToList.
        /// </summary>
        protected void AddControlToList()
        {
            controlList.Clear();

            controlList.Add(voltageKnob);
            controlList.Add(currentKnob);
            controlList.Add(irradianceSlider);
            controlList.Add(voltageMeter);
            controlList.Add(currentMeter);
            controlList.Add(powerMeter);
            controlList.Add(energyMeter);
            controlList.Add(temperatureMeter);
            controlList.Add(overheatLed);
            controlList.Add(startStopSwitch);
        }
        #endregion
    }
}
