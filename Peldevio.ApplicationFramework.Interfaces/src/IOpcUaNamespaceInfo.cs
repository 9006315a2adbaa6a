/*
 * Pairs an OPC UA namespace's display name with its URI.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IOpcUaNamespaceInfo
    {
        string Name { get; set; }
        string Uri { get; set; }
    }
}
