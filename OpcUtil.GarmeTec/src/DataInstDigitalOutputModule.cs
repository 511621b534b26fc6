/*
 * Holds twenty-four numbered output switches and registers them in the inherited controlList so
 * that switch n sits at index n - 1. Each switch has a field, a constructor assignment, a
 * getter-only accessor and an Add call, and these four places must stay in step. The copy methods
 * always resolve the single DigitalOutputModule of a DataApp and pass it to the base-class copy
 * overloads; the proxy type reported is fixed.
 */
using System;
using RaltaLia.Instruments;
using RaltaLia.GarmeTec.PrivoTia;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// The DigitalOutput type.
    /// </summary>
    [Serializable()]
    public class DataInstDigitalOutputModule : DataInstrument
    {
        /// <summary>
        /// Switch number n is stored in outputNStartSwitch, exposed as OutputNStartSwitch and
        /// placed at controlList index n - 1, so output1StartSwitch lands at index 0.
        /// </summary>
        protected DataItemSwitch output1StartSwitch;
        protected DataItemSwitch output2StartSwitch;
        protected DataItemSwitch output3StartSwitch;
        protected DataItemSwitch output4StartSwitch;
        protected DataItemSwitch output5StartSwitch;
        protected DataItemSwitch output6StartSwitch;
        protected DataItemSwitch output7StartSwitch;
        /// <summary>
        /// Output 8 lands at index 7; the numbering in the names and the list positions differ by
        /// exactly one all the way through.
        /// </summary>
        protected DataItemSwitch output8StartSwitch;
        protected DataItemSwitch output9StartSwitch;
        protected DataItemSwitch output10StartSwitch;
        protected DataItemSwitch output11StartSwitch;
        protected DataItemSwitch output12StartSwitch;
        protected DataItemSwitch output13StartSwitch;
        protected DataItemSwitch output14StartSwitch;
        protected DataItemSwitch output15StartSwitch;
        /// <summary>
        /// Output 16 lands at index 15.
        /// </summary>
        protected DataItemSwitch output16StartSwitch;
        protected DataItemSwitch output17StartSwitch;
        protected DataItemSwitch output18StartSwitch;
        protected DataItemSwitch output19StartSwitch;
        protected DataItemSwitch output20StartSwitch;
        protected DataItemSwitch output21StartSwitch;
        protected DataItemSwitch output22StartSwitch;
        protected DataItemSwitch output23StartSwitch;
        /// <summary>
        /// The last of the twenty-four, landing at index 23; a twenty-fifth output would need a
        /// field, a constructor line, an accessor and an Add call to reach index 24.
        /// </summary>
        protected DataItemSwitch output24StartSwitch;

        //
        //  Constructor.
        //
        public DataInstDigitalOutputModule()
            : base()
        {
            // The base constructor has already run by now, since C# executes : base() before the
            // body, and every switch is created before the list is built.
            output1StartSwitch = new DataItemSwitch();
            output2StartSwitch = new DataItemSwitch();
            output3StartSwitch = new DataItemSwitch();
            output4StartSwitch = new DataItemSwitch();
            output5StartSwitch = new DataItemSwitch();
            output6StartSwitch = new DataItemSwitch();
            output7StartSwitch = new DataItemSwitch();
            output8StartSwitch = new DataItemSwitch();
            output9StartSwitch = new DataItemSwitch();
            output10StartSwitch = new DataItemSwitch();
            output11StartSwitch = new DataItemSwitch();
            output12StartSwitch = new DataItemSwitch();
            // Output 12 is created halfway through; the assignment order has no effect on list
            // order, which AddControlToList alone fixes.
            output13StartSwitch = new DataItemSwitch();
            output14StartSwitch = new DataItemSwitch();
            output15StartSwitch = new DataItemSwitch();
            output16StartSwitch = new DataItemSwitch();
            output17StartSwitch = new DataItemSwitch();
            output18StartSwitch = new DataItemSwitch();
            output19StartSwitch = new DataItemSwitch();
            output20StartSwitch = new DataItemSwitch();
            output21StartSwitch = new DataItemSwitch();
            output22StartSwitch = new DataItemSwitch();
            output23StartSwitch = new DataItemSwitch();
            output24StartSwitch = new DataItemSwitch();
            // Must come after all twenty-four assignments; called any earlier, it would add
            // whatever the unassigned fields held in place of the new switches.
            AddControlToList();
        }

        #region Accessors
        /// <summary>
        /// The Output1StartSwitch property
        /// </summary>
        public DataItemSwitch Output1StartSwitch
        {
	        // Getter only, so outside code can read and use the switch but cannot replace it; only
	        // this class or a subclass can reassign the protected field.
	        get { return output1StartSwitch; }	
	    }

        /// <summary>
        /// The Output2StartSwitch property
        /// </summary>
        public DataItemSwitch Output2StartSwitch
        {
	        get { return output2StartSwitch; }	
	    }

        /// <summary>
        /// The Output3StartSwitch property
        /// </summary>
        public DataItemSwitch Output3StartSwitch
        {
	        get { return output3StartSwitch; }	
	    }

        /// <summary>
        /// The Output4StartSwitch property
        /// </summary>
        public DataItemSwitch Output4StartSwitch
        {
	        get { return output4StartSwitch; }	
	    }

        /// <summary>
        /// The Output5StartSwitch property
        /// </summary>
        public DataItemSwitch Output5StartSwitch
        {
	        get { return output5StartSwitch; }	
	    }

        /// <summary>
        /// The Output6StartSwitch property
        /// </summary>
        public DataItemSwitch Output6StartSwitch
        {
	        get { return output6StartSwitch; }	
	    }

        /// <summary>
        /// The Output7StartSwitch property
        /// </summary>
        public DataItemSwitch Output7StartSwitch
        {
	        get { return output7StartSwitch; }	
	    }

        /// <summary>
        /// The Output8StartSwitch property
        /// </summary>
        public DataItemSwitch Output8StartSwitch
        {
	        get { return output8StartSwitch; }	
	    }

        /// <summary>
        /// The Output9StartSwitch property
        /// </summary>
        public DataItemSwitch Output9StartSwitch
        {
	        get { return output9StartSwitch; }	
	    }

        /// <summary>
        /// The Output10StartSwitch property
        /// </summary>
        public DataItemSwitch Output10StartSwitch
        {
	        get { return output10StartSwitch; }	
	    }

        /// <summary>
        /// The Output11StartSwitch property
        /// </summary>
        public DataItemSwitch Output11StartSwitch
        {
	        get { return output11StartSwitch; }	
	    }

        /// <summary>
        /// The Output12StartSwitch property
        /// </summary>
        public DataItemSwitch Output12StartSwitch
        {
	        // Every accessor follows the same pattern; reassigning one of these fields after
	        // construction would leave controlList holding the old switch until AddControlToList
	        // runs again.
	        get { return output12StartSwitch; }	
	    }

        /// <summary>
        /// The Output13StartSwitch property
        /// </summary>
        public DataItemSwitch Output13StartSwitch
        {
	        get { return output13StartSwitch; }	
	    }

        /// <summary>
        /// The Output14StartSwitch property
        /// </summary>
        public DataItemSwitch Output14StartSwitch
        {
	        get { return output14StartSwitch; }	
	    }

        /// <summary>
        /// The Output15StartSwitch property
        /// </summary>
        public DataItemSwitch Output15StartSwitch
        {
	        get { return output15StartSwitch; }	
	    }

        /// <summary>
        /// The Output16StartSwitch property
        /// </summary>
        public DataItemSwitch Output16StartSwitch
        {
	        get { return output16StartSwitch; }	
	    }

        /// <summary>
        /// The Output17StartSwitch property
        /// </summary>
        public DataItemSwitch Output17StartSwitch
        {
	        get { return output17StartSwitch; }	
	    }

        /// <summary>
        /// The Output18StartSwitch property
        /// </summary>
        public DataItemSwitch Output18StartSwitch
        {
	        get { return output18StartSwitch; }	
	    }

        /// <summary>
        /// The Output19StartSwitch property
        /// </summary>
        public DataItemSwitch Output19StartSwitch
        {
	        get { return output19StartSwitch; }	
	    }

        /// <summary>
        /// The Output20StartSwitch property
        /// </summary>
        public DataItemSwitch Output20StartSwitch
        {
	        get { return output20StartSwitch; }	
	    }

        /// <summary>
        /// The Output21StartSwitch property
        /// </summary>
        public DataItemSwitch Output21StartSwitch
        {
	        get { return output21StartSwitch; }	
	    }

        /// <summary>
        /// The Output22StartSwitch property
        /// </summary>
        public DataItemSwitch Output22StartSwitch
        {
	        get { return output22StartSwitch; }	
	    }

        /// <summary>
        /// The Output23StartSwitch property
        /// </summary>
        public DataItemSwitch Output23StartSwitch
        {
	        get { return output23StartSwitch; }	
	    }

        /// <summary>
        /// The Output24StartSwitch property
        /// </summary>
        public DataItemSwitch Output24StartSwitch
        {
	        // The final accessor; Output24StartSwitch corresponds to controlList index 23.
	        get { return output24StartSwitch; }	
	    }

    	
        #endregion
        #region Methods
        /// <summary>
        /// CopyValues an Instrument to another one.
        /// </summary>
        public override void CopyAllTo(IDataApp dataApp)
        {
            // The cast throws InvalidCastException when dataApp is another IDataApp
            // implementation, and a null dataApp throws NullReferenceException on the property
            // read; if this object is that DataApp's own DigitalOutputModule, source and target
            // are one instance.
            DataInstrument dataInstrument = ((DataApp)dataApp).DigitalOutputModule;
            CopyAllTo(dataInstrument);
        }

        /// <summary>
        /// CopyValues values from an Instrument to another one.
        /// </summary>
        public override void CopyValues(IDataApp dataApp)
        {
            // Uses the same target as CopyAllTo; the only difference is the base overload called,
            // CopyValuesTo instead of CopyAllTo.
            DataInstrument dataInstrument = ((DataApp)dataApp).DigitalOutputModule;
            CopyValuesTo(dataInstrument);
        }

        /// <summary>
        /// ConvertOpcToData the Opc data into Dataspecific.
        /// </summary>
        public override IDataInstrument ConvertOpcToData()
        {
            // Returns this same object; no new instance is built and nothing is converted.
            return this;
        }

          /// <summary>
        /// GetProxyType
        /// </summary>
        public override Type GetProxyType()
        {
            // A fixed interface type, the same for every instance regardless of switch states.
            return typeof(IEmsOpcDigitalOutputModuleProxy);
        }

        /// <summary>
        /// AddControlToList.
        /// </summary>
        protected void AddControlToList()
        {
            // Clearing first means a repeated call still leaves exactly twenty-four entries rather
            // than forty-eight.
            controlList.Clear();

            // Index 0 of the list.
            controlList.Add(output1StartSwitch);
            controlList.Add(output2StartSwitch);
            controlList.Add(output3StartSwitch);
            controlList.Add(output4StartSwitch);
            controlList.Add(output5StartSwitch);
            controlList.Add(output6StartSwitch);
            controlList.Add(output7StartSwitch);
            controlList.Add(output8StartSwitch);
            controlList.Add(output9StartSwitch);
            controlList.Add(output10StartSwitch);
            controlList.Add(output11StartSwitch);
            // Index 11, the midpoint: twelve switches precede output13StartSwitch.
            controlList.Add(output12StartSwitch);
            controlList.Add(output13StartSwitch);
            controlList.Add(output14StartSwitch);
            controlList.Add(output15StartSwitch);
            controlList.Add(output16StartSwitch);
            controlList.Add(output17StartSwitch);
            controlList.Add(output18StartSwitch);
            controlList.Add(output19StartSwitch);
            controlList.Add(output20StartSwitch);
            controlList.Add(output21StartSwitch);
            controlList.Add(output22StartSwitch);
            controlList.Add(output23StartSwitch);
            // Index 23, the final entry; anything added after it would start at index 24.
            controlList.Add(output24StartSwitch);
        }
        #endregion
    }
}
