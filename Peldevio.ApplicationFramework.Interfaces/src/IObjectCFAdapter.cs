/*
 * Wraps an arbitrary object, exposing a name for it and whether it is currently non-null.
 */
using Peldevio.ApplicationFramework.Interfaces;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IObjectCFAdapter
    {
        object AdaptedObject { get; set; }
        string Name { get; }
        bool IsNotNull { get; }
    }
}
