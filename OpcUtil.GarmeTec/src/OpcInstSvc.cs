/*
 * Binds the SVC instrument to OPC UA nodes on a given session. The constructor creates two knobs
 * (firing angle and command, each read from value, units, min and max nodes), a firing-angle
 * meter, two TSC LEDs, a start switch and two TSC buttons, all sharing the one session, then calls
 * AddControlToList. ConvertOpcToData passes a new DataApp to CopyAllTo and returns its Svc member.
 */
using System;
using Advosol.EasyUA;
using RaltaLia.Instruments;
using Opc.Ua;

namespace OpcUtil.GarmeTec
{
    [Serializable]
    public class OpcInstSvc : DataInstSvc
    {
        // NODES in the SERVER
        public const string
            NODE_FIRINGANGLE_KNOB_VALUE = "ns=2;s=Svc_FiringAngle_Knob_Value",
            NODE_FIRINGANGLE_KNOB_UNITS = "ns=2;s=Svc_FiringAngle_Knob_Units",
            NODE_FIRINGANGLE_KNOB_MIN = "ns=2;s=Svc_FiringAngle_Knob_Min",
            NODE_FIRINGANGLE_KNOB_MAX = "ns=2;s=Svc_FiringAngle_Knob_Max",

            NODE_COMMAND_KNOB_VALUE = "ns=2;s=Svc_Command_Knob_Value",
            NODE_COMMAND_KNOB_UNITS = "ns=2;s=Svc_Command_Knob_Units",
            NODE_COMMAND_KNOB_MIN = "ns=2;s=Svc_Command_Knob_Min",
            NODE_COMMAND_KNOB_MAX = "ns=2;s=Svc_Command_Knob_Max",

            NODE_FIRINGANGLE_METER_VALUE = "ns=2;s=Svc_FiringAngle_Meter_Value",
            NODE_FIRINGANGLE_METER_UNITS = "ns=2;s=Svc_FiringAngle_Meter_Units",

            NODE_TSC1_LED_VALUE = "ns=2;s=Svc_Tsc1_Led",
            NODE_TSC2_LED_VALUE = "ns=2;s=Svc_Tsc2_Led",

            NODE_STARTED_VALUE = "ns=2;s=Svc_Started",

            NODE_TSC1_BUTTON_VALUE = "ns=2;s=Svc_Tsc1_Button",
            NODE_TSC2_BUTTON_VALUE = "ns=2;s=Svc_Tsc2_Button";


        public OpcInstSvc(Session session)
        {
            // Knobs take four node ids in the order value, units, min, max; since all are strings,
            // swapping two would bind the wrong node without any error here.
            firingAngleKnob = new OpcItemKnob(
                session,
                NODE_FIRINGANGLE_KNOB_VALUE,
                NODE_FIRINGANGLE_KNOB_UNITS,
                NODE_FIRINGANGLE_KNOB_MIN,
                NODE_FIRINGANGLE_KNOB_MAX);

            commandKnob = new OpcItemKnob(
                session,
                NODE_COMMAND_KNOB_VALUE,
                NODE_COMMAND_KNOB_UNITS,
                NODE_COMMAND_KNOB_MIN,
                NODE_COMMAND_KNOB_MAX);

            firingAngleMeter = new OpcItemMeter(
                session,
                NODE_FIRINGANGLE_METER_VALUE,
                NODE_FIRINGANGLE_METER_UNITS);

            tsc1Led = new OpcItemLed(
                session, 
                NODE_TSC1_LED_VALUE);

            tsc2Led = new OpcItemLed(
                session,
                NODE_TSC2_LED_VALUE);

            startStopSwitch = new OpcItemSwitch(
                session,
                NODE_STARTED_VALUE);

            tsc1Button = new OpcItemButton(
                session,
                NODE_TSC1_BUTTON_VALUE);

            tsc2Button = new OpcItemButton(
                session,
                NODE_TSC2_BUTTON_VALUE);


            // Runs after every control field above is set, so all nine items are in place.
            AddControlToList();
        }

        public override IDataInstrument ConvertOpcToData()
        {
            DataApp dataApp = new DataApp();
            CopyAllTo(dataApp);
            return dataApp.Svc;
        }
    }
}
