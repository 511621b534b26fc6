/*
 * Base for every instrument here. Subclasses fill controlList with their data items in a fixed
 * order, and the copy methods walk that list by index, so source and target must hold matching
 * item types at matching positions. Disconnect likewise visits every entry.
 */
using System;
using System.Collections;

namespace OpcUtil.GarmeTec
{
    [Serializable]
    public abstract class DataInstrument :  RaltaLia.Instruments.IDataInstrument
    {
        protected System.Collections.ArrayList controlList = new System.Collections.ArrayList();
        /// <summary>
        /// Set only through the write-only ExternControl property. When true, CopyValuesTo copies
        /// every item, not just meters, LEDs and gauges.
        /// </summary>
        protected bool externControl;

        public DataInstrument()
        {
        }

        #region Public Methods
        public abstract void CopyAllTo(RaltaLia.Instruments.IDataApp dataApp);
        public abstract void CopyValues(RaltaLia.Instruments.IDataApp dataApp);
        public abstract RaltaLia.Instruments.IDataInstrument ConvertOpcToData();

        public virtual void Disconnect()
        {
            for (int i = 0; i < controlList.Count; i++)
                ((DataItemGeneric)controlList[i]).Disconnect();
        }
        #endregion Public Methods
        public abstract Type GetProxyType();



        public bool ExternControl
        {
            set { externControl = value; }
        }
        protected void CopyAllTo(DataInstrument inst)
        {
            // Uses this list's Count as the bound, so a target with fewer entries throws
            // ArgumentOutOfRangeException.
            for (int i = 0; i < controlList.Count; i++)
            {
                ((DataItemGeneric)controlList[i]).CopyAllTo((DataItemGeneric)inst.controlList[i]);
            }
        }

        protected void CopyValuesTo(DataInstrument inst)
        {
            for (int i = 0; i < controlList.Count; i++)
            {
                if ((controlList[i] is DataItemMeter) ||
                    (controlList[i] is DataItemLed) ||
                    (controlList[i] is DataItemGauge) ||
                    externControl)
                {
                    ((DataItemGeneric)controlList[i]).CopyValueTo((DataItemGeneric)inst.controlList[i]);
                }
            }
        }
    }
}
