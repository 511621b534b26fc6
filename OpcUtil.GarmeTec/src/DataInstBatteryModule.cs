/*
 * Groups six DataItemMeter readings and one DataItemSwitch for a battery module and registers all
 * seven in the inherited controlList in a fixed order. The copy methods always target the single
 * BatteryModule of a DataApp, and the proxy type reported is the same for every instance. The
 * constructor must create every field before the list is filled.
 */
using System;
using RaltaLia.Instruments;
using RaltaLia.GarmeTec.PrivoTia;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// The BatteryModule.
    /// </summary>
    [Serializable()]
    public class DataInstBatteryModule : DataInstrument
    {
        /// <summary>
        /// The six meters go into controlList at indexes 0 to 5 in declaration order, socValueMeter
        /// last at 5; replacing one of these fields after construction would leave controlList
        /// holding the old object until AddControlToList runs again.
        /// </summary>
        protected DataItemMeter voltageValueMeter;
        protected DataItemMeter currentValueMeter;
        protected DataItemMeter powerValueMeter;
        protected DataItemMeter energyValueMeter;
        protected DataItemMeter temperatureValueMeter;
        protected DataItemMeter socValueMeter;
        /// <summary>
        /// The only switch here; it is added last, at index 6 of the seven entries.
        /// </summary>
        protected DataItemSwitch startStopToggle;

        //
        //  Constructor.
        //
        public DataInstBatteryModule()
            : base()
        {
            // By this point the base constructor has already run, since C# executes the : base()
            // call before this body.
            voltageValueMeter = new DataItemMeter();
            currentValueMeter = new DataItemMeter();
            powerValueMeter = new DataItemMeter();
            energyValueMeter = new DataItemMeter();
            temperatureValueMeter = new DataItemMeter();
            socValueMeter = new DataItemMeter();
            startStopToggle = new DataItemSwitch();
            // Called after all seven assignments; called any earlier, it would add whatever the
            // not-yet-assigned fields held instead of the new controls.
            AddControlToList();
        }

        #region Accessors
        /// <summary>
        /// The VoltageValueMeter property
        /// </summary>
        public DataItemMeter VoltageValueMeter
        {
	        // Getter only, so outside code can use the meter but cannot swap in another one; only
	        // this class or a subclass can reassign the protected field.
	        get { return voltageValueMeter; }	
	    }

        /// <summary>
        /// The CurrentValueMeter property
        /// </summary>
        public DataItemMeter CurrentValueMeter
        {
	        get { return currentValueMeter; }	
	    }

        /// <summary>
        /// The PowerValueMeter property
        /// </summary>
        public DataItemMeter PowerValueMeter
        {
	        get { return powerValueMeter; }	
	    }

        /// <summary>
        /// The EnergyValueMeter property
        /// </summary>
        public DataItemMeter EnergyValueMeter
        {
	        get { return energyValueMeter; }	
	    }

        /// <summary>
        /// The TemperatureValueMeter property
        /// </summary>
        public DataItemMeter TemperatureValueMeter
        {
	        get { return temperatureValueMeter; }	
	    }

        /// <summary>
        /// The SocValueMeter property
        /// </summary>
        public DataItemMeter SocValueMeter
        {
	        get { return socValueMeter; }	
	    }

        /// <summary>
        /// The StartStopToggle property
        /// </summary>
        public DataItemSwitch StartStopToggle
        {
	        get { return startStopToggle; }	
	    }

    	
        #endregion
        #region Methods
        /// <summary>
        /// CopyValues an Instrument to another one.
        /// </summary>
        public override void CopyAllTo(IDataApp dataApp)
        {
            // The cast throws InvalidCastException when dataApp is some other IDataApp
            // implementation, and a null dataApp fails with NullReferenceException on the property
            // read; if this object is that DataApp's own BatteryModule, source and target are one
            // instance.
            DataInstrument dataInstrument = ((DataApp)dataApp).BatteryModule;
            CopyAllTo(dataInstrument);
        }

        /// <summary>
        /// CopyValues values from an Instrument to another one.
        /// </summary>
        public override void CopyValues(IDataApp dataApp)
        {
            DataInstrument dataInstrument = ((DataApp)dataApp).BatteryModule;
            // Same target as CopyAllTo; the only difference is that the base CopyValuesTo overload
            // is called.
            CopyValuesTo(dataInstrument);
        }

        /// <summary>
        /// ConvertOpcToData the Opc data into Dataspecific.
        /// </summary>
        public override IDataInstrument ConvertOpcToData()
        {
            // Returns this same object; nothing is converted or copied.
            return this;
        }

          /// <summary>
        /// GetProxyType
        /// </summary>
        public override Type GetProxyType()
        {
            // A fixed interface type, independent of any field value.
            return typeof(IEmsOpcBatteryModuleProxy);
        }

        /// <summary>
        /// AddControlToList.
        /// </summary>
        protected void AddControlToList()
        {
            // Clearing first makes repeated calls idempotent: the list always ends with exactly
            // seven entries.
            controlList.Clear();

            controlList.Add(voltageValueMeter);
            controlList.Add(currentValueMeter);
            controlList.Add(powerValueMeter);
            controlList.Add(energyValueMeter);
            controlList.Add(temperatureValueMeter);
            controlList.Add(socValueMeter);
            controlList.Add(startStopToggle);
        }
        #endregion
    }
}
