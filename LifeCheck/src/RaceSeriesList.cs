using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The race series known to this machine, kept in RaceSeries.xml in the user's application
    /// data folder. The feature is in use once that file exists.
    /// </summary>
    public class RaceSeriesList : List<RaceSeries>
    {
        private static string FilePath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LifeCheck", "RaceSeries.xml");
            }
        }

        public static bool Exists()
        {
            return File.Exists(FilePath);
        }

        public static RaceSeriesList GetAll()
        {
            if (!Exists())
                return new RaceSeriesList();

            using (FileStream stream = File.OpenRead(FilePath))
            {
                return (RaceSeriesList)new XmlSerializer(typeof(RaceSeriesList)).Deserialize(stream);
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            using (FileStream stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(RaceSeriesList)).Serialize(stream, this);
            }
        }
    }
}
