/*
 * Gives read access to the project's UI settings.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IProjectConfiguration
    {
        IProjectUISettings UISettings { get; }
    }
}
