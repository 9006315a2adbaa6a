using System.Collections;
using System.Collections.Generic;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Interface of tools collection
    /// </summary>
    public interface ITools : IList<ITool>
    {
        /// <summary>
        /// Event that is raised upon a new tool added.
        /// </summary>
        event ToolMgrEventHandler ToolAdded;

        /// <summary>
        /// Event that is raised upon a tool removed.
        /// </summary>
        event ToolMgrEventHandler ToolRemoved;
    }
}
