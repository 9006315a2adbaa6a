// Working replacement for OpenNETCF.Net.Adapter: one network adapter and its hardware address.
namespace OpenNETCF.Net
{
    public class Adapter
    {
        private readonly byte[] FMacAddress;

        internal Adapter(byte[] aMacAddress)
        {
            FMacAddress = aMacAddress;
        }

        public byte[] MacAddress
        {
            get { return FMacAddress; }
        }
    }
}
