/*
 * Binds the synchroscope instrument to OPC UA nodes on one session. The constructor creates eight
 * meters, each from a value node and a units node (phase, generator and bus voltage, voltage
 * difference, generator and bus frequency, and P and Q of the generator), ten indicator LEDs, a
 * relay-output combo box and a start switch, then calls AddControlToList once all are assigned.
 * ConvertOpcToData passes a new DataApp to CopyAllTo and returns its Synchroscope member. Node ids
 * are fixed constants, so renaming a node on the server means editing the matching constant here.
 */
using System;
using Advosol.EasyUA;
using RaltaLia.Instruments;
using Opc.Ua;

namespace OpcUtil.GarmeTec
{
    [Serializable]
    public class OpcInstSynchroscope : DataInstSynchroscope
    {
        // NODES in the SERVER
        public const string
            NODE_PHASE_METER_VALUE = "ns=2;s=Synchroscope_Phase_Meter_Value",
            NODE_PHASE_METER_UNITS = "ns=2;s=Synchroscope_Phase_Meter_Units",
            NODE_GENVOLTAGE_METER_VALUE = "ns=2;s=Synchroscope_GenVoltage_Meter_Value",
            NODE_GENVOLTAGE_METER_UNITS = "ns=2;s=Synchroscope_GenVoltage_Meter_Units",
            NODE_BUSVOLTAGE_METER_VALUE = "ns=2;s=Synchroscope_BusVoltage_Meter_Value",
            NODE_BUSVOLTAGE_METER_UNITS = "ns=2;s=Synchroscope_BusVoltage_Meter_Units",
            NODE_DIFFVOLTAGE_METER_VALUE = "ns=2;s=Synchroscope_DiffVoltage_Meter_Value",
            NODE_DIFFVOLTAGE_METER_UNITS = "ns=2;s=Synchroscope_DiffVoltage_Meter_Units",
            NODE_GENFREQUENCY_METER_VALUE = "ns=2;s=Synchroscope_GenFrequency_Meter_Value",
            NODE_GENFREQUENCY_METER_UNITS = "ns=2;s=Synchroscope_GenFrequency_Meter_Units",
            NODE_BUSFREQUENCY_METER_VALUE = "ns=2;s=Synchroscope_BusFrequency_Meter_Value",
            NODE_BUSFREQUENCY_METER_UNITS = "ns=2;s=Synchroscope_BusFrequency_Meter_Units",
            NODE_PGEN_METER_VALUE = "ns=2;s=Synchroscope_PGen_Meter_Value",
            NODE_PGEN_METER_UNITS = "ns=2;s=Synchroscope_PGen_Meter_Units",
            NODE_QGEN_METER_VALUE = "ns=2;s=Synchroscope_QGen_Value",
            NODE_QGEN_METER_UNITS = "ns=2;s=Synchroscope_QGen_Units",
            NODE_EGENLIVE_LED_VALUE = "ns=2;s=Synchroscope_EGenLive_Led",
            NODE_EBUSLIVE_LED_VALUE = "ns=2;s=Synchroscope_EBusLive_Led",
            NODE_EGENDEAD_LED_VALUE = "ns=2;s=Synchroscope_EGenDead_Led",
            NODE_EBUSDEAD_LED_VALUE = "ns=2;s=Synchroscope_EBusDead_Led",
            NODE_DELTAE_LED_VALUE = "ns=2;s=Synchroscope_DeltaE_Led",
            NODE_DELTAF_LED_VALUE = "ns=2;s=Synchroscope_DeltaF_Led",
            NODE_DELTAPHI_LED_VALUE = "ns=2;s=Synchroscope_DelatPhi_Led",
            NODE_TCB_LED_VALUE = "ns=2;s=Synchroscope_TCb_Led",
            NODE_TDEAD_LED_VALUE = "ns=2;s=Synchroscope_TDead_Led",
            NODE_SYNC_LED_VALUE = "ns=2;s=Synchroscope_Sync_Led",
            NODE_RELAY_OUTPUT_COMBOBOX_VALUE = "ns=2;s=Synchroscope_RelayOutput_ComboBox_Value",
            NODE_STARTED_VALUE = "ns=2;s=Synchroscope_Started_Switch";


