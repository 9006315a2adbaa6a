/*
 * Named component carrying a polling interval.
 */
using System.ComponentModel;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IPollGroup: IComponent
    {
        string Name { get; set; }
        int Interval { get; set; }
    }
}
