/*
 * Binds the Dfig instrument's controls to OPC UA nodes on one server session. The constructor
 * wraps a speed command knob (value, units, min and max nodes), an encoder LED and a start switch,
 * then calls AddControlToList. ConvertOpcToData passes a new DataApp to CopyAllTo and returns its
 * Dfig member.
 */
using System;
using Advosol.EasyUA;
using RaltaLia.Instruments;
using Opc.Ua;

namespace OpcUtil.GarmeTec
{
    [Serializable]
    public class OpcInstDfig : DataInstDfig
    {
        // NODES in the SERVER
        public const string
            NODE_SPEEDCOMMAND_KNOB_VALUE = "ns=2;s=Dfig_SpeedCommand_Knob_Value",
            NODE_SPEEDCOMMAND_KNOB_UNITS = "ns=2;s=Dfig_SpeedCommand_Knob_Units",
            NODE_SPEEDCOMMAND_KNOB_MIN = "ns=2;s=Dfig_SpeedCommand_Knob_Min",
            NODE_SPEEDCOMMAND_KNOB_MAX = "ns=2;s=Dfig_SpeedCommand_Knob_Max",
            NODE_ENCODER_LED_VALUE = "ns=2;s=Dfig_Encoder_Led",
            NODE_STARTED_VALUE = "ns=2;s=Dfig_Started";


        public OpcInstDfig(Session session)
        {
            speedCommandKnob = new OpcItemKnob(
                session,
                NODE_SPEEDCOMMAND_KNOB_VALUE,
                NODE_SPEEDCOMMAND_KNOB_UNITS,
                NODE_SPEEDCOMMAND_KNOB_MIN,
                NODE_SPEEDCOMMAND_KNOB_MAX);

            encoderLed = new OpcItemLed(
                session,
                NODE_ENCODER_LED_VALUE);

            startStopSwitch = new OpcItemSwitch(
                session,
                NODE_STARTED_VALUE);


            // Called last, so every control field above is already assigned when it runs.
            AddControlToList();
        }

        public override IDataInstrument ConvertOpcToData()
        {
            DataApp dataApp = new DataApp();
            CopyAllTo(dataApp);
            // A new DataApp is built on each call, and only its Dfig member is handed back.
            return dataApp.Dfig;
        }
    }
}
