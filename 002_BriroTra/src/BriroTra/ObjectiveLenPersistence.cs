/*
 * Saves and loads a list of ObjectiveLensItem as an XML file using XmlSerializer. The path
 * property gives the default file location inside Globals.objectiveFolder, and callers can pass it
 * as the path argument.
 */
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;

namespace BriroTra
{
    public class ObjectiveLenPersistence
    {
        public static string path { get { return Path.Combine(Globals.objectiveFolder, "ObjectiveList.xml"); } }

        public static void serializeListToXmlFile(List<ObjectiveLensItem> list, string path )
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<ObjectiveLensItem>));
            using (FileStream stream = File.Create(path))   // truncates: a shorter list leaves no tail of the old one
            {
                serializer.Serialize(stream, list);
            }
        }

        /// <summary>
        /// Reads the file into a temporary list first, so if reading fails the caller's list is
        /// left as it was. On success the contents are replaced but the same list object is kept.
        /// </summary>
        public static void deserializeXmlFileToList(List<ObjectiveLensItem> list, string path )
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<ObjectiveLensItem>));
            using (FileStream stream = File.OpenRead(path))
            {
                var tmpList = (List<ObjectiveLensItem>)serializer.Deserialize(stream);
                list.Clear();
                list.AddRange(tmpList);
            }
        }
    }
}
