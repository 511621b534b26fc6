/*
 * Binds the thyristor instrument to OPC UA nodes on one session. The constructor wraps four knobs
 * (firing angle, command, sync and async on-time), five meters, two LEDs, a heat gauge, two
 * switches and three buttons, then calls AddControlToList once every field is set. Knobs read
 * value, units, min and max nodes, meters read value and units, and the rest read a single value
 * node. ConvertOpcToData passes a new DataApp to CopyAllTo and returns its Thyristor member.
 */
using System;
using Advosol.EasyUA;
using Opc.Ua;
using RaltaLia.Instruments;

namespace OpcUtil.GarmeTec
{
    [Serializable]
    public class OpcInstThyristor : DataInstThyristor
    {
        // NODES in the SERVER
        public const string
            NODE_FIRINGANGLE_KNOB_VALUE = "ns=2;s=Thyristor_FiringAngle_Knob_Value",
            NODE_FIRINGANGLE_KNOB_UNITS = "ns=2;s=Thyristor_FiringAngle_Knob_Units",
            NODE_FIRINGANGLE_KNOB_MIN = "ns=2;s=Thyristor_FiringAngle_Knob_Min",
            NODE_FIRINGANGLE_KNOB_MAX = "ns=2;s=Thyristor_FiringAngle_Knob_Max",

            NODE_FIRINGANGLE_METER_VALUE = "ns=2;s=Thyristor_FiringAngle_Meter_Value",
            NODE_FIRINGANGLE_METER_UNITS = "ns=2;s=Thyristor_FiringAngle_Meter_Units",

            NODE_COMMAND_KNOB_VALUE = "ns=2;s=Thyristor_Command_Knob_Value",
            NODE_COMMAND_KNOB_UNITS = "ns=2;s=Thyristor_Command_Knob_Units",
            NODE_COMMAND_KNOB_MIN = "ns=2;s=Thyristor_Command_Knob_Min",
            NODE_COMMAND_KNOB_MAX = "ns=2;s=Thyristor_Command_Knob_Max",

            NODE_COMMAND_METER_VALUE = "ns=2;s=Thyristor_Command_Meter_Value",
            NODE_COMMAND_METER_UNITS = "ns=2;s=Thyristor_Command_Meter_Units",

            NODE_RELAYCONTROL_VALUE = "ns=2;s=Thyristor_RelayControl_Open",

            NODE_ONTIMESYNC_KNOB_VALUE = "ns=2;s=Thyristor_OnTimeSync_Value",
            NODE_ONTIMESYNC_KNOB_UNITS = "ns=2;s=Thyristor_OnTimeSync_Units",
            NODE_ONTIMESYNC_KNOB_MIN = "ns=2;s=Thyristor_OnTimeSync_Min",
            NODE_ONTIMESYNC_KNOB_MAX = "ns=2;s=Thyristor_OnTimeSync_Max",

            NODE_ONTIMEASYNC_KNOB_VALUE = "ns=2;s=Thyristor_OnTimeAsync_Value",
            NODE_ONTIMEASYNC_KNOB_UNITS = "ns=2;s=Thyristor_OnTimeAsync_Units",
            NODE_ONTIMEASYNC_KNOB_MIN = "ns=2;s=Thyristor_OnTimeAsync_Min",
            NODE_ONTIMEASYNC_KNOB_MAX = "ns=2;s=Thyristor_OnTimeAsync_Max",

            NODE_DUTYCYCLE_METER_VALUE = "ns=2;s=Thyristor_DutyCycle_Value",
            NODE_DUTYCYCLE_METER_UNITS = "ns=2;s=Thyristor_DutyCycle_Units",

            NODE_MOTORSTARTING_VALUE = "ns=2;s=Thyristor_MotorStarting",
            NODE_MOTORSTOPPING_VALUE = "ns=2;s=Thyristor_MotorStopping",
            NODE_MOTORRUNNING_LED_VALUE = "ns=2;s=Thyristor_MotorRunningLed",
            NODE_OVERLOADRESET_VALUE = "ns=2;s=Thyristor_OverloadReset",
            NODE_OVERLOAD_LED_VALUE = "ns=2;s=Thyristor_OverloadLed",

            NODE_LINECURRENT_METER_VALUE = "ns=2;s=Thyristor_LineCurrent_Value",
            NODE_LINECURRENT_METER_UNITS = "ns=2;s=Thyristor_LineCurrent_Units",

            
            NODE_HEAT_METER_VALUE = "ns=2;s=Thyristor_Heat_Value",
            NODE_HEAT_METER_UNITS = "ns=2;s=Thyristor_Heat_Units",