        public OpcInstSynchroscope(Session session)
        {
            // Meters take two node ids, value then units; both are plain strings, so their order
            // matters.
            phaseMeter = new OpcItemMeter(
                session,
                NODE_PHASE_METER_VALUE,
                NODE_PHASE_METER_UNITS);

            genVoltageMeter = new OpcItemMeter(
                session,
                NODE_GENVOLTAGE_METER_VALUE,
                NODE_GENVOLTAGE_METER_UNITS);

            busVoltageMeter = new OpcItemMeter(
                session,
                NODE_BUSVOLTAGE_METER_VALUE,
                NODE_BUSVOLTAGE_METER_UNITS);

            diffVoltageMeter = new OpcItemMeter(
                session,
                NODE_DIFFVOLTAGE_METER_VALUE,
                NODE_DIFFVOLTAGE_METER_UNITS);

            genFrequencyMeter = new OpcItemMeter(
                session,
                NODE_GENFREQUENCY_METER_VALUE,
                NODE_GENFREQUENCY_METER_UNITS);

            busFrequencyMeter = new OpcItemMeter(
                session,
                NODE_BUSFREQUENCY_METER_VALUE,
                NODE_BUSFREQUENCY_METER_UNITS);

            pGenMeter = new OpcItemMeter(
                session,
                NODE_PGEN_METER_VALUE,
                NODE_PGEN_METER_UNITS);

            // The QGen ids drop the Meter segment the other meters use (Synchroscope_QGen_Value
            // and Synchroscope_QGen_Units), and the constants must keep that form to reach the
            // same nodes.
            qGenMeter = new OpcItemMeter(
                session,
                NODE_QGEN_METER_VALUE,
                NODE_QGEN_METER_UNITS);

            // Each LED binds a single value node.
            eGenLiveLed = new OpcItemLed(
                session,
                NODE_EGENLIVE_LED_VALUE);

            eBusLiveLed = new OpcItemLed(
                session,
                NODE_EBUSLIVE_LED_VALUE);

            eGenDeadLed = new OpcItemLed(
                session,
                NODE_EGENDEAD_LED_VALUE);

            eBusDeadLed = new OpcItemLed(
                session,
                NODE_EBUSDEAD_LED_VALUE);

            deltaELed = new OpcItemLed(
                session,
                NODE_DELTAE_LED_VALUE);

            deltaFLed = new OpcItemLed(
                session,
                NODE_DELTAF_LED_VALUE);

            // This constant's id is spelled DelatPhi; because lookup is exact, changing it here
            // must go together with the node's name on the server.
            deltaPhiLed = new OpcItemLed(
                session,
                NODE_DELTAPHI_LED_VALUE);

            tCbLed = new OpcItemLed(
                session,
                NODE_TCB_LED_VALUE);

            tDeadLed = new OpcItemLed(
                session,
                NODE_TDEAD_LED_VALUE);

            syncLed = new OpcItemLed(
                session,
                NODE_SYNC_LED_VALUE);

            // The combo box binds only a value node, with no units or range nodes.
            relayOutputComboBox = new OpcItemComboBox(
                session,
                NODE_RELAY_OUTPUT_COMBOBOX_VALUE);

            // The start switch node is Synchroscope_Started_Switch, unlike the plain Started ids
            // of the other instruments.
            startStopSwitch = new OpcItemSwitch(
                session,
                NODE_STARTED_VALUE);


            // Called once all twenty controls above are assigned, so none is still unset when it
            // runs.
            AddControlToList();
        }

        public override IDataInstrument ConvertOpcToData()
        {
            DataApp dataApp = new DataApp();
            CopyAllTo(dataApp);
            // A new DataApp is built on each call; only its Synchroscope member is returned.
            return dataApp.Synchroscope;
        }
    }
}
