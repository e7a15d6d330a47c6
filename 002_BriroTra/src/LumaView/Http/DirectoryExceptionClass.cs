namespace LumaView.Http
{
    using System.IO;

    /// <summary>
    /// This class extends IOException for cases in which there are conditions that are unique to the
    /// FTP protocol.
    /// </summary>
    public class DirectoryExceptionClass : IOException
    {
        /// <summary>
        /// Constructors are internal, so only this assembly can create this exception.
        /// </summary>
        internal DirectoryExceptionClass(string strMessage) : base(strMessage)
        {
        }

        internal DirectoryExceptionClass() : base()
        {
        }
    }
}
