/*
 * Exposes a folder tree on disk to the web server as IDirectory and IFile resources. A
 * DriveDirectoryClass resolves one name at a time into a child folder or file and builds a new
 * object for each child, with itself as the parent. A caller therefore walks a path segment by
 * segment. DriveFileClass streams a file's bytes into the response. Names that come from requests
 * are checked to be single entries of the folder before any disk lookup.
 */
using System;
using System.Collections;
using System.IO;
using LumaView.Http;

namespace BriroTra.Http
{
    /// <summary>
    /// A folder on disk served under a name; its sub-folders and files are resources below it.
    /// </summary>
    public class DriveDirectoryClass : IDirectory, IPhysicalResource
    {
        private string m_strName;
        private string m_strPath;
        private IDirectory m_idirParent;

        public DriveDirectoryClass(string strName, string strPath) : this(strName, strPath, null)
        {
        }

        public DriveDirectoryClass(string strName, string strPath, IDirectory idirParent)
        {
            // DirectoryExceptionClass comes from LumaView.Http; the server answers it with 404.
            if (!Directory.Exists(strPath))
                throw new DirectoryExceptionClass("Directory not found: " + strPath);
            m_strName = strName;
            m_strPath = strPath;
            m_idirParent = idirParent;
        }

        /// <summary>A name from a request is one entry of this folder: no separators, no "." or "..".</summary>
        private bool NameValid_yn(string strName)
        {
            // GetInvalidFileNameChars includes the path separators. So "a/b" and ".." are
            // rejected, while "photo.jpg" passes.
            return strName != "." && strName != ".." && strName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        public IDirectory DirectoryGet_idir(string dir)
        {
            // Returns null instead of throwing when the name is invalid or the folder is missing,
            // so GetResource can fall back to a file lookup.
            if (!NameValid_yn(dir) || !Directory.Exists(Path.Combine(m_strPath, dir)))
                return null;
            return new DriveDirectoryClass(dir, Path.Combine(m_strPath, dir), this);
        }

        public IFile FileGet_ifil(string filename)
        {
            if (!NameValid_yn(filename) || !File.Exists(Path.Combine(m_strPath, filename)))
                return null;
            return new DriveFileClass(filename, Path.Combine(m_strPath, filename), this);
        }

        public ICollection icolDirectories()
        {
            ArrayList arrayDirs = new ArrayList();
            foreach (string strDir in Directory.GetDirectories(m_strPath))
                arrayDirs.Add(new DriveDirectoryClass(Path.GetFileName(strDir), strDir, this));
            return arrayDirs;
        }

        public ICollection icolFiles()
        {
            ArrayList arrayFiles = new ArrayList();
            foreach (string strFile in Directory.GetFiles(m_strPath))
                arrayFiles.Add(new DriveFileClass(Path.GetFileName(strFile), strFile, this));
            return arrayFiles;
        }

        public IResource GetResource(string name)
        {
            // A folder takes precedence over a file with the same name; the result is null when
            // neither exists.
            return (IResource)DirectoryGet_idir(name) ?? FileGet_ifil(name);
        }

        public string strName
        {
            get { return m_strName; }
        }

        public IDirectory idirParent
        {
            get { return m_idirParent; }
        }

        public string strPathFile
        {
            get { return m_strPath; }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A file on disk, sent whole with the content type of its extension.
    /// </summary>
    public class DriveFileClass : IFile, IPhysicalResource
    {
        private string m_strName;
        private string m_strPathFile;
        private IDirectory m_idirParent;

        public DriveFileClass(string strName, string strPathFile, IDirectory idirParent)
        {
            m_strName = strName;
            m_strPathFile = strPathFile;
            m_idirParent = idirParent;
        }

        public void OnFileServe(RequestClass httpRequest, IDirectory idirParent)
        {
            try
            {
                // FileShare.ReadWrite lets the file be served while another process still writes
                // to it. The using block closes the file after the copy, whether or not the copy
                // succeeded.
                using (FileStream fstrm = new FileStream(m_strPathFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // ContentSend reads the stream's Length for the Content-Length header and then
                    // copies from the current position.
                    httpRequest.httpResponse.ContentSend("200", fstrm);
                }
            }
            catch (UnauthorizedAccessException)
            {
                // A denied access and a missing file become status codes that the server turns
                // into an error page. Other IO errors pass up and are answered with 500.
                throw new HttpRequestExceptionClass("403");
            }
            catch (FileNotFoundException)
            {
                throw new HttpRequestExceptionClass("404");
            }
        }

        public string strContentType
        {
            // The type comes from the extension of the full path; for example, ".JPG" gives
            // image/jpeg.
            get { return ContentTypesClass.GetExtensionType(Path.GetExtension(m_strPathFile)); }
        }

        public string strName
        {
            get { return m_strName; }
        }

        public IDirectory idirParent
        {
            get { return m_idirParent; }
        }

        public string strPathFile
        {
            get { return m_strPathFile; }
        }

        public void Dispose()
        {
        }
    }
}
