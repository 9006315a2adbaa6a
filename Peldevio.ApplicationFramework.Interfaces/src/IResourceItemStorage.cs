/*
 * Reads resource items from a TextReader and writes them to a TextWriter, so any text source or
 * sink can serve as storage.
 */
using System.Collections.Generic;
using System.IO;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IResourceItemStorage
    {
        IEnumerable<IResourceItem> Load(TextReader textReader);
        void Save(TextWriter textWriter, IEnumerable<IResourceItem> resourceItems);
    }
}
