/*
 * Declares a comparison of two streams that returns a Boolean result.
 */
using System;
using System.IO;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IStreamComparer
    {
        Boolean Compare(Stream firstStream, Stream secondStream);
    }
}
