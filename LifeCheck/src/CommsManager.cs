using System;


namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Holds the outcome of the most recent call. ErrorStatusString is set only on failure and
    /// keeps its old message after a success.
    /// </summary>
    public class CommsManager
    {
        #region PROPERTIES

        /// <summary>
        /// error status of last server call
        /// </summary>
        public bool ErrorStatus { get; private set; }

        /// <summary>
        /// error status string of last server call
        /// </summary>
        public string ErrorStatusString { get; private set; }

        /// <summary>
        /// return xml from server
        /// </summary>
        public string ReturnXml { get; private set; }

        /// <summary>
        /// return bytes from file get request
        /// </summary>
        public byte[] ReturnBytes { get; private set; }

        #endregion

        #region METHODS

        /// <summary>
        /// constructor
        /// </summary>
        public CommsManager()
        {
        }

        /// <summary>
        /// simple server command
        /// </summary>
        /// <param name="command">command eg "1.aspx?Command=POST"</param>
        /// <returns>true if success</returns>
        public async System.Threading.Tasks.Task<bool> SendCommandToServer(string command)
        {
            ErrorStatus = false;

            try
            {
                // A relative or malformed command throws here, inside the try, and is reported
                // through ErrorStatus.
                var builder = new System.Uri(command, System.UriKind.Absolute);

                // GetStringAsync throws on a non-success status code, so such a reply counts as a
                // failure.
                ReturnXml = await new System.Net.Http.HttpClient().GetStringAsync(builder);
            }
            catch (Exception e)
            {
                ErrorStatusString = e.Message;
                ErrorStatus = true;
            }

            return !ErrorStatus;
        }

        /// <summary>
        /// send xml and get xml back
        /// </summary>
        /// <param name="url">url to send to</param>
        /// <param name="data">xml to send</param>
        /// <returns>true if success</returns>
        public async System.Threading.Tasks.Task<bool> PostDataToServer(string url, string data)
        {
            ErrorStatus = false;

            // Built before the try, so a null data throws to the caller instead of setting
            // ErrorStatus.
            var content = new System.Net.Http.StringContent(data);

            try
            {
                var builder = new System.Uri(url, System.UriKind.Absolute);

                var response = await new System.Net.Http.HttpClient().PostAsync(builder, content);
                // The status code is not read here, so an error reply's body comes back with true;
                // only thrown exceptions set ErrorStatus.
                ReturnXml = await response.Content.ReadAsStringAsync();
            }
            catch (Exception e)
            {
                ErrorStatusString = e.Message;
                ErrorStatus = true;
            }

            return !ErrorStatus;
        }

        /// <summary>
        /// retrieve file from internet as bytes
        /// </summary>
        /// <param name="url">url to send to</param>
        /// <returns>true if success</returns>
        public async System.Threading.Tasks.Task<bool> ReadFileFromServer(string url)
        {
            ErrorStatus = false;

            try
            {
                using (var client = new System.Net.Http.HttpClient())
                {
                    // A non-success status code throws, leaving ReturnBytes as an earlier call set
                    // it.
                    ReturnBytes = await client.GetByteArrayAsync(url);
                }
            }
            catch (Exception e)
            {
                ErrorStatusString = e.Message;
                ErrorStatus = true;
            }

            return !ErrorStatus;
        }

        #endregion
    }
}
