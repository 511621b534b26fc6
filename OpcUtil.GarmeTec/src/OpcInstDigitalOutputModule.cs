/*
 * Binds a 24-output digital output module to an OPC UA server by giving each output switch
 * inherited from DataInstDigitalOutputModule an OPC switch item tied to one server node. Outputs
 * are numbered 1 to 24, and output N uses the node DO_Module_OutputN_Started in namespace 2, all
 * through the one Session passed to the constructor. Once every switch exists, AddControlToList is
 * called. ConvertOpcToData gives a data-only copy by filling a fresh DataApp and returning its
 * DigitalOutputModule.
 */
using RaltaLia.Instruments;
using Advosol.EasyUA;
using Opc.Ua;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// Marks the type for runtime serialization; the session is used only while building the
    /// switches and is not stored by this class.
    /// </summary>
    [System.Serializable]
    public class OpcInstDigitalOutputModule : DataInstDigitalOutputModule
    {
        #region Nodes

        /// <summary>
        /// One node per output, numbered from 1; adding an output takes a new constant here, a
        /// matching inherited switch field and a new line in the constructor.
        /// </summary>
        public const string NODE_DO_MODULE_OUTPUT1_STARTED = "ns=2;s=DO_Module_Output1_Started";
        public const string NODE_DO_MODULE_OUTPUT2_STARTED = "ns=2;s=DO_Module_Output2_Started";
        public const string NODE_DO_MODULE_OUTPUT3_STARTED = "ns=2;s=DO_Module_Output3_Started";
        public const string NODE_DO_MODULE_OUTPUT4_STARTED = "ns=2;s=DO_Module_Output4_Started";
        public const string NODE_DO_MODULE_OUTPUT5_STARTED = "ns=2;s=DO_Module_Output5_Started";
        public const string NODE_DO_MODULE_OUTPUT6_STARTED = "ns=2;s=DO_Module_Output6_Started";
        public const string NODE_DO_MODULE_OUTPUT7_STARTED = "ns=2;s=DO_Module_Output7_Started";
        public const string NODE_DO_MODULE_OUTPUT8_STARTED = "ns=2;s=DO_Module_Output8_Started";
        public const string NODE_DO_MODULE_OUTPUT9_STARTED = "ns=2;s=DO_Module_Output9_Started";
        public const string NODE_DO_MODULE_OUTPUT10_STARTED = "ns=2;s=DO_Module_Output10_Started";
        public const string NODE_DO_MODULE_OUTPUT11_STARTED = "ns=2;s=DO_Module_Output11_Started";
        public const string NODE_DO_MODULE_OUTPUT12_STARTED = "ns=2;s=DO_Module_Output12_Started";
        public const string NODE_DO_MODULE_OUTPUT13_STARTED = "ns=2;s=DO_Module_Output13_Started";
        public const string NODE_DO_MODULE_OUTPUT14_STARTED = "ns=2;s=DO_Module_Output14_Started";
        public const string NODE_DO_MODULE_OUTPUT15_STARTED = "ns=2;s=DO_Module_Output15_Started";
        public const string NODE_DO_MODULE_OUTPUT16_STARTED = "ns=2;s=DO_Module_Output16_Started";
        public const string NODE_DO_MODULE_OUTPUT17_STARTED = "ns=2;s=DO_Module_Output17_Started";
        public const string NODE_DO_MODULE_OUTPUT18_STARTED = "ns=2;s=DO_Module_Output18_Started";
        public const string NODE_DO_MODULE_OUTPUT19_STARTED = "ns=2;s=DO_Module_Output19_Started";
        public const string NODE_DO_MODULE_OUTPUT20_STARTED = "ns=2;s=DO_Module_Output20_Started";
        public const string NODE_DO_MODULE_OUTPUT21_STARTED = "ns=2;s=DO_Module_Output21_Started";
        public const string NODE_DO_MODULE_OUTPUT22_STARTED = "ns=2;s=DO_Module_Output22_Started";
        public const string NODE_DO_MODULE_OUTPUT23_STARTED = "ns=2;s=DO_Module_Output23_Started";
        public const string NODE_DO_MODULE_OUTPUT24_STARTED = "ns=2;s=DO_Module_Output24_Started";
        #endregion Nodes

        /// <summary>
        /// Each switch takes a single node id, unlike a knob, because no units or range nodes are
        /// given for it.
        /// </summary>
        public OpcInstDigitalOutputModule(Session session)
        {
            // Field number and node number must agree: output1StartSwitch binds Output1 and
            // output24StartSwitch binds Output24, so a copy-paste slip would silently drive the
            // wrong output.
            output1StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT1_STARTED);
            output2StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT2_STARTED);
            output3StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT3_STARTED);
            output4StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT4_STARTED);
            output5StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT5_STARTED);
            output6StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT6_STARTED);
            output7StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT7_STARTED);
            output8StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT8_STARTED);
            output9StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT9_STARTED);
            output10StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT10_STARTED);
            output11StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT11_STARTED);
            output12StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT12_STARTED);
            output13StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT13_STARTED);
            output14StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT14_STARTED);
            output15StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT15_STARTED);
            output16StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT16_STARTED);
            output17StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT17_STARTED);
            output18StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT18_STARTED);
            output19StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT19_STARTED);
            output20StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT20_STARTED);
            output21StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT21_STARTED);
            output22StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT22_STARTED);
            output23StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT23_STARTED);
            output24StartSwitch = new OpcItemSwitch(session, NODE_DO_MODULE_OUTPUT24_STARTED);
            
            // Runs after all 24 switches are assigned, so anything it does with those fields sees
            // every new switch rather than a partly built set.
            AddControlToList();
        }

        /// <summary>
        /// Fills a new DataApp on each call through CopyAllTo and returns only its
        /// DigitalOutputModule, so the returned object is separate from this OPC-bound instance and
        /// from earlier results.
        /// </summary>
        public override IDataInstrument ConvertOpcToData()
        {
            DataApp app = new DataApp();

            CopyAllTo(app);

            return app.DigitalOutputModule;
        }
    }
}
