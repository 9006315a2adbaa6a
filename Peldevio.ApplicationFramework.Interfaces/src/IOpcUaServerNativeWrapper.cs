/*
 * Bridges to a native OPC UA server that is configured from a file by Init, given its tags by
 * InitNodeManager and run with Start and Stop. Tag definitions arrive as arrays sized by count,
 * with default values passed as a native pointer to variants. Subscription writes address tags by
 * cookies in the same way, and a separate pair of calls takes and releases the server mutex.
 */
using System;
using Peldevio.ApplicationFramework.Interfaces.OpcUaServer;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IOpcUaServerNativeWrapper
    {
        IOpcUaServerRootComponent OpcUaServerRootComponent { set; }
        uint OpcServerGetMutex();

        bool OpcServerReleaseMutex();
        bool Init(string configFilename);
        bool Start();
        bool Stop(String shutdownReason);
        bool InitNodeManager(string[] tagNames, Int32[] updateRates, IntPtr defaultValueVariants, uint[] accessRights, string[] descriptions, uint count);
        bool OpcServerSubscriptionWrite(Int32[] cookies, uint count, IntPtr writeVariants, int samplingInterval, Int32[] writeResults);
    }
}
