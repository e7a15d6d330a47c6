/*
 * Defines the contracts for a tree of served resources. Directories and files are both resources
 * that expose a name, a parent directory and a file path. Directories also look up child
 * directories, files or resources by name, and files serve themselves for a request.
 */
using System;
using System.Collections;

namespace BriroTra.Http
{
    public interface IDirectory : IResource, IDisposable
    {
        IDirectory DirectoryGet_idir( string dir );
        IFile FileGet_ifil( string filename );
        ICollection icolDirectories();
        ICollection icolFiles();

        IResource GetResource( string name );
    }

    public interface IFile: IResource, IDisposable
    {
        string strContentType{get;}
        void OnFileServe(RequestClass httpRequest, IDirectory idirParent);
    }

    public interface IResource : IDisposable
    {
        string strName { get; }
        IDirectory idirParent { get; }
        string strPathFile { get; }
    }

    public interface IPhysicalResource
    {
        /// <summary>
        /// Carries only strPathFile, without the name, parent or IDisposable that IResource adds.
        /// </summary>
        string strPathFile { get; }
    }
}
