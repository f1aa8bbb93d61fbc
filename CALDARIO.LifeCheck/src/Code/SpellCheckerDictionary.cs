/*
 * Supplies the path of a per-user dictionary text file under the local application data folder,
 * creating the folders and an empty file when they are missing.
 */
using System;
using System.IO;

namespace CALDARIO.LifeCheck.Code
{
    internal static class SpellCheckerDictionary
    {
        public static string UserDictionaryPath
        {
            get
            {
                string localAppData = Environment.GetFolderPath(
                    Environment.SpecialFolder.LocalApplicationData);

                string directory = Path.Combine(
                    localAppData,
                    "Contoso Systems",
                    "LifeCheck");

                Directory.CreateDirectory(directory);

                string path = Path.Combine(
                    directory,
                    "UserDictionary.txt");

                // The check runs on every read, so a deleted file is recreated empty.
                if (!File.Exists(path))
                {
                    File.WriteAllText(path, string.Empty);
                }

                return path;
            }
        }
    }
}
