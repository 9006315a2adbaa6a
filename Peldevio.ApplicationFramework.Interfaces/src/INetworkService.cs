/*
 * Publishes showing the IP settings as a service action, and offers a Ping that takes an address
 * and timeout and returns its outcome as bool.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface INetworkService
	{
		[Action(
				Name = "ShowIpSettings",
				ActionName = "Show IP Settings",
				Image = "pack://application:,,,/ResourcesIde;component/Images/Actions/TimeZoneEdit.png",
				ReferenceType = ReferenceType.Service
		)]
		void ShowIpSettings();

		bool Ping(string address, int timeout);
	}
}
