// Working replacement for OpenNETCF.Net.Networking (Smart Device Framework): the network adapters
// of this machine, read through System.Net.NetworkInformation.
using System.Net.NetworkInformation;

namespace OpenNETCF.Net
{
    public static class Networking
    {
        /// <summary>
        /// The adapters that have a hardware address, in the order the system lists them.
        /// </summary>
        public static AdapterCollection GetAdapters()
        {
            AdapterCollection Result = new AdapterCollection();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] Mac = ni.GetPhysicalAddress().GetAddressBytes();
                if (Mac.Length > 0) Result.Add(new Adapter(Mac));
            }
            return Result;
        }
    }
}
