/*
 * Connects to the OPC server on a given computer, replacing the machine name.
 */
using Advosol.EasyUA;

namespace OpcUtil.GarmeTec
{
    public class OpcServerScada : OpcServerConnection
    {
        public OpcServerScada(string computerName)
        {
            this.computerName = computerName;
        }
    }

}
