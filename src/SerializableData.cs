/*
 * Writes an object to XML under its runtime type and reads it back, so subclasses such as the
 * settings and index list need no serialization code of their own. Saving by name writes a .tmp
 * file first and only then copies it over the target, so a serialization error leaves the existing
 * file in place.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace WindowsApplication2
{
    public class SerializableData
    {
        public void Save(string fileName)
        {
            string fileNametmp = fileName + ".tmp";

            if (File.Exists(fileNametmp))
                File.Delete(fileNametmp);

            using (FileStream fileStream = new FileStream(fileNametmp, FileMode.Create))
            {
                Save(fileStream);
            }

            // Copy overwrites an existing target, and the temporary file is removed only after the
            // copy succeeds.
            File.Copy(fileNametmp, fileName, true);
            File.Delete(fileNametmp);
        }

        public void Save(FileStream fileStream)
        {
            Type type = this.GetType();
            XmlSerializer serializer = new XmlSerializer(type);
            serializer.Serialize(fileStream, this);
        }
        
        
        
        
        /// <summary>
        /// Returns a new deserialized object instead of filling this instance, so the caller must
        /// cast and keep it; a missing file throws FileNotFoundException before anything is opened.
        /// </summary>
        public object Load(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException();

            object item;
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
            {
                XmlSerializer deserializer = new XmlSerializer(this.GetType());
                item = deserializer.Deserialize(fileStream);
            }

            return item;
        }

    }
}
