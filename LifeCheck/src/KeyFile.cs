/*
 * Copies a data connection's settings into a key file object, writes them as an XML tree, and
 * reads such a file back to apply the settings to another connection. The usual path is the
 * connection constructor and Save on one side, then Load and InitialiseConnection on the other.
 * Load yields null on any failure, so callers must check its result before initialising a
 * connection.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using CALDARIO.Common;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A configuration key file: the database connection of an installation, saved as XML so that
    /// other users can be pointed at the same database. The password is stored encrypted.
    /// </summary>
    public class KeyFile
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public bool AzureMode { get; set; }
        public bool UseTrustedConnection { get; set; }
        public string ServerUserName { get; set; }
        public string ServerPassword { get; set; }
        public string WebApiUrl { get; set; }
        public string WebApiCredentials { get; set; }

        /// <summary>
        /// Only Load uses this, filling every property through an object initializer.
        /// </summary>
        private KeyFile()
        {
        }

        /// <summary>
        /// Takes each setting one-to-one from the connection, password included, so Save has
        /// everything it writes.
        /// </summary>
        public KeyFile(CALDARIODataConnection connection)
        {
            ServerName = connection.ServerName;
            DatabaseName = connection.DatabaseName;
            AzureMode = connection.AzureMode;
            UseTrustedConnection = connection.UseTrustedConnection;
            ServerUserName = connection.ServerUserName;
            ServerPassword = connection.ServerPassword;
            WebApiUrl = connection.WebApiUrl;
            WebApiCredentials = connection.WebApiCredentials;
        }

        public void Save(string fileName)
        {
            // Null strings are written as empty elements, so after a round trip through Load they
            // come back as empty strings rather than null. Errors while writing are not caught
            // here and reach the caller.
            new XElement("lifecheckkey",
                new XElement("server", ServerName ?? ""),
                new XElement("database", DatabaseName ?? ""),
                new XElement("azure", AzureMode),
                new XElement("trusted", UseTrustedConnection),
                new XElement("user", ServerUserName ?? ""),
                new XElement("password", new SimpleAES().EncryptToString(ServerPassword ?? "")),
                new XElement("webapiurl", WebApiUrl ?? ""),
                new XElement("webapicredentials", WebApiCredentials ?? "")).Save(fileName);
        }

        /// <summary>
        /// Reads a key file; an unreadable file is reported and gives null.
        /// </summary>
        public static KeyFile Load(string fileName)
        {
            // The explicit XElement conversions give null for a missing string element but throw
            // for a missing azure or trusted element, so such a file ends in the catch below.
            try
            {
                XElement root = XElement.Load(fileName);
                return new KeyFile
                {
                    ServerName = (string)root.Element("server"),
                    DatabaseName = (string)root.Element("database"),
                    AzureMode = (bool)root.Element("azure"),
                    UseTrustedConnection = (bool)root.Element("trusted"),
                    ServerUserName = (string)root.Element("user"),
                    ServerPassword = new SimpleAES().DecryptString((string)root.Element("password")),
                    WebApiUrl = (string)root.Element("webapiurl"),
                    WebApiCredentials = (string)root.Element("webapicredentials")
                };
            }
            catch (Exception ex)
            {
                // A missing file, malformed XML, a bad boolean or an exception from decryption all
                // end here.
                MessageBox.Show("The key file " + fileName + " could not be read, the error was " + ex.Message, "Key File");
                return null;
            }
        }

        /// <summary>
        /// Overwrites every setting on the given connection with the stored values, the reverse of
        /// the connection constructor.
        /// </summary>
        public void InitialiseConnection(CALDARIODataConnection connection)
        {
            connection.ServerName = ServerName;
            connection.DatabaseName = DatabaseName;
            connection.AzureMode = AzureMode;
            connection.UseTrustedConnection = UseTrustedConnection;
            connection.ServerUserName = ServerUserName;
            connection.ServerPassword = ServerPassword;
            connection.WebApiUrl = WebApiUrl;
            connection.WebApiCredentials = WebApiCredentials;
        }
    }
}
