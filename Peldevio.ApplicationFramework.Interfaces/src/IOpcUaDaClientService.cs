/*
 * OPC UA data access client in which the connection id returned by Init is the first argument of
 * every other call. Items added with AddDataItems are afterwards addressed only by the integer
 * cookies it returns. Value changes and server information arrive through the ValueChange and
 * ServerInfo events.
 */
using System;
using Peldevio.ApplicationFramework.Interfaces.Events;
using Peldevio.ApplicationFramework.Interop.DataSource;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IOpcUaDaClientService
    {
        /// <summary>
        /// The out cookies identify the added items in Read, Write, GetBeDataTypes, Subscribe and
        /// UnSubscribe.
        /// </summary>
        bool AddDataItems(uint clientConnectionId, string[] browseNames, string[] namespaceUris, out int[] cookies);
        bool Connect(uint clientConnectionId, string userName, string password);
        bool Disconnect(uint clientConnectionId);
        bool GetBeDataTypes(uint clientConnectionId, int[] cookies, out BEDATATYPE[] dataTypes);
        uint Init(string url);
        bool RemoveAllDataItems(uint clientConnectionId);
        event EventHandler<OpcUaDataChangeEventArgs> ValueChange;
        event EventHandler<ServerInfoArgs> ServerInfo;

        bool Read(uint clientConnectionId, int[] cookies, out object[] readValues, out bool[] readResults);
        bool Write(uint clientConnectionId, int[] cookies, object[] writeValues, out bool[] writeResults);
        bool CreateSubscription(uint clientConnectionId, double publishingInterval);
        bool DeleteSubscription(uint clientConnectionId);
        /// <summary>
        /// count is passed apart from the arrays rather than read from their lengths, so it has to
        /// agree with cookies and samplingIntervals.
        /// </summary>
        bool Subscribe(uint clientConnectionId, int[] cookies, double[] samplingIntervals, uint count,
                                           out bool[] subscribeResults);
        bool UnSubscribe(uint clientConnectionId, int[] cookies, uint count);

    }
}
