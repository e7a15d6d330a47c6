using System;
using System.IO;
using System.Xml.Serialization;
using BriroTra.Common;

namespace BriroTra.Utilities
{
    /// <summary>
    /// Writes objects to XML files.
    /// </summary>
    public static class ObjectPersistence
    {
        /// <summary>
        /// Serializes obj to path, replacing any earlier file. Failure is reported in the
        /// ReturnValue rather than thrown.
        /// </summary>
        public static ReturnValue WriteToXmlFile<T>(string path, T obj)
        {
            ReturnValue returnValue = new ReturnValue();
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                using (FileStream stream = File.Create(path))
                {
                    serializer.Serialize(stream, obj);
                }
                returnValue.Result = ReturnValue.ResultValue.SUCCESS;
                returnValue.Message.Val = string.Format("Wrote {0}", path);
            }
            catch (Exception exc)
            {
                returnValue.Result = ReturnValue.ResultValue.FAILURE;
                returnValue.Exc.Val = exc;
                returnValue.Message.Val = string.Format("Could not write {0}: {1}", path, exc.Message);
            }
            return returnValue;
        }
    }
}
