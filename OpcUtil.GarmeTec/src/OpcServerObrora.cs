/*
 * Forwards instrument data from OBRORA to the OpcApp while connected, and sets two status values
 * on it.
 */
using Advosol.EasyUA;
using RaltaLia.Instruments;

namespace OpcUtil.GarmeTec
{
    public class OpcServerObrora : OpcServerConnection
    {
        private bool opcReady = true;

        public void NotifyOpcServerFromOBRORA(OpcServerEventArgs args)
        {
            if (opcServerConnected)
            {
                // Initial data is copied in full with CopyAllTo, while later updates copy values
                // only.
                if (!args.InitialData)
                {
                    // opcReady blocks a second incremental copy while one is running; such a call
                    // returns without copying, and the finally block sets the flag back even if
                    // CopyValues throws.
                    if (opcReady)
                    {
                        opcReady = false;
                        try
                        {
                            args.DataInst.CopyValues(OpcApp);
                        }
                        finally
                        {
                            opcReady = true;
                        }
                    }
                }
                else
                {
                    args.DataInst.CopyAllTo(OpcApp);
                }
            }
        }

        public void SetObroraConnectedToOpc(bool status)
        {
            // opcApp stays null until a connection succeeds, so before that both setters do
            // nothing.
            if (opcApp != null)
            {
                opcApp.ObroraConnectedToOpc.Value = status;
            }
        }
        public void SetProductKey(string productKey)
        {
            if (opcApp != null)
            {
                opcApp.ProductKey.Value = productKey;
            }
        }
    }
}
