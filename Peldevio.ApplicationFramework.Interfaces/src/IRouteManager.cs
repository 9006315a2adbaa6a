/*
 * Declares route management: a bindable route list, adding, creating and deleting routes, routing
 * alarm events, switching distributors on or off by type, and checking route contacts against the
 * address book.
 */
using System.ComponentModel;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IRouteManager
    {
        BindingList<IRoute> Routes { get; set; }

        void RouteMessage(ITransferAlarmEvent transferAlarmEvent);

        /// <summary>
        /// AddRoute comes in two forms: this one returns an IRoute, and the next one takes a route
        /// the caller supplies.
        /// </summary>
        IRoute AddRoute();

        void AddRoute(IRoute route);

        bool DeleteRoute(IRoute route);

        IRoute CreateRoute();

        void EnableDistributor(DistributorType distributorType, bool enabled);

        bool IsDistributorEnabled(DistributorType distributorType);

        ContactValidationResult ValidateRouteContactsExistInAddressBook();
    }
}
