/*
 * Groups project runtime settings and system settings behind two read-only properties.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ISettings
    {
        IProjectRunTimeSettings ProjectSettings { get; }

        ISystemSettings SystemSettings { get; }
    }
}
