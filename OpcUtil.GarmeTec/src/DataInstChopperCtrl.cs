/*
 * Models a chopper controller as twelve controls, six knobs, five meters and one start/stop
 * switch, and registers them in the inherited controlList in a fixed order. The copy methods
 * always resolve the single ChopperCtrl of a DataApp and pass it to the base-class copy overloads.
 * Positions in controlList follow AddControlToList, not the order of the accessors, so code that
 * indexes the list must follow that method.
 */
using System;
using RaltaLia.Instruments;
using RaltaLia.GarmeTec.PrivoTia;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// The Chopper controller type.
    /// </summary>
    [Serializable()]
    public class DataInstChopperCtrl : DataInstrument
    {
        /// <summary>
        /// The six knobs occupy controlList indexes 0 to 5 in declaration order, dutyCycleKnob at 0
        /// and speedKnob at 5.
        /// </summary>
        protected DataItemKnob dutyCycleKnob;
        protected DataItemKnob switchingFreqKnob;
        protected DataItemKnob commandKnob;
        protected DataItemKnob frequencyKnob;
        protected DataItemKnob peakVoltageKnob;
        protected DataItemKnob speedKnob;
        /// <summary>
        /// A separate object from dutyCycleKnob despite the shared name; it sits at index 6, and
        /// the five meters fill indexes 6 to 10.
        /// </summary>
        protected DataItemMeter dutyCycleMeter;
        protected DataItemMeter nRefMeter;
        protected DataItemMeter nRefLimitedMeter;
        protected DataItemMeter iRefMeter;
        protected DataItemMeter iRefLimitedMeter;
        /// <summary>
        /// The only switch, added last at index 11 of the twelve entries.
        /// </summary>
        protected DataItemSwitch startStopToggle;

        //
        //  Constructor.
        //
        public DataInstChopperCtrl()
            : base()
        {
            // The base constructor has already run here, as C# runs the : base() call before the
            // body.
            dutyCycleKnob = new DataItemKnob();
            switchingFreqKnob = new DataItemKnob();
            commandKnob = new DataItemKnob();
            frequencyKnob = new DataItemKnob();
            peakVoltageKnob = new DataItemKnob();
            speedKnob = new DataItemKnob();
            dutyCycleMeter = new DataItemMeter();
            nRefMeter = new DataItemMeter();
            nRefLimitedMeter = new DataItemMeter();
            iRefMeter = new DataItemMeter();
            iRefLimitedMeter = new DataItemMeter();
            startStopToggle = new DataItemSwitch();
            // Must stay after the twelve assignments; moved earlier, it would put the fields'
            // prior contents into the list instead of the new controls.
            AddControlToList();
        }

        #region Accessors
        /// <summary>
        /// The DutyCycleKnob property
        /// </summary>
        public DataItemKnob DutyCycleKnob
        {
	        // Getter only; the accessor order here does not match list order, for example
	        // DutyCycleMeter is listed second among the accessors but sits at index 6 in
	        // controlList.
	        get { return dutyCycleKnob; }	
	    }

        /// <summary>
        /// The DutyCycleMeter property
        /// </summary>
        public DataItemMeter DutyCycleMeter
        {
	        get { return dutyCycleMeter; }	
	    }

        /// <summary>
        /// The SwitchingFreqKnob property
        /// </summary>
        public DataItemKnob SwitchingFreqKnob
        {
	        get { return switchingFreqKnob; }	
	    }

        /// <summary>
        /// The CommandKnob property
        /// </summary>
        public DataItemKnob CommandKnob
        {
	        get { return commandKnob; }	
	    }

        /// <summary>
        /// The FrequencyKnob property
        /// </summary>
        public DataItemKnob FrequencyKnob
        {
	        get { return frequencyKnob; }	
	    }

        /// <summary>
        /// The PeakVoltageKnob property
        /// </summary>
        public DataItemKnob PeakVoltageKnob
        {
	        get { return peakVoltageKnob; }	
	    }

        /// <summary>
        /// The SpeedKnob property
        /// </summary>
        public DataItemKnob SpeedKnob
        {
	        get { return speedKnob; }	
	    }

        /// <summary>
        /// The NRefMeter property
        /// </summary>
        public DataItemMeter NRefMeter
        {
	        get { return nRefMeter; }	
	    }

        /// <summary>
        /// The NRefLimitedMeter property
        /// </summary>
        public DataItemMeter NRefLimitedMeter
        {
	        get { return nRefLimitedMeter; }	
	    }

        /// <summary>
        /// The IRefMeter property
        /// </summary>
        public DataItemMeter IRefMeter
        {
	        get { return iRefMeter; }	
	    }

        /// <summary>
        /// The IRefLimitedMeter property
        /// </summary>
        public DataItemMeter IRefLimitedMeter
        {
	        get { return iRefLimitedMeter; }	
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
            // The cast throws InvalidCastException for any other IDataApp implementation and a
            // null dataApp throws NullReferenceException; if this object is that DataApp's own
            // ChopperCtrl, it is copied onto itself.
            DataInstrument dataInstrument = ((DataApp)dataApp).ChopperCtrl;
            CopyAllTo(dataInstrument);
        }

        /// <summary>
        /// CopyValues values from an Instrument to another one.
        /// </summary>
        public override void CopyValues(IDataApp dataApp)
        {
            DataInstrument dataInstrument = ((DataApp)dataApp).ChopperCtrl;
            // Resolves the same target as CopyAllTo and differs only in calling the base
            // CopyValuesTo overload.
            CopyValuesTo(dataInstrument);
        }

        /// <summary>
        /// ConvertOpcToData the Opc data into Dataspecific.
        /// </summary>
        public override IDataInstrument ConvertOpcToData()
        {
            // Hands back this same object without conversion.
            return this;
        }

          /// <summary>
        /// GetProxyType
        /// </summary>
        public override Type GetProxyType()
        {
            // Returns a fixed interface type whatever the instance's state.
            return typeof(IEmsOpcChopperProxy);
        }

        /// <summary>
        /// AddControlToList.
        /// </summary>
        protected void AddControlToList()
        {
            // Clearing first keeps repeated calls from growing the list beyond twelve entries.
            controlList.Clear();

            controlList.Add(dutyCycleKnob);
            controlList.Add(switchingFreqKnob);
            controlList.Add(commandKnob);
            controlList.Add(frequencyKnob);
            controlList.Add(peakVoltageKnob);
            controlList.Add(speedKnob);
            controlList.Add(dutyCycleMeter);
            controlList.Add(nRefMeter);
            controlList.Add(nRefLimitedMeter);
            controlList.Add(iRefMeter);
            controlList.Add(iRefLimitedMeter);
            // Last entry; a new control must be both created in the constructor and added here, or
            // it never appears in controlList.
            controlList.Add(startStopToggle);
        }
        #endregion
    }
}
