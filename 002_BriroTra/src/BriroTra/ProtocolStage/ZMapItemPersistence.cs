/*
 * Saves a list of ZMapItem to an XML file and loads one back, using an XmlSerializer for
 * List<ZMapItem> in both directions so that both methods share one format.
 */
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;

namespace BriroTra.ProtocolStage
{
    /// <summary>
    /// Reads and writes a z-map (.zmp) as an XML list of ZMapItem.
    /// </summary>
    public static class ZMapItemPersistence
    {
        public static void serializeListToXmlFile(List<ZMapItem> list, string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<ZMapItem>));
            // File.Create replaces any file already at the path.
            using (FileStream stream = File.Create(path))
            {
                serializer.Serialize(stream, list);
            }
        }

        public static void deserializeXmlFileToList(List<ZMapItem> list, string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<ZMapItem>));
            using (FileStream stream = File.OpenRead(path))
            {
                // The file is read into a new list first, so the caller's list is cleared and
                // refilled only after the whole file has been read.
                var tmpList = (List<ZMapItem>)serializer.Deserialize(stream);
                list.Clear();
                list.AddRange(tmpList);
            }
        }
    }
}
