using System;
using RaltaLia.Instruments;
using RaltaLia.GarmeTec.PrivoTia;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// The DigitalOutput type.
    /// </summary>
    [Serializable()]
    public class DataInstDigitalOutput : DataInstrument
    {
        protected DataItemSwitch output1StartSwitch;
        protected DataItemSwitch output2StartSwitch;

        //
        //  Constructor.
        //
        public DataInstDigitalOutput()
            : base()
        {
            output1StartSwitch = new DataItemSwitch();
            output2StartSwitch = new DataItemSwitch();
            AddControlToList();
        }

        #region Accessors
        /// <summary>
        /// The Output1StartSwitch property
        /// </summary>
        public DataItemSwitch Output1StartSwitch
        {
	        get { return output1StartSwitch; }	
	    }

        /// <summary>
        /// The Output2StartSwitch property
        /// </summary>
        public DataItemSwitch Output2StartSwitch
        {
	        get { return output2StartSwitch; }	
	    }

    	
        #endregion
        #region Methods
        /// <summary>
        /// CopyValues an Instrument to another one.
        /// </summary>
        public override void CopyAllTo(IDataApp dataApp)
        {
            DataInstrument dataInstrument = ((DataApp)dataApp).DigitalOutput;
            CopyAllTo(dataInstrument);
        }

        /// <summary>
        /// CopyValues values from an Instrument to another one.
        /// </summary>
        public override void CopyValues(IDataApp dataApp)
        {
            DataInstrument dataInstrument = ((DataApp)dataApp).DigitalOutput;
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
            return typeof(IEmsOpcDigitalOutputProxy);
        }

        /// <summary>
        /// AddControlToList.
        /// </summary>
        protected void AddControlToList()
        {
            controlList.Clear();

            controlList.Add(output1StartSwitch);
            controlList.Add(output2StartSwitch);
        }
        #endregion
    }
}
