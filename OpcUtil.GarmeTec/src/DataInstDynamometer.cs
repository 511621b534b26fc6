/*
 * Models a dynamometer as fourteen controls, five DataItemKnob inputs (three of them named as
 * sliders), seven meters, one LED and one start/stop switch, registered in the inherited
 * controlList in a fixed order. The copy methods always resolve the single Dynamometer of a
 * DataApp and pass it to the base-class copy overloads. List positions come from AddControlToList,
 * not from the order of the accessors.
 */
using System;
using RaltaLia.Instruments;
using RaltaLia.GarmeTec.PrivoTia;

namespace OpcUtil.GarmeTec
{ 
    /// <summary>
    /// The Dynamometer type.
    /// </summary>
    [Serializable()]
    public class DataInstDynamometer : DataInstrument
    {
        /// <summary>
        /// The five knob fields, torqueKnob through fuelRackPositionSlider, take controlList
        /// indexes 0 to 4 in declaration order.
        /// </summary>
        protected DataItemKnob torqueKnob;
        protected DataItemKnob speedKnob;
        /// <summary>
        /// Named as a slider but typed DataItemKnob, like vaneSpeedSlider and
        /// fuelRackPositionSlider, so all three enter the list as knobs at indexes 2, 3 and 4.
        /// </summary>
        protected DataItemKnob windSpeedSlider;
        protected DataItemKnob vaneSpeedSlider;
        protected DataItemKnob fuelRackPositionSlider;
        /// <summary>
        /// The seven meters fill indexes 5 to 11, starting with vaneOpeningMeter at 5 and ending
        /// with fuelRackPositionMeter at 11.
        /// </summary>
        protected DataItemMeter vaneOpeningMeter;
        protected DataItemMeter speedMeter;
        protected DataItemMeter torqueMeter;
        protected DataItemMeter powerMeter;
        protected DataItemMeter energyMeter;
        protected DataItemMeter temperatureMeter;
        protected DataItemMeter fuelRackPositionMeter;
        /// <summary>
        /// The only DataItemLed, added at index 12.
        /// </summary>
        protected DataItemLed overheatLed;
        /// <summary>
        /// The only switch, added last at index 13 of the fourteen entries.
        /// </summary>
        protected DataItemSwitch startStopSwitch;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataInstDynamometer()
                    : base()
        {
            // The base constructor has already run, since C# executes : base() before this body;
            // all fourteen controls are created before the list is filled.
            torqueKnob = new DataItemKnob();
            speedKnob = new DataItemKnob();
            windSpeedSlider = new DataItemKnob();
            vaneSpeedSlider = new DataItemKnob();
            fuelRackPositionSlider = new DataItemKnob();
            vaneOpeningMeter = new DataItemMeter();
            speedMeter = new DataItemMeter();
            torqueMeter = new DataItemMeter();
            powerMeter = new DataItemMeter();
            energyMeter = new DataItemMeter();
            temperatureMeter = new DataItemMeter();
            fuelRackPositionMeter = new DataItemMeter();
            overheatLed = new DataItemLed();
            startStopSwitch = new DataItemSwitch();
            // Must stay after every assignment; moved earlier, it would add the fields' prior
            // contents instead of the new controls.
            AddControlToList();
        }

        #region Accessors
        /// <summary>
        /// The TorqueKnob property
        /// </summary>
        public DataItemKnob TorqueKnob
        {
	        // Getter only, so outside code cannot swap the knob; reassigning the protected field
	        // in a subclass would leave controlList holding the old knob until AddControlToList
	        // runs again.
	        get { return torqueKnob; }	
        }

        /// <summary>
        /// The SpeedKnob property
        /// </summary>
        public DataItemKnob SpeedKnob
        {
	        get { return speedKnob; }	
        }

        /// <summary>
        /// The WindSpeedSlider property
        /// </summary>
        public DataItemKnob WindSpeedSlider
        {
	        get { return windSpeedSlider; }	
        }

        /// <summary>
        /// The VaneSpeedSlider property
        /// </summary>
        public DataItemKnob VaneSpeedSlider
        {
	        get { return vaneSpeedSlider; }	
        }

        /// <summary>
        /// The FuelRackPositionSlider property
        /// </summary>
        public DataItemKnob FuelRackPositionSlider
        {
	        get { return fuelRackPositionSlider; }	
        }

        /// <summary>
        /// The SpeedMeter property
        /// </summary>
        public DataItemMeter SpeedMeter
        {
	        // Accessors list SpeedMeter before VaneOpeningMeter, but in controlList
	        // vaneOpeningMeter is at index 5 and speedMeter at 6.
	        get { return speedMeter; }	
        }

        /// <summary>
        /// The VaneOpeningMeter property
        /// </summary>
        public DataItemMeter VaneOpeningMeter
        {
	        get { return vaneOpeningMeter; }	
        }

        /// <summary>
        /// The TorqueMeter property
        /// </summary>
        public DataItemMeter TorqueMeter
        {
	        get { return torqueMeter; }	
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
        /// The FuelRackPositionMeter property
        /// </summary>
        public DataItemMeter FuelRackPositionMeter
        {
	        get { return fuelRackPositionMeter; }	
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
            // The cast throws InvalidCastException for any other IDataApp implementation and a
            // null dataApp throws NullReferenceException; if this object is that DataApp's own
            // Dynamometer, it is copied onto itself.
            DataInstrument dataInstrument = ((DataApp)dataApp).Dynamometer;
            CopyAllTo(dataInstrument);
        }

        /// <summary>
        /// CopyValues values from an Instrument to another one.
        /// </summary>
        public override void CopyValues(IDataApp dataApp)
        {
            DataInstrument dataInstrument = ((DataApp)dataApp).Dynamometer;
            // Resolves the same target as CopyAllTo and differs only in calling the base
            // CopyValuesTo overload.
            CopyValuesTo(dataInstrument);
        }

        /// <summary>
        /// ConvertOpcToData the Opc data into Dataspecific.
        /// </summary>
        public override IDataInstrument ConvertOpcToData()
        {
            // Returns this same object; nothing is converted.
            return this;
        }

        /// <summary>
        /// GetProxyType
        /// </summary>
        public override Type GetProxyType()
        {
            // Returns the fixed interface type IEmsOpc8960CtrlProxy for every instance, whatever
            // its state.
            return typeof(IEmsOpc8960CtrlProxy);
        }

        /// <summary>
        /// AddControlToList.
        /// </summary>
        protected void AddControlToList()
        {
            // Clearing first keeps repeated calls at exactly fourteen entries.
            controlList.Clear();

            controlList.Add(torqueKnob);
            controlList.Add(speedKnob);
            controlList.Add(windSpeedSlider);
            controlList.Add(vaneSpeedSlider);
            controlList.Add(fuelRackPositionSlider);
            controlList.Add(vaneOpeningMeter);
            controlList.Add(speedMeter);
            controlList.Add(torqueMeter);
            controlList.Add(powerMeter);
            controlList.Add(energyMeter);
            controlList.Add(temperatureMeter);
            controlList.Add(fuelRackPositionMeter);
            controlList.Add(overheatLed);
            // Last entry at index 13; a new control must be added here as well as created in the
            // constructor to appear in controlList.
            controlList.Add(startStopSwitch);
        }
        #endregion
    }
}
