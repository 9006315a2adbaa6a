/*
 * Creates implementations of a requested reference type and resolves paths for files, driver files
 * and a type's referenced files.
 */
using System;
using System.Resources;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IPlatformFactoryService
    {
        T Create<T>() where T : class;
        string GetFilePath(string fileName);
        string GetDriverFilePath(string fileName);
        string[] GetReferencedFilePaths(Type type);
    }
}
