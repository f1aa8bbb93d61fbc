using System;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// One race series: a name and the database connection that holds its data. Selecting a
    /// series at start-up copies these values into the connection settings.
    /// </summary>
    [Serializable]
    public class RaceSeries
    {
        public string Name { get; set; } = "";
        public string Server { get; set; } = "";
        public string Database { get; set; } = "";
        public bool AzureDatabase { get; set; }
        public bool TrustedConnection { get; set; }
        public string User { get; set; } = "";
        public string Password { get; set; } = "";
        public string WebApiUrl { get; set; } = "";
        public string WebApiHostingKey { get; set; } = "";

        public override string ToString()
        {
            return Name;
        }
    }
}
