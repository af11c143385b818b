/*
 * Persists the participant list as indented XML in the isolated storage file People.xml and reads
 * it back. Save replaces the whole file each time. Load returns an empty list when the file is
 * missing or cannot be deserialized.
 */
using CheckSplitter.Core.Model;
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CheckSplitter.Core.Services.Impl
{
    /// <summary>
    /// Обертка над IsolatedStorage для записи экземпляров моделей
    /// Храним только имена участников, что бы список участников был всегда свежим
    /// </summary>
    public class ParticipantsStorage : Interfaces.IParticipantsStorage
    {
        private const string peopleXmlFileName = "People.xml";

        public void Save(List<PersonStoreModel> participants)
        {
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings { Indent = true };

            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // FileMode.Create truncates an existing file, so the previous list is fully
                // replaced rather than appended to.
                using (var fStream = store.OpenFile(peopleXmlFileName, FileMode.Create))
                {
                    // Uses the argument's runtime type, while Load reads with
                    // List<PersonStoreModel>; the two agree when a plain list is passed.
                    var xmlSerializer = new XmlSerializer(participants.GetType());

                    using (XmlWriter xmlWriter = XmlWriter.Create(fStream, xmlWriterSettings))
                    {
                        xmlSerializer.Serialize(xmlWriter, participants);
                    }
                }
            }
        }

        public List<PersonStoreModel> Load()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (store.FileExists(peopleXmlFileName))
                {
                    try
                    {
                        using (var fStream = store.OpenFile(peopleXmlFileName, FileMode.Open))
                        {
                            var serializer = new XmlSerializer(typeof(List<PersonStoreModel>));
                            var models = (List<PersonStoreModel>)serializer.Deserialize(fStream);
                            return models;
                        }
                    }
                    catch (InvalidOperationException)
                    { 
                        // файл не десериализуется - возвращаем пустой список
                    }
                }
            }
            // Reached both when no file exists yet and when deserialization failed.
            return new List<PersonStoreModel>();
        }
    }
}