            NODE_TRECOVERY_METER_VALUE = "ns=2;s=Thyristor_TRecovery_Value",
            NODE_TRECOVERY_METER_UNITS = "ns=2;s=Thyristor_TRecovery_Units",

            NODE_STARTED_VALUE = "ns=2;s=Thyristor_Started";


        public OpcInstThyristor(Session session)
        {
            // Each knob takes value, units, min and max node ids in that order.
            firingAngleKnob = new OpcItemKnob(
                session,
                NODE_FIRINGANGLE_KNOB_VALUE,
                NODE_FIRINGANGLE_KNOB_UNITS,
                NODE_FIRINGANGLE_KNOB_MIN,
                NODE_FIRINGANGLE_KNOB_MAX);


            // commandKnob uses the Command_Knob nodes, while commandMeter below uses the separate
            // Command_Meter nodes.
            commandKnob = new OpcItemKnob(
                session,
                NODE_COMMAND_KNOB_VALUE,
                NODE_COMMAND_KNOB_UNITS,
                NODE_COMMAND_KNOB_MIN,
                NODE_COMMAND_KNOB_MAX);

            // The sync and async on-time knobs follow the same four-node pattern with their own
            // ids.
            onTimeSyncKnob = new OpcItemKnob(
                session,
                NODE_ONTIMESYNC_KNOB_VALUE,
                NODE_ONTIMESYNC_KNOB_UNITS,
                NODE_ONTIMESYNC_KNOB_MIN,
                NODE_ONTIMESYNC_KNOB_MAX);

            onTimeAsyncKnob = new OpcItemKnob(
                session,
                NODE_ONTIMEASYNC_KNOB_VALUE,
                NODE_ONTIMEASYNC_KNOB_UNITS,
                NODE_ONTIMEASYNC_KNOB_MIN,
                NODE_ONTIMEASYNC_KNOB_MAX);


            // Meters take a value node id, then a units node id.
            firingAngleMeter = new OpcItemMeter(
                session,
                NODE_FIRINGANGLE_METER_VALUE,
                NODE_FIRINGANGLE_METER_UNITS);

            commandMeter = new OpcItemMeter(
                session,
                NODE_COMMAND_METER_VALUE,
                NODE_COMMAND_METER_UNITS);

            dutyCycleMeter = new OpcItemMeter(
                session,
                NODE_DUTYCYCLE_METER_VALUE,
                NODE_DUTYCYCLE_METER_UNITS);

            lineCurrentMeter = new OpcItemMeter(
                session,
                NODE_LINECURRENT_METER_VALUE,
                NODE_LINECURRENT_METER_UNITS);

            // recoveryMeter is bound to the TRecovery nodes.
            recoveryMeter = new OpcItemMeter(
                session,
                NODE_TRECOVERY_METER_VALUE,
                NODE_TRECOVERY_METER_UNITS);


            motorRunningLed = new OpcItemLed(
                session,
                NODE_MOTORRUNNING_LED_VALUE);

            overloadLed = new OpcItemLed(
                session,
                NODE_OVERLOAD_LED_VALUE);


            // The heat reading is a gauge rather than a meter and takes only a value node.
            heatMeter = new OpcItemGauge(
                session,
                NODE_HEAT_METER_VALUE);


            // Despite its name, relayControlToggle is an OpcItemSwitch on the
            // Thyristor_RelayControl_Open node.
            relayControlToggle = new OpcItemSwitch(
                session,
                NODE_RELAYCONTROL_VALUE);
            
            // startStopToggle is likewise a switch, on Thyristor_Started.
            startStopToggle = new OpcItemSwitch(
                session,
                NODE_STARTED_VALUE);


            // motorStartingToggle and motorStoppingToggle are buttons, not switches, each on its
            // own node; overloadButton binds the overload reset node.
            motorStartingToggle = new OpcItemButton(
                session,
                NODE_MOTORSTARTING_VALUE);

            motorStoppingToggle = new OpcItemButton(
                session,
                NODE_MOTORSTOPPING_VALUE);

            overloadButton = new OpcItemButton(
                session,
                NODE_OVERLOADRESET_VALUE);



            // Called last, after all seventeen control fields above are set, so new controls
            // belong above this call.
            AddControlToList();
        }

        public override IDataInstrument ConvertOpcToData()
        {
            DataApp dataApp = new DataApp();
            CopyAllTo(dataApp);
            // A new DataApp is built on each call; only its Thyristor member is returned.
            return dataApp.Thyristor;
        }
    }
}
