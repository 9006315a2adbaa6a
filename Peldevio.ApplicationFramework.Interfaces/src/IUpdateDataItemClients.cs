namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Interface to force a data item to update its clients
    /// </summary>
    public interface IUpdateDataItemClients
    {
        /// <summary>
        /// Makes a data item update its clients even when the value has not changed.
        /// </summary>
        void UpdateClients();
    }
}
