/*
 * Extends IServiceContainerCF with adding mock service instances and clearing the container.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ITestServiceContainerCF : IServiceContainerCF
    {
        void AddMockService(System.Type serviceType, object serviceInstance);

        void Clear();
    }
}
