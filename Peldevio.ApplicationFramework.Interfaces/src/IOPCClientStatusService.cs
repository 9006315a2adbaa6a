/*
 * Tracks registered controllers whose communication error is active and reports how many are
 * active.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface IOPCClientStatusService
	{
		void RegisterController(IDataSourceContainer dataSourceContainer);
		void CommErrorSet(IDataSourceContainer dataSourceContainer, bool commErrorActive);
		int NbrOfActiveCommErrors { get; }

	}
}
