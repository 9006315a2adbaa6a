/*
 * Combines an alarm transfer event with a database item, adding a distribution flag and an IP
 * address.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ITransferAlarmDBItem : ITransferAlarmEvent, IDatabaseItem
    {
        bool ToBeDistributed { get; set;}

        string IPAddress { get; set; }
    }
}
