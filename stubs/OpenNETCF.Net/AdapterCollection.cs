// Working replacement for OpenNETCF.Net.AdapterCollection: the list Networking.GetAdapters returns.
using System.Collections.Generic;

namespace OpenNETCF.Net
{
    public class AdapterCollection : List<Adapter>
    {
    }
}
